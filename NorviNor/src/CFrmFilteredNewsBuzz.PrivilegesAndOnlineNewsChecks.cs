/*
 * Builds the privilege strings and news requests for the filtered news form, and decides whether a
 * single news row passes a user filter. The privilege builders read the logon response in
 * m_stInfoFeedUserLogOnResponse and call CUIFunctions.IsUserPrivilegesAllowed to produce text of
 * the form "<source id>:<value>" or "<source id>:<type>#<type>#". FillNewsRequestStructure packs
 * that text, the user id and the filter criteria into a tagTerminalNewsRequest and raises
 * GetNewsserviceDataEvent, whose handler fills the caller's DataSet. The CheckOnline methods
 * reload the XML filter file at m_strNewsFilterFilePath on every call and report the result
 * through the ref f_nAddFlag (1 keep, 0 drop). The multi-filter checks iterate over
 * m_ArrayListCheck. Every method returns 0 when it completes and -1 after logging any exception as
 * FATAL.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Collections;
using NorviNor;
using System.Data;
using System.IO;
using System.Xml;


namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region "User defined Functions"

        #region "Check Privileges"
        /// <summary>
        /// Produces "&lt;AGRI_WATCH&gt;:&lt;ADDITIONAL_INFO_REAL_TIME&gt;" when the user holds
        /// real-time rights on the additional info segment, and an empty string otherwise. Returns
        /// 0, or -1 after logging if an exception is raised.
        /// </summary>
        private short CheckAWPrivileges(ref String f_strUserPrivileges)
        {
            String l_strPriv = "";
            try
            {
                l_strPriv = "";
                // The prefix is written first and is then either extended or replaced with "", so
                // the caller never receives the bare prefix.
                f_strUserPrivileges = System.Convert.ToString(TickerPlant_Common.Constants.AGRI_WATCH) + System.Convert.ToChar(':');
                // Only a return value of exactly 1 counts as allowed. Any other value leaves
                // l_strPriv empty.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(TickerPlant_Common.Constants.ADDITONAL_INFO_SEGMENT, TickerPlant_Common.Constants.ADDITIONAL_INFO_REAL_TIME))
                {
                    if (l_strPriv != "")
                    {
                        l_strPriv = l_strPriv + System.Convert.ToChar('#') + System.Convert.ToString(TickerPlant_Common.Constants.ADDITIONAL_INFO_REAL_TIME);
                    }
                    else
                    {
                        l_strPriv = System.Convert.ToString(TickerPlant_Common.Constants.ADDITIONAL_INFO_REAL_TIME);
                    }
                }

                // An empty l_strPriv means no right was granted. The whole out string is then
                // cleared so that the caller can test it for "".
                if (l_strPriv != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + l_strPriv;
                }
                else
                {
                    f_strUserPrivileges = "";
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckAWPrivileges()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }
        /// <summary>
        /// Same scheme as CheckAWPrivileges, but for BSE news. It is keyed on the MARKET_WATCH
        /// segment with REALTIME, and the result is "&lt;BSE_NEWS&gt;:&lt;REALTIME&gt;" or "".
        /// </summary>
        private short CheckBSENewsPrivileges(ref String f_strUserPrivileges)
        {
            String l_strPriv = "";
            try
            {
                l_strPriv = "";
                f_strUserPrivileges = System.Convert.ToString(TickerPlant_Common.Constants.BSE_NEWS) + System.Convert.ToChar(':');
                // BSE news rights come from the market watch segment, not from a news-specific
                // segment.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(TickerPlant_Common.Constants.MARKET_WATCH, TickerPlant_Common.Constants.REALTIME))
                {
                    if (l_strPriv != "")
                    {
                        l_strPriv = l_strPriv + System.Convert.ToChar('#') + System.Convert.ToString(TickerPlant_Common.Constants.REALTIME);
                    }
                    else
                    {
                        l_strPriv = System.Convert.ToString(TickerPlant_Common.Constants.REALTIME);
                    }
                }
                if (l_strPriv != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + l_strPriv;
                }
                else
                {
                    f_strUserPrivileges = "";
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckBSENewsPrivileges()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }
        /// <summary>
        /// Same scheme for CMOTS news, keyed on the CMOTS segment with REALTIME. The success return
        /// sits after the try block, but the result is the same: 0 on success, -1 on an exception.
        /// </summary>
        private short CheckCMOTSNewsPrivileges(ref String f_strUserPrivileges)
        {
            String l_strPriv = "";
            try
            {
                l_strPriv = "";
                f_strUserPrivileges = System.Convert.ToString(TickerPlant_Common.Constants.CMOTS_NEWS) + System.Convert.ToChar(':');


                // CMOTS news is allowed only for real-time CMOTS users, and the result becomes
                // "<CMOTS_NEWS>:<REALTIME>".
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(TickerPlant_Common.Constants.CMOTS, TickerPlant_Common.Constants.REALTIME))
                {
                    if (l_strPriv != "")
                    {
                        l_strPriv = l_strPriv + System.Convert.ToChar('#') + System.Convert.ToString(TickerPlant_Common.Constants.REALTIME);
                    }
                    else
                    {
                        l_strPriv = System.Convert.ToString(TickerPlant_Common.Constants.REALTIME);
                    }
                }
                if (l_strPriv != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + l_strPriv;
                }
                else
                {
                    f_strUserPrivileges = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckCMOTSNewsPrivileges()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Builds "&lt;TPN_NEWS&gt;:" followed by every board-info instrument type the user may
        /// see, each followed by '#'. For example, allowed types 5 and 7 give
        /// "&lt;TPN_NEWS&gt;:5#7#", including the trailing '#'. The result is "" when no type
        /// qualifies.
        /// </summary>
        private short CheckTPNPrivileges(ref String f_strUserPrivileges)
        {
            String l_strPriv2 = "";
            ArrayList l_ArrList = new ArrayList();
            Int32 i, j;
            try
            {
                // Requires m_stInfoFeedUserLogOnResponse to be filled by the logon step first.
                // SegmentAllowed must hold at least nNoOfRecord entries, or the index throws and
                // the method returns -1.
                for (i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
                {
                    if (TickerPlant_Common.Constants.BOARD_INFO_SEGMENT == m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].SegmentId)
                    {
                        // Collects every instrument type recorded for the board info segment. A
                        // type listed twice in the response is added, and later emitted, twice.
                        l_ArrList.Add(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].InstrumentType);
                    }
                }
                l_strPriv2 = "";
                f_strUserPrivileges = System.Convert.ToString(TickerPlant_Common.Constants.TPN_NEWS) + System.Convert.ToChar(':');
                if (l_ArrList.Count > 0)
                {
                    for (j = 0; j < l_ArrList.Count; j++)
                    {
                        // Each collected type is checked again through IsUserPrivilegesAllowed, so
                        // being listed in the logon response alone does not grant it.
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(TickerPlant_Common.Constants.BOARD_INFO_SEGMENT, System.Convert.ToInt32(l_ArrList[j])))
                        {
                            // The '#' follows every type rather than separating types, so a
                            // non-empty result always ends in '#'.
                            l_strPriv2 = l_strPriv2 + System.Convert.ToInt32(l_ArrList[j]) + System.Convert.ToChar('#');
                        }
                    }
                }

                if (l_strPriv2 != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + l_strPriv2;
                }
                else
                {
                    f_strUserPrivileges = "";
                }                
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckTPNPrivileges()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }
        /// <summary>
        /// Same two-pass scheme as CheckTPNPrivileges, but for the live events segment, prefixed
        /// with TP_CONTENTS. For example, types 2 and 9 give "&lt;TP_CONTENTS&gt;:2#9#".
        /// </summary>
        private short CheckTPContentsPrivileges(ref String f_strUserPrivileges)
        {
            String l_strPriv = "";
            ArrayList l_ArrList = new ArrayList();
            Int32 i, j;
            try
            {
                for (i = 0; i < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; i++)
                {
                    // Only records whose SegmentId is LIVE_EVENTS_SEGMENT are collected. Every
                    // other segment in the logon response is ignored.
                    if (TickerPlant_Common.Constants.LIVE_EVENTS_SEGMENT == m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].SegmentId)
                    {
                        l_ArrList.Add(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[i].InstrumentType);
                    }
                }
                l_strPriv = "";
                // As in the other privilege builders, when no type is allowed the caller
                // receives an empty string, not the bare "<id>:" prefix.
                f_strUserPrivileges = System.Convert.ToString(TickerPlant_Common.Constants.TP_CONTENTS) + System.Convert.ToChar(':');
                if (l_ArrList.Count > 0)
                {
                    for (j = 0; j < l_ArrList.Count; j++)
                    {
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(TickerPlant_Common.Constants.LIVE_EVENTS_SEGMENT, System.Convert.ToInt32(l_ArrList[j])))
                        {
                            // The string grows by one "<type>#" piece per allowed type, in the
                            // order the logon response listed them.
                            l_strPriv = l_strPriv + System.Convert.ToInt32(l_ArrList[j]) + System.Convert.ToChar('#');
                        }
                    }
                }

                if (l_strPriv != "")
                {
                    f_strUserPrivileges = f_strUserPrivileges + l_strPriv;
                }
                else
                {
                    f_strUserPrivileges = "";
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckTPContentsPrivileges()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }
        
        #endregion

        #region "Fill Request Structure"
        /// <summary>
        /// Builds a request that carries privileges and raises GetNewsserviceDataEvent, whose
        /// handler fills f_DataSetNews by reference. The method does nothing and returns 0 unless
        /// m_strIndexName is "FrmFilterNewsBuzz". It also returns 0 with the DataSet untouched when
        /// no handler is attached.
        /// </summary>
        private short FillNewsRequestStructure(string f_strUserId, string f_strUserKey, int f_nNewsSourceId, short f_nInstrumentType, short f_nNewsMsgCode, String f_strUserPrivileges, String f_strFilterCriteria, ref DataSet f_DataSetNews)
        {
            try
            {
                // The request is sent only when this form instance is identified as
                // "FrmFilterNewsBuzz" through m_strIndexName.
                if (m_strIndexName == "FrmFilterNewsBuzz")
                {
                    tagTerminalNewsRequest stTerminalNewsRequest = new tagTerminalNewsRequest();
                    // Strings are sent as ASCII bytes, so any non-ASCII character is encoded as
                    // '?'. A null argument makes GetBytes throw, which lands in the catch block
                    // below.
                    stTerminalNewsRequest.UserId = System.Text.Encoding.ASCII.GetBytes(f_strUserId);
                    // UserKey is always sent as null, whatever f_strUserKey holds.
                    stTerminalNewsRequest.UserKey = null;
                    // The news source id travels in the SegmentId field of the request.
                    stTerminalNewsRequest.SegmentId = f_nNewsSourceId;
                    stTerminalNewsRequest.InstrumentType = f_nInstrumentType;
                    stTerminalNewsRequest.MsgCode = f_nNewsMsgCode;
                    stTerminalNewsRequest.UserPrivileges = System.Text.Encoding.ASCII.GetBytes(f_strUserPrivileges);
                    stTerminalNewsRequest.FilterCriteria = System.Text.Encoding.ASCII.GetBytes(f_strFilterCriteria);
                    if (GetNewsserviceDataEvent != null)
                    {
                        // The handler runs synchronously here. Any exception it throws is caught
                        // below and handled according to the current thread.
                        GetNewsserviceDataEvent(this, stTerminalNewsRequest, ref f_DataSetNews);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillNewsRequestStructure()", ex.Message, TickerPlant_Common.Constants.FATAL);
                // Off the thread named "MAIN STA UI THRD", the failure is rethrown with its
                // message and the thread name, so a background caller sees it as an exception. On
                // that UI thread it is only logged, and -1 is returned.
                if (System.Threading.Thread.CurrentThread.Name != "MAIN STA UI THRD")
                {
                    throw new Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + System.Threading.Thread.CurrentThread.Name);
                }

                return -1;
            }
        }
        /// <summary>
        /// Overload that sends no UserPrivileges. It is not gated on m_strIndexName, and it never
        /// rethrows: every exception is logged and -1 is returned.
        /// </summary>
        private short FillNewsRequestStructure(string f_strUserId, string f_strUserKey, int f_nNewsSourceId, short f_nInstrumentType, short f_nNewsMsgCode, String f_strFilterCriteria, ref DataSet f_DataSetNews)
        {
            try
            {
                tagTerminalNewsRequest stTerminalNewsRequest = new tagTerminalNewsRequest();
                // Every '|' in the filter text is turned into '~' before encoding. For example,
                // "A|B" is sent as "A~B". A null filter throws here, and the method returns -1.
                f_strFilterCriteria = f_strFilterCriteria.Replace('|', '~');
                stTerminalNewsRequest.UserId = System.Text.Encoding.ASCII.GetBytes(f_strUserId);
                stTerminalNewsRequest.UserKey = null;
                stTerminalNewsRequest.SegmentId = f_nNewsSourceId;
                stTerminalNewsRequest.InstrumentType = f_nInstrumentType;
                stTerminalNewsRequest.MsgCode = f_nNewsMsgCode;
                stTerminalNewsRequest.FilterCriteria = System.Text.Encoding.ASCII.GetBytes(f_strFilterCriteria);
                // As in the other overload, the DataSet is filled only if a handler is attached to
                // GetNewsserviceDataEvent.
                if (GetNewsserviceDataEvent != null)
                {
                    GetNewsserviceDataEvent(this, stTerminalNewsRequest, ref f_DataSetNews);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "FillNewsRequestStructure()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        #endregion

        #region "CheckOnline"
        /// <summary>
        /// Sets f_nAddFlag for one row of a news source. The filter names COMMODITY, EQUITY,
        /// BANKERS and FLASHNEWS are fixed rules on the row's sCategory text. Any other name is
        /// looked up in the XML filter file. Every test is a substring test, so a code such as "AB"
        /// also matches a category containing "ABC".
        /// </summary>
        private short CheckOnlineDJNews(DataRow f_objDataRow, string f_strNewsSourceNode, string f_strFilterName, ref short f_nAddFlag)
        {
            try
            {
                string l_strCategory, searchcontent,csubstring;
                // The row must have sCategory and sHeadline columns. A missing column throws, and
                // the method returns -1.
                l_strCategory = f_objDataRow["sCategory"].ToString();
                searchcontent = f_objDataRow["sHeadline"].ToString();
                if (f_strFilterName == "COMMODITY")
                {
                    csubstring = "DJCS";
                    // Because "N/DJCS" already contains "DJCS", this branch keeps a row exactly
                    // when its category contains "N/DJCS".
                    if (l_strCategory.Contains("N/DJCS") && l_strCategory.Contains(csubstring))
                    { f_nAddFlag = 1; }
                    else { f_nAddFlag = 0; }
                }
                else if (f_strFilterName == "EQUITY")
                {
                    // Keeps anything that is not commodity news, plus commodity rows that also
                    // carry N/DJG7. For example, "N/DJG7 N/DJCS" and "N/XYZ" are kept, while
                    // "N/DJCS" alone is dropped.
                    if (l_strCategory.Contains("N/DJG7") || !l_strCategory.Contains("N/DJCS"))
                        f_nAddFlag = 1;
                    else
                        f_nAddFlag = 0;
                }
                else if (f_strFilterName == "BANKERS")
                {
                    // Same rule as EQUITY, but the N/BKG code rescues commodity rows instead of
                    // N/DJG7.
                    if (l_strCategory.Contains("N/BKG") || !l_strCategory.Contains("N/DJCS"))
                        f_nAddFlag = 1;
                    else
                        f_nAddFlag = 0;
                }
                else if (f_strFilterName == "FLASHNEWS")
                {
                    csubstring = "FLASHNEWS";
                    // FLASHNEWS matches anywhere in the category text, with case taken into
                    // account.
                    if (l_strCategory.Contains(csubstring))
                    {
                        f_nAddFlag = 1;
                    }
                    else
                    {
                        f_nAddFlag = 0;
                    }
                }
                else
                {
                    // With an empty category or an empty filter name, the row is dropped without
                    // reading the filter file.
                    if (l_strCategory != "" && f_strFilterName != "")
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        // When the filter file is missing, the method returns 0 and leaves
                        // f_nAddFlag as the caller set it, so the row is not filtered at all.
                        if (!System.IO.File.Exists(m_strNewsFilterFilePath))
                        {
                            return 0;
                        }
                        // The file is read and parsed on every call, so edits to it take effect
                        // for the next row checked.
                        doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                        XmlElement root = doc.DocumentElement;
                        // The source node and filter name are used as XPath expressions. If the
                        // source node is absent, TPNNode is null, the next line throws, and the
                        // method returns -1.
                        XmlNode TPNNode = root.SelectSingleNode(f_strNewsSourceNode);

                        XmlNode predefNode = TPNNode.SelectSingleNode(f_strFilterName);
                        if (predefNode != null)
                        {
                            // The NewsType attribute must exist on the filter element; a missing
                            // one throws and gives -1. Only the value "EQUITY" is treated
                            // specially, and every other value follows the commodity rule.
                            string sCodeType = predefNode.Attributes["NewsType"].Value;
                            if (sCodeType == "EQUITY")
                            {
                                // An EQUITY filter needs N/DJG7 and no N/DJCS. For example,
                                // "N/DJG7" passes this step, while "N/DJG7 N/DJCS" is dropped.
                                if (!l_strCategory.Contains("N/DJG7") || l_strCategory.Contains("N/DJCS"))
                                {
                                    f_nAddFlag = 0;
                                    return 0;
                                }
                                // An empty search string is contained in every string, so the test
                                // below always passes for EQUITY filters.
                                csubstring = string.Empty;
                            }
                            else
                            {
                                // A non-EQUITY filter requires N/DJCS in the category before any
                                // code is compared.
                                if (!l_strCategory.Contains("N/DJCS"))
                                {
                                    f_nAddFlag = 0;
                                    return 0;
                                }
                                csubstring = "DJCS";
                            }
                            if (l_strCategory.Contains(csubstring))
                            {
                                // Each code attribute must be present. A value of "-1" means any
                                // value is accepted; anything else must appear as a substring of
                                // the category. The checks run in a fixed order, and the first
                                // failure drops the row.
                                string l_scode_IndustryCode = predefNode.Attributes["IndustryCode"].Value;
                                if (l_scode_IndustryCode != "-1")
                                {
                                    if (!l_strCategory.Contains(l_scode_IndustryCode))
                                    {
                                        f_nAddFlag = 0;
                                        return 0;
                                    }
                                }
                                string l_scode_NewsSubjectCategory = predefNode.Attributes["NewsSubjectCategory"].Value;
                                if (l_scode_NewsSubjectCategory != "-1")
                                {
                                    if (!l_strCategory.Contains(l_scode_NewsSubjectCategory))
                                    {
                                        f_nAddFlag = 0;
                                        return 0;
                                    }
                                }
                                string l_scode_StatisticCode = predefNode.Attributes["StatisticCode"].Value;
                                if (l_scode_StatisticCode != "-1")
                                {
                                    if (!l_strCategory.Contains(l_scode_StatisticCode))
                                    {
                                        f_nAddFlag = 0;
                                        return 0;
                                    }
                                }
                                string l_scode_RegionCode = predefNode.Attributes["RegionCode"].Value;
                                if (l_scode_RegionCode != "-1")
                                {
                                    if (!l_strCategory.Contains(l_scode_RegionCode))
                                    {
                                        f_nAddFlag = 0;
                                        return 0;
                                    }
                                }
                                string l_scode_NewsSubjectCode = predefNode.Attributes["NewsSubjectCode"].Value;
                                if (l_scode_NewsSubjectCode != "-1")
                                {
                                    if (!l_strCategory.Contains(l_scode_NewsSubjectCode))
                                    {
                                        f_nAddFlag = 0;
                                        return 0;
                                    }
                                }
                                // Search is optional here and is matched case-sensitively against
                                // the headline, unlike the PTI and NorviNor checks.
                                if (predefNode.Attributes["Search"] != null)
                                {
                                    string l_Search = predefNode.Attributes["Search"].Value;
                                    if (l_Search != "")
                                    {
                                        if (!searchcontent.Contains(l_Search))
                                        {
                                            f_nAddFlag = 0;
                                            return 0;
                                        }
                                    }
                                }
                                // The row is kept only after passing the type rule, all five code
                                // attributes and the optional search.
                                f_nAddFlag = 1;
                            }
                            else
                            {
                                f_nAddFlag = 0;
                            }
                           
                        }
                    }
                    else
                    {
                        // This drops rows that have an empty category, or that were given an empty
                        // filter name.
                        f_nAddFlag = 0;
                    }
                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckOnlineDJNews()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Clears f_nAddFlag when the row fails the named PTI filter. It never sets the flag to 1,
        /// so the caller must preset it. When the file or the filter node is missing, the flag is
        /// left as it was.
        /// </summary>
        private short CheckOnlinePTINews(DataRow f_objDataRow,string f_strNewsSourceNode,string f_strFilterName, ref short f_nAddFlag)
        {            
            
            try
            {
                
                // Parsing again for each row keeps the result in step with the file on disk, at
                // the cost of one file read per row.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                if (!System.IO.File.Exists(m_strNewsFilterFilePath))
                {
                    return 0;
                }
                doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlElement root = doc.DocumentElement;
                XmlNode TPNNode = root.SelectSingleNode(f_strNewsSourceNode);

                // A filter name that matches no child node leaves the flag unchanged, so the row
                // is kept if the caller preset it to 1.
                XmlNode predefNode = TPNNode.SelectSingleNode(f_strFilterName);
                if (predefNode != null)
                {
                    string l_strHeadline = f_objDataRow["sHeadline"].ToString();
                    string l_strCategory = f_objDataRow["sCategory"].ToString();
                    // This test searches the element's whole serialized text, not its attribute
                    // list. If the text contains "Category" but the Category attribute is absent,
                    // the next line throws and the method returns -1.
                    if (predefNode.OuterXml.Contains("Category"))
                    {
                        string l_scode_Category = predefNode.Attributes["Category"].Value;
                        if (l_scode_Category != "-1")
                        {
                            // The filter code is matched as a substring of the row's category.
                            // "-1" disables this check.
                            if (!l_strCategory.Contains(l_scode_Category))
                            {
                                f_nAddFlag = 0;                               
                            }
                        }

                    }
                    if (predefNode.OuterXml.Contains("Search"))
                    {
                        // Search and category checks do not stop early. Both run, and either one
                        // can clear the flag.
                        string l_Search = predefNode.Attributes["Search"].Value;
                        if (l_Search != "" && l_strHeadline != "")
                        {
                            // The search is case-insensitive here, because both sides are
                            // upper-cased. An empty search or an empty headline skips the check.
                            if (!(l_strHeadline.ToUpper().Contains(l_Search.ToUpper())))
                            {
                                f_nAddFlag = 0;                                
                            }
                        }
                    }
                }


                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckOnlinePTINews()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Clears f_nAddFlag when the row fails the named filter. Category, SubCategory, Company,
        /// SectorCode and HouseCode must each equal the row's value exactly unless set to "-1". The
        /// headline search is case-insensitive, and the flag is never raised to 1 here.
        /// </summary>
        private short CheckOnlineNorviNor(DataRow f_objDataRow, string f_strNewsSourceNode, string f_strFilterName, ref short f_nAddFlag)
        {

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                if (!System.IO.File.Exists(m_strNewsFilterFilePath))
                {
                    return 0;
                }
                doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlElement root = doc.DocumentElement;
                XmlNode TPIDNSNode = root.SelectSingleNode(f_strNewsSourceNode);

                XmlNode predefNode = TPIDNSNode.SelectSingleNode(f_strFilterName);
                if (predefNode != null)
                {
                    string l_strHeadline = f_objDataRow["sHeadline"].ToString();
                    // Because "SubCategory" contains "Category", this test is also true for an
                    // element that has only a SubCategory attribute. The Category lookup then
                    // throws, and the method returns -1.
                    if (predefNode.OuterXml.Contains("Category"))
                    {
                        string l_strCategory = f_objDataRow["sCategory"].ToString();
                        string l_Code_Category = predefNode.Attributes["Category"].Value;
                        if (l_Code_Category != "-1")
                        {
                            // Values are compared for full string equality, unlike the substring
                            // tests in the PTI and DJ checks. For example, a filter "EQ" does not
                            // match a row "EQ1".
                            if (l_Code_Category != l_strCategory)
                            {
                                f_nAddFlag = 0;
                            }
                        }
                    }
                    if (predefNode.OuterXml.Contains("SubCategory"))
                    {
                        // The row must have the column that each present attribute reads:
                        // sSubCategory here, then sFTCode, sSectorCode and sHouseCode below. A
                        // missing column throws, and the method returns -1.
                        string l_strSubCategory = f_objDataRow["sSubCategory"].ToString();
                        string l_Code_SubCategory = predefNode.Attributes["SubCategory"].Value;
                        if (l_Code_SubCategory != "-1")
                        {
                            if (l_Code_SubCategory != l_strSubCategory)
                            {
                                f_nAddFlag = 0;                                
                            }
                        }
                    }
                    if (predefNode.OuterXml.Contains("Company"))
                    {
                        // The Company attribute is compared with the row's sFTCode column.
                        string l_strCompany = f_objDataRow["sFTCode"].ToString();
                        string l_Code_Company = predefNode.Attributes["Company"].Value;
                        if (l_Code_Company != "-1")
                        {
                            if (l_Code_Company != l_strCompany)
                            {
                                f_nAddFlag = 0;                                
                            }
                        }
                    }
                    if (predefNode.OuterXml.Contains("SectorCode"))
                    {
                        string l_strSector = f_objDataRow["sSectorCode"].ToString();
                        string l_Code_Sector = predefNode.Attributes["SectorCode"].Value;
                        if (l_Code_Sector != "-1")
                        {
                            if (l_Code_Sector != l_strSector)
                            {
                                f_nAddFlag = 0;                                
                            }
                        }
                    }
                    if (predefNode.OuterXml.Contains("HouseCode"))
                    {
                        string l_strHouse = f_objDataRow["sHouseCode"].ToString();
                        string l_Code_House = predefNode.Attributes["HouseCode"].Value;
                        if (l_Code_House != "-1")
                        {
                            if (l_Code_House != l_strHouse)
                            {
                                f_nAddFlag = 0;                                
                            }
                        }
                    }
                    if (predefNode.OuterXml.Contains("Search"))
                    {
                        string l_Search = predefNode.Attributes["Search"].Value;
                        if (l_Search != "" && l_strHeadline != "")
                        {
                            if (!(l_strHeadline.ToUpper().Contains(l_Search.ToUpper())))
                            {
                                f_nAddFlag = 0;                                
                            }
                        }
                    }
                }
                // Reaching here means every present check ran. The flag is 0 if any check failed,
                // and otherwise unchanged.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckOnlineNorviNor()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Tests the row against each filter name in m_ArrayListCheck and returns as soon as one
        /// filter accepts it, so the filters are combined with OR. f_strFilterName is not read.
        /// With an empty list, the flag is left as the caller set it.
        /// </summary>
        private short CheckOnlineAgriWatchNews(DataRow f_objDataRow, string f_strNewsSourceNode, string f_strFilterName, ref short f_nAddFlag)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                XmlNode predefNode = null;
                if (!System.IO.File.Exists(m_strNewsFilterFilePath))
                {
                    return 0;
                }
                doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlElement root = doc.DocumentElement;

                // Each iteration resets the flag to 1. When no filter accepts the row, the flag
                // after the loop is therefore whatever the last name's iteration left. A last name
                // with no node leaves it at 1.
                foreach (String l_str1 in m_ArrayListCheck)
                {

                    f_nAddFlag = 1;
                    // The source node is looked up again for each name. If it is absent,
                    // SelectSingleNode on null throws, and the method returns -1.
                    XmlNode TPNode = root.SelectSingleNode(f_strNewsSourceNode);
                    // A name starting with '#' refers to a predefined filter. Every '#' is removed
                    // and "_predef" is appended, so "#Rice" looks up "Rice_predef".
                    if (l_str1.StartsWith(System.Convert.ToChar('#').ToString()) == true)
                    {
                        predefNode = TPNode.SelectSingleNode(l_str1.Replace(System.Convert.ToChar('#').ToString(), "") + "_predef");
                    }
                    else
                    {
                        predefNode = TPNode.SelectSingleNode(l_str1);
                    }


                    if (predefNode != null)
                    {
                        string l_strHeadline = f_objDataRow["sHeadline"].ToString();
                        if (predefNode.OuterXml.Contains("Category"))
                        {
                            string l_strCategory = f_objDataRow["sCategory"].ToString();
                            string l_Code_Category = predefNode.Attributes["Category"].Value;
                            // "ALL" is the wildcard for this source. The PTI and NorviNor checks
                            // use "-1" instead, so the two markers are not interchangeable.
                            if (l_Code_Category != "ALL" && l_Code_Category != l_strCategory)
                            {
                                // A mismatch rejects only this filter. The loop goes on to try the
                                // next checked name.
                                f_nAddFlag = 0;
                                continue;
                            }
                        }
                        if (predefNode.OuterXml.Contains("SubCategory"))
                        {
                            string l_strSubCategory = f_objDataRow["sSubCategory"].ToString();
                            string l_Code_SubCategory = predefNode.Attributes["SubCategory"].Value;
                            // SubCategory uses the same "ALL" wildcard and exact equality as
                            // Category.
                            if (l_Code_SubCategory != "ALL" && l_Code_SubCategory != l_strSubCategory)
                            {
                                f_nAddFlag = 0;
                                continue;
                            }
                        }

                        if (predefNode.OuterXml.Contains("Search"))
                        {
                            string l_Search = predefNode.Attributes["Search"].Value;
                            if (l_Search != "" && l_strHeadline != "")
                            {
                                // ProcessSearchText decides the search match and can change
                                // f_nAddFlag. The result is then tested just below.
                                ProcessSearchText(l_strHeadline, l_Search, ref f_nAddFlag);
                            }
                        }
                        // The first filter whose checks all leave the flag at 1 ends the search
                        // and keeps the row.
                        if (f_nAddFlag == 1) // news found
                        {
                            return 0;
                        }
                    }
                }
                // The loop ended with no filter accepting the row, so the flag holds the last
                // iteration's value.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckOnlineAgriWatchNews()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Tests the row against each checked filter, combined with OR, using the row's own news
        /// source id. It follows the same loop, '#' to "_predef" mapping and flag handling as
        /// CheckOnlineAgriWatchNews, but matches the category through comma and space-separated
        /// lists.
        /// </summary>
        private short CheckOnlineAllNews(DataRow f_objDataRow, string f_strNewsSourceNode, string f_strFilterName, ref short f_nAddFlag)
        {
            try
            {
                // NewsSourceId must be present and convertible to Int32. A DBNull or non-numeric
                // value throws, and the method returns -1.
                Int32 l_nSegmentId = System.Convert.ToInt32(f_objDataRow["NewsSourceId"]);
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                if (!System.IO.File.Exists(m_strNewsFilterFilePath))
                {
                    return 0;
                }
                doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlElement root = doc.DocumentElement;
                // If the source node is absent, the first lookup in the loop throws. With an empty
                // m_ArrayListCheck, nothing is looked up and the flag is untouched.
                XmlNode TPIDNSAllNode = root.SelectSingleNode(f_strNewsSourceNode);
                XmlNode predefNode = null;

                foreach (String l_str1 in m_ArrayListCheck)
                {
                    f_nAddFlag = 1;
                    predefNode = null;
                    if (l_str1.StartsWith(System.Convert.ToChar('#').ToString()) == true)
                    {
                        predefNode = TPIDNSAllNode.SelectSingleNode(l_str1.Replace(System.Convert.ToChar('#').ToString(), "") + "_predef");
                    }
                    else
                    {
                        predefNode = TPIDNSAllNode.SelectSingleNode(l_str1);
                    }


                    if (predefNode != null)
                    {
                        string l_strHeadline = f_objDataRow["sHeadline"].ToString();
                        string l_strCategory = f_objDataRow["sCategory"].ToString();
                        // Unlike the other checks, the attribute itself is tested for null. So an
                        // element that mentions "Category" only through another attribute skips
                        // this block instead of throwing.
                        if (predefNode.OuterXml.Contains("Category") && predefNode.Attributes["Category"] != null && predefNode.Attributes["Category"].Value != null)
                        {
                            string l_Code_Category = predefNode.Attributes["Category"].Value;
                            // Both "-1" and an empty value disable the category check for this
                            // filter.
                            if (l_Code_Category != "-1" && l_Code_Category != "")
                            {
                                // The row category is split on ',' and the filter value on ' ',
                                // and the pieces are compared exactly without trimming. For
                                // example, row "12,45" with filter "45 60" matches on "45", but
                                // row "12, 45" yields " 45" and does not.
                                string[] array = l_strCategory.Split(char.Parse(","));
                                bool l_nCateogory_found = false;
                                foreach (string tmp_sCategory in array)
                                {
                                    if (tmp_sCategory != "")
                                    {
                                        // For a listed source id a piece that is one of the
                                        // filter's space-separated categories sets the flag. Any
                                        // other id leaves it false, so the row is rejected and the
                                        // loop moves on to the next checked filter.
                                        switch (l_nSegmentId)
                                        {
                                            case 3:
                                                if (l_Code_Category.Split(' ').Contains(tmp_sCategory)) l_nCateogory_found = true;
                                                break;
                                            case TickerPlant_Common.Constants.AGRI_WATCH:
                                                if (l_Code_Category.Split(' ').Contains(tmp_sCategory)) l_nCateogory_found = true;
                                                break;
                                            case TickerPlant_Common.Constants.BSE_NEWS:
                                                if (l_Code_Category.Split(' ').Contains(tmp_sCategory)) l_nCateogory_found = true;
                                                break;
                                        }
                                    }
                                }
                                // When no piece matched, this filter rejects the row, and the next
                                // checked filter is tried.
                                if (l_nCateogory_found == false)
                                {
                                    f_nAddFlag = 0;
                                    continue;
                                }
                            }
                        }


                        if (predefNode.OuterXml.Contains("Search"))
                        {
                            string l_Search = predefNode.Attributes["Search"].Value;
                            if (l_Search != "" && l_strHeadline != "")
                            {
                                // ProcessSearchText decides the headline match and may change the
                                // flag, as in the Agri Watch check.
                                ProcessSearchText(l_strHeadline, l_Search, ref f_nAddFlag);
                            }
                        }
                        if (f_nAddFlag == 1) // news found
                        {
                            return 0;
                        }
                    }
                }
                // The loop ended without a filter accepting the row, so the flag keeps the last
                // iteration's value.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckOnlineAllNews()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        /// <summary>
        /// Applies one named BSE filter to the row. "ALL" is the category wildcard, and any other
        /// value must equal sCategory exactly. The flag is cleared on a category mismatch and is
        /// otherwise left to the caller and ProcessSearchText.
        /// </summary>
        private short CheckOnlineBSENews(DataRow f_objDataRow, string f_strNewsSourceNode, string f_strFilterName, ref short f_nAddFlag)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                if (!System.IO.File.Exists(m_strNewsFilterFilePath))
                {
                    return 0;
                }
                doc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
                XmlElement root = doc.DocumentElement;
                // If the BSE source node is missing, the lookup on the next line throws, and the
                // method returns -1.
                XmlNode BSENode = root.SelectSingleNode(f_strNewsSourceNode);

                XmlNode predefNode = BSENode.SelectSingleNode(f_strFilterName);
                if (predefNode != null)
                {
                    string l_strHeadline = f_objDataRow["sHeadline"].ToString();
                    if (predefNode.OuterXml.Contains("Category"))
                    {
                        string l_strCategory = f_objDataRow["sCategory"].ToString();
                        string l_Code_Category = predefNode.Attributes["Category"].Value;
                        // Only the exact text "ALL" is a wildcard here. "-1" would be compared
                        // literally with the row's category.
                        if (l_Code_Category != "ALL")
                        {
                            if (l_Code_Category != l_strCategory)
                            {
                                f_nAddFlag = 0;                               
                            }
                        }
                    }
                    if (predefNode.OuterXml.Contains("Search"))
                    {
                        string l_Search = predefNode.Attributes["Search"].Value;
                        if (l_Search != "" && l_strHeadline != "")
                        {
                            // ProcessSearchText may change the flag even after the category check
                            // has cleared it, so the final value depends on that method.
                            ProcessSearchText(l_strHeadline, l_Search, ref f_nAddFlag);
                        }
                    }
                }
                // The flag now holds the combined outcome of the category check and the search, or
                // is untouched when the file or the filter node was missing.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "CheckOnlineBSENews()", ex.Message, TickerPlant_Common.Constants.FATAL);
                return -1;
            }
        }

        #endregion

        #endregion


    }
}
