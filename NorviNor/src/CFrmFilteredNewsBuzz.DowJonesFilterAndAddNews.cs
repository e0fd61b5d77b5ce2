/*
 * Filters incoming Dow Jones news against rule nodes from the news filter configuration, and
 * inserts accepted news into the form's three news tables: the full data set, the static (pinned)
 * panel table and the paged temp table behind the main grid. AllFiltersDowJones tests a category
 * string against each child rule node and either applies that rule's font settings or falls back
 * to the saved preferences. AddNewsInGridView turns the news time into seconds since 1980 and
 * compares it with a window kept in m_nMinTimeStamp_TW and m_nMaxTimeStamp_TW to decide where rows
 * go. It then rebinds both grids, restores selection and scroll position, and moves the window
 * forward. Both methods return 0 on success and log any exception and return -1.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using System.Configuration;
using System.Xml.XPath;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_DowJonesNews;
using TickerPlant_CMOTSNews;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using ZALVORIX;
namespace NorviNor
{
    /// <summary>
    /// Class to show filtered news buzz data
    /// </summary>
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region Methods

        /// <summary>
        /// Filter News based on filters provided in Configuration file
        /// </summary>
        /// <param name="f_strCategories"></param>
        /// <param name="f_strRowKey"></param>
        /// <param name="f_strHeadLine"></param>
        /// <param name="f_objNodeDJFilter"></param>
        /// <returns></returns>

        private short AllFiltersDowJones(string f_strCategories, string f_strRowKey, string f_strHeadLine, XmlNode f_objNodeDJFilter)
        {
            try
            {
                // The filter rules come in through f_objNodeDJFilter, but they are applied only
                // while the filter file exists on disk; otherwise the method returns 0 and changes
                // nothing.
                if (File.Exists(m_strNewsFilterFilePath))
                {
                    
                    XmlNode objNodeFilter = f_objNodeDJFilter;

                    XmlNode objNodeConfig;
                    // Starts at 1, so a null filter node or one with no children leaves it at 1,
                    // and the preference reload after the loop is skipped.
                    short nUserSelectionFlag = 1;
                    if (objNodeFilter != null)
                    {
                        for (int i = 0; i < objNodeFilter.ChildNodes.Count; i++)
                        {
                            objNodeConfig = objNodeFilter.ChildNodes[i];
                            if (objNodeConfig != null)
                            {
                                // Reset for every rule node; a rule matches only if every check
                                // below leaves the flag at 1.
                                nUserSelectionFlag = 1;
                                string strNewsType;
                                // XmlAttributeCollection's indexer returns null for a missing
                                // attribute, so a rule without NewsType (or any other required
                                // attribute read below) throws NullReferenceException; the catch
                                // turns that into -1.
                                if (objNodeConfig.Attributes["NewsType"].Value == "EQUITY")
                                {
                                    // An EQUITY rule rejects items tagged N/DJG7 unless they are
                                    // also tagged N/DJCS.
                                    if (f_strCategories.Contains("N/DJG7") && !f_strCategories.Contains("N/DJCS"))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    // An empty string is contained in every string, so for EQUITY
                                    // and BANKERS rules the gate below always passes and the field
                                    // checks always run.
                                    strNewsType = "";
                                }
                                else if (objNodeConfig.Attributes["NewsType"].Value == "BANKERS")
                                {
                                    if (f_strCategories.Contains("N/BKG"))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    strNewsType = "";
                                }
                                else
                                {
                                    // Any NewsType other than EQUITY or BANKERS needs the N/DJCS
                                    // tag, and the gate below then also needs the substring DJCS.
                                    if (!f_strCategories.Contains("N/DJCS"))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    strNewsType = "DJCS";
                                }

                                // When this gate fails, the rule is skipped with its flag as it
                                // stands and the loop moves on to the next node.
                                if (f_strCategories.Contains(strNewsType))
                                {
                                    string strIndustry = objNodeConfig.Attributes["IndustryCode"].Value;
                                    // "-1" is the wildcard; any other code must appear as a
                                    // substring of the categories. Example: IndustryCode "I/BNK"
                                    // passes for categories "N/DJCS I/BNK R/IN" and fails for
                                    // "N/DJCS R/IN".
                                    if (strIndustry != "-1" && !f_strCategories.Contains(strIndustry))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    // The same wildcard-or-substring rule applies to the subject
                                    // category, statistic, region and subject code below, so all
                                    // five non-wildcard codes must be present together.
                                    string strNewsSubject = objNodeConfig.Attributes["NewsSubjectCategory"].Value;
                                    if (strNewsSubject != "-1" && !f_strCategories.Contains(strNewsSubject))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    string strStatistics = objNodeConfig.Attributes["StatisticCode"].Value;
                                    if (strStatistics != "-1" && !f_strCategories.Contains(strStatistics))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    string strRegion = objNodeConfig.Attributes["RegionCode"].Value;
                                    if (strRegion != "-1" && !f_strCategories.Contains(strRegion))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                    string strNewsSubCategory = objNodeConfig.Attributes["NewsSubjectCode"].Value;
                                    if (strNewsSubCategory != "-1" && !f_strCategories.Contains(strNewsSubCategory))
                                    {
                                        nUserSelectionFlag = 0;
                                    }

                                   
                                    // Search is optional; when it is set and the headline is not
                                    // empty, ProcessSearchText gets the flag by ref and can still
                                    // clear it after every code check has passed.
                                    if (objNodeConfig.Attributes["Search"] != null)
                                    {
                                        string strtxtSearch = objNodeConfig.Attributes["Search"].Value;
                                        if (strtxtSearch != "" && f_strHeadLine != "")
                                        {
                                            ProcessSearchText(f_strHeadLine, strtxtSearch, ref nUserSelectionFlag);
                                        }
                                    }
                                    // The first rule that keeps the flag at 1 wins: its settings
                                    // are applied and later rules are never examined.
                                    if (nUserSelectionFlag == 1)
                                    {
                                        // Font settings are applied only when the form is not
                                        // loading from a workspace, or when the workspace's news
                                        // source differs from the current one, so workspace
                                        // settings are not overwritten.
                                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                                        {
                                            XmlNode objNodeNewsFontSetting = objNodeConfig.SelectSingleNode("FontSettings");
                                            int nFontSettingIndex = -1;
                                            ReadFilterXMLNodeFontSetting(objNodeNewsFontSetting);
                                        }
                                        // A match returns 0, and so does the no-match path below,
                                        // so callers cannot use the return value to tell a match
                                        // from a miss.
                                        return 0;
                                    }
                                }
                            }
                        }
                    }

                    // Reached only when no rule matched. The flag then holds the last examined
                    // rule's result, so preferences are reloaded only when at least one rule was
                    // examined and rejected the item.
                    if (nUserSelectionFlag == 0)
                    {
                        if (!IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                        {
                            int nFontSettingIndex = -1;
                            LoadPrefrences();
                        }
                    }
                }

                return 0;
            }
            catch (Exception Ex)
            {
                // Any exception, including a missing rule attribute, is logged at HIGH level and
                // reported as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AllFilterDowJones()", Ex.Message, (int)ErrorLevel.HIGH);
                return -1;
            }
        }


        /// <summary>
        /// Adds the news item to the news grids. Returns 0 on success and -1 if any exception occurs.
        /// </summary>
        /// <returns></returns>
        private short AddNewsInGridView(string f_strGmtDate, string f_strGmtTime, string f_strHeadline, string f_strCompanyName, string f_strRowKey, int f_nNewsSourceId, bool f_bLiveTick, string f_strActiveFlag, string f_strUpdateFlag, string f_strCategoryId, string f_strSubCategoryId, bool f_bIsFromLiveDataSet, short f_nAddFlag,int f_nNoOfAttachment)
        {
            try
            {
                // The main grid's horizontal scroll offset is saved here and written back after
                // the rebinding and Refresh calls below.
                int nHorizontalScrollIndex = m_DataGridViewNews.HorizontalScrollingOffset;

                int nItemIndex = 0;
                string strIstTime = f_strGmtTime;
                string strIstDate = f_strGmtDate;
                int nNewsSource = f_nNewsSourceId;

                // Fixed epoch for the integer sort timestamps. The day and month are both 1, so
                // the string parses the same in day-first and month-first cultures.
                DateTime dtNewsTime = System.Convert.ToDateTime("01/01/1980");
                // For sorting by time column
                int nRecvTimeStamp = 0;
                string strNewsSource = NewsSource;

                // For these sources, live ticks from sources other than 2, 7 and 8 get their GMT
                // date and time converted through GetIstTime. Every other item keeps the date and
                // time it was passed.
                if ("DowJones" == NewsSource || "CMOTS" == NewsSource || "ALL" == NewsSource)
                {
                    if (f_bLiveTick && f_nNewsSourceId != 2 && f_nNewsSourceId != 7 && f_nNewsSourceId != 8)
                    {
                        GetIstTime(f_strGmtTime, f_strGmtDate, ref strIstTime, ref strIstDate);
                        nNewsSource = f_nNewsSourceId;
                    }

                    if (f_bLiveTick)
                    {
                        if (f_nNewsSourceId == 2)
                            nNewsSource = 2;
                        else
                            nNewsSource = f_nNewsSourceId;

                    }

                    // Turns the numeric source id into the display name stored in the static and
                    // temp rows. For other NewsSource values, the form's own NewsSource string is
                    // kept.
                    GetNewsSource(nNewsSource, ref strNewsSource);
                }
                // Seconds between the epoch and the item's time. Example: "01/01/1980 00:01" gives
                // 60. Convert.ToInt32 throws OverflowException once the span passes Int32.MaxValue
                // seconds, about 68 years after the epoch, and that exception ends in the catch.
                DateTime dtNewsTime1 = System.Convert.ToDateTime(strIstDate + " " + strIstTime);
                TimeSpan diffTimeStamp = dtNewsTime1.Subtract(dtNewsTime);
                nRecvTimeStamp = System.Convert.ToInt32(diffTimeStamp.TotalSeconds);

                // The row count before any removal; it is compared with the count after insertion
                // to update the total item count.
                int nRowCountOldTable = 0;
                if (m_objDataSetNews != null && m_objDataSetNews.Tables.Count > 0)
                {
                    nRowCountOldTable = m_objDataSetNews.Tables[0].Rows.Count;
                }
                // Rows.Contains and Find need a primary key on the table, hence the
                // m_bSetPrimaryKey guard. An existing row with the same key is removed and its
                // position kept in nItemIndex, so an update can be put back where it was.
                if (m_bSetPrimaryKey && m_objDataSetNews.Tables[0].Rows.Contains(f_strRowKey))
                {
                    nItemIndex = m_objDataSetNews.Tables[0].Rows.IndexOf(m_objDataSetNews.Tables[0].Rows.Find(f_strRowKey));
                    m_objDataSetNews.Tables[0].Rows.RemoveAt(nItemIndex);
                }

                int dNewsType;
                // Type 2 marks a live flash item. Any other type clears the flag and stops the
                // flash timer. The branches below clear the flag again when the item is put back
                // below the top row.
                GetNewsType(f_strHeadline, f_strCategoryId, out dNewsType);

                if (dNewsType == 2)
                {
                    m_bIsLiveFlashNews = true;
                }
                else
                {
                    m_bIsLiveFlashNews = false;
                    m_objFlashNewsTimer.Stop();
                }

                if (m_objDataSetNews.Tables.Count > 0)
                {
                    // Check columns for each row
                    if (m_objDataTableTemp.Columns.Count < 2)
                    {
                        // Clone copies the schema and primary key without rows, so the temp table
                        // matches the data set table when it has fewer than two columns.
                        m_objDataTableTemp = m_objDataSetNews.Tables[0].Clone();
                    }

                    // DataColumnCollection.Add(name) creates string columns, so the news type and
                    // attachment count are stored as text in every table that gains these columns
                    // here.
                    if (!m_objDataSetNews.Tables[0].Columns.Contains("sNewsType"))
                    {
                        m_objDataSetNews.Tables[0].Columns.Add("sNewsType");
                    }
                    // For CompanyName Column 
                    if (!m_objDataSetNews.Tables[0].Columns.Contains("sCompanyName"))
                    {
                      
                            m_objDataSetNews.Tables[0].Columns.Add("sCompanyName");
                    }
                    // Added for Attachment Column
                    if (!m_objDataSetNews.Tables[0].Columns.Contains("nNoOfAttachment"))
                    {
                        m_objDataSetNews.Tables[0].Columns.Add("nNoOfAttachment");
                    }
                    if (!m_objDataTableTemp.Columns.Contains("sNewsType"))
                    {
                        m_objDataTableTemp.Columns.Add("sNewsType");
                    }

                    if (!m_objDataTableTemp.Columns.Contains("nNoOfAttachment"))
                    {
                        m_objDataTableTemp.Columns.Add("nNoOfAttachment");
                    }

                   
                    if (!m_objDataTableTemp.Columns.Contains("sCompanyName"))
                    {
                        m_objDataTableTemp.Columns.Add("sCompanyName");
                    }

                   
                      
                    if (!m_objDataTableStaticNews.Columns.Contains("sCompanyName"))
                    {
                        m_objDataTableStaticNews.Columns.Add("sCompanyName");
                    }

                    if (m_objDataTableStaticNews.Rows.Count == 0)
                    {
                        // An empty static table is replaced by a schema copy of the temp table.
                        // This keeps the two tables' columns in step, and the row copies between
                        // them through ItemArray below depend on that.
                        m_objDataTableStaticNews = m_objDataTableTemp.Clone();
                    }

                    #region Normal News

                    int nStaticNewsItemIndex = 0;
                    // Removes an existing static row with this key and remembers its index. Index
                    // 0 is also the not-found value, so an item found at the top of the static
                    // table is treated like a new one later on.
                    if (m_objDataTableStaticNews.Rows.Count > 0 && m_objDataTableStaticNews.Rows.Contains(f_strRowKey))
                    {
                        nStaticNewsItemIndex = m_objDataTableStaticNews.Rows.IndexOf(m_objDataTableStaticNews.Rows.Find(f_strRowKey));

                        m_objDataTableStaticNews.Rows.RemoveAt(m_objDataTableStaticNews.Rows.IndexOf(m_objDataTableStaticNews.Rows.Find(f_strRowKey)));
                    }

                    // Check whether the primary key exists
                    int nTempItemIndex = -1;
                    bool bNewsInserted = false;
                    // Same removal for the temp table. Here -1 means not found, and bNewsInserted
                    // records that the item replaces a row that was already there.
                    if (m_objDataTableTemp.Rows.Count > 0 && m_objDataTableTemp.Rows.Contains(f_strRowKey))
                    {
                        nTempItemIndex = m_objDataTableTemp.Rows.IndexOf(m_objDataTableTemp.Rows.Find(f_strRowKey));
                        m_objDataTableTemp.Rows.RemoveAt(m_objDataTableTemp.Rows.IndexOf(m_objDataTableTemp.Rows.Find(f_strRowKey)));
                        bNewsInserted = true;
                    }

                    // One new row per table, each built from its own table's schema. The three
                    // rows get the same headline, key and row number, m_nTopItemIndex.
                    DataRow objNewRow = m_objDataSetNews.Tables[0].NewRow();
                    DataRow objNewTempRow = m_objDataTableTemp.NewRow();
                    DataRow objNewStaticRow = m_objDataTableStaticNews.NewRow();

                    objNewRow["RowNumber"] = m_nTopItemIndex;
                    objNewRow["sHeadline"] = f_strHeadline;
                    objNewRow["sIstDate"] = strIstDate;
                    objNewRow["sIstTime"] = strIstTime;
                    objNewRow["sKey"] = f_strRowKey;
                    // NewsType column
                    objNewRow["sNewsType"] = dNewsType;
                    objNewRow["sCompanyName"] = f_strCompanyName;
                    // With an empty category id, sCategory keeps its default DBNull value.
                    if (f_strCategoryId != "")
                    {
                        objNewRow["sCategory"] = f_strCategoryId;
                    }
                    // Added for Attachment
                    objNewRow["nNoOfAttachment"] = f_nNoOfAttachment;


                    // Only in ALL mode does the data set row carry the numeric source id. The
                    // static and temp rows always get the source name.
                    if ("ALL" == NewsSource)
                    {
                        objNewRow["NewsSourceId"] = nNewsSource.ToString();
                    }

                    objNewStaticRow["RowNumber"] = m_nTopItemIndex;
                    objNewStaticRow["sHeadline"] = f_strHeadline;
                    objNewStaticRow["sIstDate"] = strIstDate;
                    objNewStaticRow["sCompanyName"] = f_strCompanyName;

                    // A nonzero offset leaves live-tick times as they are, but shifts stored items
                    // by that many seconds and reformats them. Example: offset 3600 turns 10:00
                    // into 11:00. With no offset, " IST" is appended instead. The data set row
                    // keeps the raw date and time, which are parsed back when the window is
                    // updated.
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                    {
                        if (f_bLiveTick)
                        {
                            objNewStaticRow["sIstTime"] = strIstTime;
                        }
                        else
                        {
                            DateTime objDateTimePublished = System.Convert.ToDateTime(strIstDate + " " + strIstTime);
                            objDateTimePublished = objDateTimePublished.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                            objNewStaticRow["sIstDate"] = objDateTimePublished.ToString("dd-MMM-yyyy");
                            objNewStaticRow["sIstTime"] = objDateTimePublished.ToString("HH:mm");
                        }
                    }
                    else
                    {
                        objNewStaticRow["sIstTime"] = strIstTime + " IST";
                    }

                    objNewStaticRow["sKey"] = f_strRowKey;
                    objNewStaticRow["NewsSourceId"] = strNewsSource;
                    objNewStaticRow["sNewsType"] = dNewsType;
                    // Added for Attachment
                    objNewStaticRow["nNoOfAttachment"] = f_nNoOfAttachment;

                    objNewTempRow["RowNumber"] = m_nTopItemIndex;
                    objNewTempRow["sHeadline"] = f_strHeadline;
                    objNewTempRow["sIstDate"] = strIstDate;

                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET != 0)
                    {
                        if (f_bLiveTick)
                        {
                            objNewTempRow["sIstTime"] = strIstTime;
                        }
                        else
                        {
                            DateTime objDateTimePublished = System.Convert.ToDateTime(strIstDate + " " + strIstTime);
                            objDateTimePublished = objDateTimePublished.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                            objNewTempRow["sIstDate"] = objDateTimePublished.ToString("dd-MMM-yyyy");
                            objNewTempRow["sIstTime"] = objDateTimePublished.ToString("HH:mm");
                        }
                    }
                    else
                    {
                        objNewTempRow["sIstTime"] = strIstTime + " IST";
                    }

                    objNewTempRow["sKey"] = f_strRowKey;
                    objNewTempRow["NewsSourceId"] = strNewsSource;
                    objNewTempRow["sNewsType"] = dNewsType;
                    // Added for Attachment
                    objNewTempRow["nNoOfAttachment"] = f_nNoOfAttachment;
                    objNewTempRow["sCompanyName"] = f_strCompanyName; 

                    #endregion Normal News

                    if (m_objDataSetNews.Tables.Count < 1)
                        return 0;

                    if (m_bSetPrimaryKey && m_objDataSetNews.Tables[0].Rows.Contains(f_strRowKey))
                    {
                        m_objDataSetNews.Tables[0].Rows.RemoveAt(m_objDataSetNews.Tables[0].Rows.IndexOf(m_objDataSetNews.Tables[0].Rows.Find(f_strRowKey)));
                    }

                    #region Insert News
                    // Sources 2 and 5 enter the data set only when active is Y and update is N,
                    // and the category either lacks T/FLR or also carries T/ONE or P/ONE.
                    if (nNewsSource == 2 || nNewsSource == 5)
                    {
                        if (f_strActiveFlag.ToUpper().Trim() == "Y" && f_strUpdateFlag.ToUpper().Trim() == "N" && (!f_strCategoryId.Trim().Contains("T/FLR") || f_strCategoryId.Trim().Contains("T/ONE") || f_strCategoryId.Trim().Contains("P/ONE")))
                        {
                            // In ALL mode on a page other than the first, an item counts as an
                            // update if it was found at a nonzero index or if the table shrank.
                            // The shrink test also catches a row that was removed from index 0.
                            if (NewsSource == "ALL" && m_nCurrentPage != 1)
                            {
                                if (nItemIndex > 0 || m_objDataSetNews.Tables[0].Rows.Count < nRowCountOldTable)
                                {
                                    // The window: max is the newest timestamp seen, min is the
                                    // timestamp of the last row on the first page. An item at
                                    // least as new as both goes to the top. An older item goes
                                    // back to its old position. Example: max 5000, min 4000, an
                                    // update at index 7 with 4500 is put back at 7 and its flash
                                    // flag is cleared.
                                    if (nRecvTimeStamp >= m_nMaxTimeStamp_TW && nRecvTimeStamp >= m_nMinTimeStamp_TW)

                                        m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, 0);
                                    else if (nRecvTimeStamp <= m_nMaxTimeStamp_TW && nRecvTimeStamp >= m_nMinTimeStamp_TW)
                                    {
                                        m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                        if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                            m_bIsLiveFlashNews = false;

                                    }
                                    else if (nRecvTimeStamp <= m_nMaxTimeStamp_TW && nRecvTimeStamp <= m_nMinTimeStamp_TW)
                                    {
                                        m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                        if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                            m_bIsLiveFlashNews = false;
                                    }
                                    else if (m_nMaxTimeStamp_TW == 0 && m_nMinTimeStamp_TW == 0)
                                    {
                                        m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                        if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                            m_bIsLiveFlashNews = false;
                                    }
                                }
                                else if (nRecvTimeStamp >= m_nMaxTimeStamp_TW)
                                {
                                    // A new item on a later page enters the data set only if it is
                                    // at least as new as max; older new items are not inserted.
                                    m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, 0);
                                }
                            }
                            else if (nItemIndex > 0)
                            {
                                if (nRecvTimeStamp >= m_nMaxTimeStamp_TW && nRecvTimeStamp >= m_nMinTimeStamp_TW)
                                {
                                    m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, 0);
                                }
                                else if (nRecvTimeStamp < m_nMaxTimeStamp_TW && nRecvTimeStamp >= m_nMinTimeStamp_TW)
                                {
                                    m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                    if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;
                                }
                                else if (nRecvTimeStamp <= m_nMaxTimeStamp_TW && nRecvTimeStamp <= m_nMinTimeStamp_TW)
                                {
                                    m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                    if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;
                                }
                                else if (nRecvTimeStamp < m_nMinTimeStamp_TW)
                                {
                                    m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                    if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;
                                }
                                else if (m_nMaxTimeStamp_TW == 0 && m_nMinTimeStamp_TW == 0)
                                {
                                    m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, nItemIndex);
                                    if (nItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;
                                }

                            }
                            else if (nRecvTimeStamp >= m_nMaxTimeStamp_TW)
                            {
                                m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, 0);
                            }
                        }
                    }
                    else if (nNewsSource == 7)
                    {
                        // Source 7 ignores the window and inserts an active, non-update item at
                        // the top.
                        if (f_strActiveFlag.ToUpper().Trim() == "Y" && f_strUpdateFlag.ToUpper().Trim() == "N")
                        {
                            m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, 0);
                        }
                    }
                    else
                    {
                        // Any other source always goes to the top, and is treated as not coming
                        // from the live data set so that the counters below are updated.
                        m_objDataSetNews.Tables[0].Rows.InsertAt(objNewRow, 0);
                        f_bIsFromLiveDataSet = false;
                    }

                    #endregion Inseert News
                    if (!f_bIsFromLiveDataSet)
                    {

                        int nRowCountNewTable = 0;
                        // Net rows added: 1 for a new item, 0 for a replaced one, and -1 when an
                        // existing row was removed and not put back.
                        nRowCountNewTable = m_objDataSetNews.Tables[0].Rows.Count - nRowCountOldTable;
                        m_nTotalItemCount += nRowCountNewTable;
                        // Last page is the total divided by page size, rounded up. Example: 45
                        // items at 20 per page gives 2 with remainder 5, so the last page is 3. A
                        // page size of 0 throws DivideByZeroException, which the catch handles.
                        m_nLastPage = m_nTotalItemCount / m_nNewsPerPage;
                        if ((m_nTotalItemCount % m_nNewsPerPage) != 0)
                            m_nLastPage++;
                    }
                    // The first item to arrive moves the form from page 0 to page 1.
                    if (m_nCurrentPage == 0 && m_nTotalItemCount > 0)
                        m_nCurrentPage++;

                    if (m_nCurrentPage > 0)
                    {
                        // Example: page 3 at 20 per page with 45 items gives start 41 and end 60,
                        // and end is then clamped to 45.
                        int nStartIndex = ((m_nCurrentPage - 1) * m_nNewsPerPage) + 1;
                        int nEndIndex = m_nCurrentPage * m_nNewsPerPage;
                        if (m_nTotalItemCount < nEndIndex) nEndIndex = m_nTotalItemCount;
                        SetCounterInfo(nStartIndex, nEndIndex, m_nTotalItemCount);
                    }

                    // Insert news by descending time.
                    #region Insert News To Temp Table
                    if (nNewsSource == 2 || nNewsSource == 5 || nNewsSource == 7)
                    {
                        // Items that failed the data set gate return here, before the grids are
                        // rebound, the scroll offset is restored or the timestamp window is
                        // updated.
                        if (f_strActiveFlag.ToUpper().Trim() != "Y" || f_strUpdateFlag.ToUpper().Trim() != "N")
                            return 0;

                        // The T/FLR exclusion applies to sources 2 and 5 only; source 7 skips it.
                        if (nNewsSource != 7 && f_strCategoryId.Trim().Contains("T/FLR"))
                        {
                            if (!f_strCategoryId.Trim().Contains("T/ONE") && !f_strCategoryId.Trim().Contains("P/ONE"))
                            {
                                return 0;
                            }
                        }
                    }

                    // Spare temp row used to carry the row pushed out of the static panel to the
                    // top of the temp table.
                    DataRow dtnewrow = m_objDataTableTemp.NewRow();
                    int nStaticCounter = StaticNewsCounter;
                    bool bRemoveIndexFromStaticGrid = false;

                    // Records whether the last static row is selected on page 1, then deselects it
                    // because that row is about to move. The first row of the main grid is
                    // selected later in its place.
                    if (m_DataGridViewStaticNews.SelectedRows.Count > 0 && m_DataGridViewStaticNews.SelectedRows[0].Index == (StaticNewsCounter - 1) && m_nCurrentPage == 1)
                    {
                        bRemoveIndexFromStaticGrid = true;
                    }

                    if (m_DataGridViewStaticNews.SelectedRows.Count > 0 && m_DataGridViewStaticNews.SelectedRows[0].Index == (StaticNewsCounter - 1))
                    {
                        m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                    }

                    if (nNewsSource == 2 || nNewsSource == 5) // Check this for ALL NEWS
                    {
                        // The static panel holds the StaticNewsCounter newest items. Example with
                        // a count of 3: static A,B,C plus new N gives N,A,B,C; on page 1, C is
                        // copied to the top of the temp table, then removed from static, leaving
                        // N,A,B.
                        if (StaticPanelVisible && nStaticCounter > 0)
                        {
                            // A static row that was found again is put back at its old index if it
                            // lies strictly inside the window, and at the top if it is at least as
                            // new as max. Otherwise it is not put back.
                            if (nStaticNewsItemIndex != 0)
                            {
                                if (nRecvTimeStamp < m_nMaxTimeStamp_TW && nRecvTimeStamp > m_nMinTimeStamp_TW)
                                {
                                    m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, nStaticNewsItemIndex);
                                    if (nStaticNewsItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;

                                }
                                else if (nRecvTimeStamp >= m_nMaxTimeStamp_TW)
                                {
                                    m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, 0);
                                }

                            }
                            else if (nTempItemIndex != -1)
                            {
                                // An update of a temp row that is older than max goes back to its
                                // old temp index.
                                if (nRecvTimeStamp < m_nMaxTimeStamp_TW && nRecvTimeStamp >= m_nMinTimeStamp_TW || (nRecvTimeStamp < m_nMaxTimeStamp_TW && nRecvTimeStamp < m_nMinTimeStamp_TW))
                                {
                                    m_objDataTableTemp.Rows.InsertAt(objNewTempRow, nTempItemIndex);
                                    if (nTempItemIndex >= 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;

                                }
                                else if (nRecvTimeStamp >= m_nMaxTimeStamp_TW)
                                {
                                    m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, 0);
                                    if (m_nCurrentPage == 1 && m_objDataTableStaticNews.Rows.Count > nStaticCounter)
                                    {
                                        dtnewrow.ItemArray = m_objDataTableStaticNews.Rows[nStaticCounter].ItemArray;
                                        m_objDataTableTemp.Rows.InsertAt(dtnewrow, 0);
                                    }

                                    if (m_objDataTableStaticNews.Rows.Count > nStaticCounter)
                                    {
                                        m_objDataTableStaticNews.Rows.RemoveAt(nStaticCounter);
                                    }
                                }
                            }
                            else if (nRecvTimeStamp >= m_nMaxTimeStamp_TW)
                            {
                                m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, 0);


                                if (m_nCurrentPage == 1 && m_objDataTableStaticNews.Rows.Count > nStaticCounter)
                                {
                                    dtnewrow.ItemArray = m_objDataTableStaticNews.Rows[nStaticCounter].ItemArray;
                                    m_objDataTableTemp.Rows.InsertAt(dtnewrow, 0);

                                    // Trim after the push-down: with 20 per page and 3 static
                                    // rows, a temp table grown from 17 to 18 rows satisfies 18 >=
                                    // 17 and loses its row at index min(18,20)-1, which is 17, so
                                    // 17 rows remain.
                                    int nForRow = m_objDataTableTemp.Rows.Count;
                                    if (nForRow > m_nNewsPerPage)
                                        nForRow = m_nNewsPerPage;

                                    if (m_objDataTableTemp.Rows.Count >= m_nNewsPerPage - nStaticCounter)
                                    {
                                        m_objDataTableTemp.Rows.RemoveAt(nForRow - 1);
                                    }
                                }

                                if (m_objDataTableStaticNews.Rows.Count > nStaticCounter)
                                {
                                    m_objDataTableStaticNews.Rows.RemoveAt(nStaticCounter);
                                }
                            }
                        }
                        else
                        {
                            // Without a visible static panel, only the temp table takes part. The
                            // max>0 and min>0 terms keep window placement from running before the
                            // window has been set up.
                            if (nTempItemIndex != -1)
                            {
                                if (nRecvTimeStamp >= m_nMaxTimeStamp_TW && m_nMaxTimeStamp_TW > 0 && nRecvTimeStamp >= m_nMinTimeStamp_TW)
                                    m_objDataTableTemp.Rows.InsertAt(objNewTempRow, 0);

                                else if (nRecvTimeStamp <= m_nMaxTimeStamp_TW && m_nMaxTimeStamp_TW > 0 && nRecvTimeStamp >= m_nMinTimeStamp_TW && m_nMinTimeStamp_TW > 0)
                                {
                                    m_objDataTableTemp.Rows.InsertAt(objNewTempRow, nTempItemIndex);
                                    if (nStaticNewsItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;
                                }
                                else if (nRecvTimeStamp <= m_nMaxTimeStamp_TW && m_nMaxTimeStamp_TW > 0 && nRecvTimeStamp <= m_nMinTimeStamp_TW && m_nMinTimeStamp_TW > 0)
                                {
                                    m_objDataTableTemp.Rows.InsertAt(objNewTempRow, nTempItemIndex);
                                    if (nStaticNewsItemIndex > 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;

                                }

                                else if (m_nMaxTimeStamp_TW == 0 && m_nMinTimeStamp_TW == 0)
                                {
                                    m_objDataTableTemp.Rows.InsertAt(objNewTempRow, nTempItemIndex);
                                    if (nTempItemIndex >= 0 && m_bIsLiveFlashNews)
                                        m_bIsLiveFlashNews = false;
                                }
                            }
                            else if (nRecvTimeStamp >= m_nMaxTimeStamp_TW)
                            {
                                m_objDataTableTemp.Rows.InsertAt(objNewTempRow, 0);
                            }

                            // Caps the temp table at one page by removing the single row at index
                            // m_nNewsPerPage.
                            if (m_objDataTableTemp.Rows.Count > m_nNewsPerPage)
                                m_objDataTableTemp.Rows.RemoveAt(m_nNewsPerPage);
                        }

                        // When an item is at least as new as an established max, its key is
                        // removed from m_objHashTableNewsStatus and the changed table is handed by
                        // ref to m_eventWriteFromHashTable.
                        if (nRecvTimeStamp >= m_nMaxTimeStamp_TW && m_nMaxTimeStamp_TW != 0)
                        {
                            if (m_objHashTableNewsStatus.Contains(f_strRowKey))
                            {

                                m_objHashTableNewsStatus.Remove(f_strRowKey);
                                this.m_eventWriteFromHashTable.Invoke(ref m_objHashTableNewsStatus);
                            }

                        }
                    }
                    else
                    {
                        // Sources other than 2 and 5: an updated item goes back to its old temp
                        // index and the static panel is left alone.
                        if (bNewsInserted)
                        {
                            if (nTempItemIndex != -1)
                                m_objDataTableTemp.Rows.InsertAt(objNewTempRow, nTempItemIndex);
                        }
                        else if (StaticPanelVisible && nStaticCounter > 0)
                        {
                            // When the panel is full, the last static row is copied out and
                            // removed, and the new item is inserted at nStaticNewsItemIndex, which
                            // is 0 for a new item.
                            if (m_objDataTableStaticNews.Rows.Count >= nStaticCounter)
                            {
                                dtnewrow.ItemArray = m_objDataTableStaticNews.Rows[nStaticCounter - 1].ItemArray;

                                int nDgrSelectedIndex = -1;
                                if (m_DataGridViewStaticNews.SelectedRows.Count > 0)
                                {
                                    nDgrSelectedIndex = m_DataGridViewStaticNews.SelectedRows[0].Index;
                                }

                                m_objDataTableStaticNews.Rows.RemoveAt(nStaticCounter - 1);
                                m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, nStaticNewsItemIndex);

                                // Re-selects the grid row at the index that was selected before,
                                // if that index was at or past the last static slot.
                                if (nDgrSelectedIndex >= (StaticNewsCounter - 1))
                                {
                                    m_DataGridViewStaticNews.Rows[nDgrSelectedIndex].Selected = true;
                                }
                                else if (nDgrSelectedIndex == -1 && m_DataGridViewStaticNews.SelectedRows.Count > 0)
                                {
                                    m_DataGridViewStaticNews.Rows[m_DataGridViewStaticNews.SelectedRows[0].Index].Selected = false;
                                }

                                // A temp table already holding a page minus the static rows loses
                                // its last row to make room for the displaced static row.
                                if (m_objDataTableTemp.Rows.Count == (m_nNewsPerPage - nStaticCounter))
                                {
                                    m_objDataTableTemp.Rows.RemoveAt(((m_nNewsPerPage - nStaticCounter) - 1));
                                }

                                if (m_nCurrentPage == 1)
                                {
                                    // Any temp row with the displaced row's key is removed before
                                    // the insert, because inserting a duplicate primary key would
                                    // throw ConstraintException.
                                    string strKey = Convert.ToString(dtnewrow["sKey"]);
                                    if (m_objDataTableTemp.Rows.Contains(strKey))
                                    {
                                        m_objDataTableTemp.Rows.RemoveAt(m_objDataTableTemp.Rows.IndexOf(m_objDataTableTemp.Rows.Find(strKey)));
                                        m_objDataTableTemp.Rows.InsertAt(dtnewrow, 0);
                                    }
                                    else
                                    {
                                        m_objDataTableTemp.Rows.InsertAt(dtnewrow, 0);
                                    }
                                }
                            }
                            else if (nStaticNewsItemIndex == 0)
                            {
                                m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, 0);
                            }
                            else
                            {
                                m_objDataTableStaticNews.Rows.InsertAt(objNewStaticRow, nStaticNewsItemIndex);
                            }
                        }
                        else if (m_objDataTableTemp.Rows.Count == m_nNewsPerPage)
                        {
                            m_objDataTableTemp.Rows.RemoveAt(m_nNewsPerPage - 1);
                            m_objDataTableTemp.Rows.InsertAt(objNewTempRow, 0);
                        }
                        else if (nTempItemIndex == -1)
                            m_objDataTableTemp.Rows.InsertAt(objNewTempRow, 0);
                        else
                        {
                            m_objDataTableTemp.Rows.InsertAt(objNewTempRow, nTempItemIndex);
                        }
                    }
                    #endregion Inser News To Temp Table

                    if (m_DataGridViewNews.DataSource == null)
                    {
                        // The tables may have been replaced by Clone above, so each grid is
                        // pointed at the current table object whenever it has no source or the
                        // table has rows.
                        m_DataGridViewNews.DataSource = m_objDataTableTemp;

                    }
                    if (m_objDataTableTemp.Rows.Count > 0)
                        m_DataGridViewNews.DataSource = m_objDataTableTemp;

                    if (m_DataGridViewStaticNews.DataSource == null)
                    {
                        m_DataGridViewStaticNews.DataSource = m_objDataTableStaticNews;
                    }
                    if (m_objDataTableStaticNews.Rows.Count > 0)
                        m_DataGridViewStaticNews.DataSource = m_objDataTableStaticNews;

                    m_DataGridViewStaticNews.Refresh();
                    m_DataGridViewNews.Refresh();

                    if (bRemoveIndexFromStaticGrid && m_DataGridViewNews.Rows.Count > 0)
                    {
                        m_DataGridViewNews.Rows[0].Selected = true;
                    }

                    // Only one grid keeps a selection: if the static grid has one, the main grid's
                    // selection is cleared.
                    if (m_DataGridViewStaticNews.SelectedRows.Count > 0 && m_DataGridViewNews.SelectedRows.Count > 0)
                    {
                        m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                    }

                    // To Maintain focus on Row 19/20 if any new news is previously selected
                    if (m_nCurrentPage == 1 && m_DataGridViewNews.Rows.Count >= (m_nNewsPerPage - StaticNewsCounter) && m_DataGridViewNews.SelectedRows.Count > 0)
                    {
                        // An insert above the selected row moves it down by one, so the stored
                        // index is moved with it. A selected row pushed to the last position is
                        // deselected.
                        if (m_nGridViewIndex != -1)
                        {
                            m_nGridViewIndex = m_nGridViewIndex + 1; // Increment the Selected Row Index.
                        }

                        int nSelectedRow = m_DataGridViewNews.SelectedRows[0].Index;

                        if (nSelectedRow == (m_DataGridViewNews.Rows.Count - 1))
                        {
                            m_DataGridViewNews.Rows[m_DataGridViewNews.SelectedRows[0].Index].Selected = false;
                        }
                    }
                }

                // Restores the horizontal scroll offset saved at the start.
                m_DataGridViewNews.HorizontalScrollingOffset = nHorizontalScrollIndex;

                // Moves the window forward. Min becomes the timestamp of the data set row at index
                // min(rows, page size) - 1, the last item of the first page (row 19 for 30 rows at
                // 20 per page). Max rises to this item's timestamp if it is newer.
                if (nNewsSource == 2 || NewsSource == "ALL")
                {
                    if (m_objDataSetNews != null && m_objDataSetNews.Tables.Count > 0 && m_objDataSetNews.Tables[0].Rows.Count > 0)
                    {
                        int nMaxIndexDataSet = m_objDataSetNews.Tables[0].Rows.Count;

                        if (nMaxIndexDataSet > m_nNewsPerPage)
                            nMaxIndexDataSet = m_nNewsPerPage;

                        string strDateForTimeStamp = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nMaxIndexDataSet - 1]["sIstDate"]);
                        string strTimeForTimeStamp = Convert.ToString(m_objDataSetNews.Tables[0].Rows[nMaxIndexDataSet - 1]["sIstTime"]);

                        DateTime dtNewsMinTime = System.Convert.ToDateTime(strDateForTimeStamp + " " + strTimeForTimeStamp);
                        TimeSpan diffMinTimeStamp = dtNewsMinTime.Subtract(dtNewsTime);
                        double dMinTimeStamp = diffMinTimeStamp.TotalSeconds;
                        m_nMinTimeStamp_TW = System.Convert.ToInt32(dMinTimeStamp);


                        if (nRecvTimeStamp > m_nMaxTimeStamp_TW)
                            m_nMaxTimeStamp_TW = nRecvTimeStamp;
                    }
                }

                // In always-on-top mode, the first cell of the main grid is selected and the
                // reading pane is cleared. A failure while clearing is logged at level 50 and does
                // not fail the method.
                if (m_bAlwaysOnTop && m_DataGridViewNews.DataSource != null)
                {
                    if (m_DataGridViewNews.Rows.Count > 0)
                    {
                        m_DataGridViewNews.CurrentCell = m_DataGridViewNews[0, 0];
                        m_DataGridViewNews.Rows[0].Cells[0].Selected = true;
                    }

                    if (m_WebBrowserNewsDetail != null)
                    {
                        try
                        {
                            ClearReadingPane();
                        }
                        catch (Exception exReadingPane)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "AddnewsInGridView()", exReadingPane.Message, 50);
                        }
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                // An exception midway can leave a row removed from a table without being put back;
                // it is logged and -1 is returned.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " AddNewsInGridView()", ex.Message, (int)ErrorLevel.HIGH);
                return -1;
            }
        }
       #endregion Methods

    }
}
