/*
 * Builds per-source news privilege strings from the logged-on user's segment rights, stores
 * incoming news messages in capped tables with unique keys, and decides which new or stored items
 * raise a pop-up. Each Check...Privileges builder returns "<source index>:" followed by allowed
 * levels joined by '#', or an empty string when nothing is allowed. The three Process handlers
 * decode a message and insert its row at the top of that source's table. When m_bShowNewsPopup is
 * set, they then call ReadNewsPopUp, run the source's filter check and call ShowPopUp. CheckPopUp
 * judges DJ messages as they arrive, while CheckPopUpTimer rescans a whole table against the
 * filter XML nodes held in m_ArrayListPopUp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.ComponentModel;

using TickerPlant_Common;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Tests levels 1, 2 and 3 of the DJ segment in that order and appends the matching
        /// NEWS_SOURCE_INFO id for each allowed level. With levels 1 and 3 allowed, the result is
        /// the DJ index, a colon, the DJ_EQUITY_MARKET id, '#', then the DJ_BANKERS id. The return
        /// code is SUCCESS on every path, so callers must look at the string rather than the code.
        /// </summary>
        private short CheckDJPrivileges(ref string f_strUserPrivileges)
        {
            string l_strUserPrivileges = "";
            // The prefix is written into the ref parameter first, so whatever the caller passed in
            // is overwritten on every path.
            f_strUserPrivileges = Convert.ToString((Int32)CCommonConstants.NEWS_SORCE_INDEX_DOW_JONES) + ":";
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.DOW_JONES_MARKETWIRE_NEWS, 1) == 1)
            {
                l_strUserPrivileges = Convert.ToString((Int32)TickerPlant_Global.NEWS_SOURCE_INFO.DJ_EQUITY_MARKET);
            }
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.DOW_JONES_MARKETWIRE_NEWS, 2) == 1)
            {
                // A '#' is added only when an earlier level already matched, so the list never
                // starts with a separator or ends with one.
                if (l_strUserPrivileges != "")
                {
                    l_strUserPrivileges = l_strUserPrivileges + '#' + Convert.ToString((Int32)TickerPlant_Global.NEWS_SOURCE_INFO.DJ_COMMODITIES);
                }
                else
                {
                    l_strUserPrivileges = Convert.ToString((Int32)TickerPlant_Global.NEWS_SOURCE_INFO.DJ_COMMODITIES);
                }
            }
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.DOW_JONES_MARKETWIRE_NEWS, 3) == 1)
            {
                if (l_strUserPrivileges != "")
                {
                    l_strUserPrivileges = l_strUserPrivileges + '#' + Convert.ToString((Int32)TickerPlant_Global.NEWS_SOURCE_INFO.DJ_BANKERS);
                }
                else
                {
                    l_strUserPrivileges = Convert.ToString((Int32)TickerPlant_Global.NEWS_SOURCE_INFO.DJ_BANKERS);
                }
            }
            // With no level allowed, the prefix is discarded, so a source with no allowed level
            // yields "" and never a bare "<index>:".
            if (l_strUserPrivileges != "")
            {
                f_strUserPrivileges = f_strUserPrivileges + l_strUserPrivileges;
            }
            else
            {
                f_strUserPrivileges = "";
            }
            return (Int16)CSendLogInInfo.enmCheckPrivileges.SUCCESS;
        }
        /// <summary>
        /// Same scheme as CheckDJPrivileges, over levels 1 and 2 of the PTI_NEWS segment, but it
        /// writes the level numbers themselves. The only possible results are "&lt;index&gt;:1",
        /// "&lt;index&gt;:2", "&lt;index&gt;:1#2" or an empty string.
        /// </summary>
        private short CheckPTIPrivileges(ref string f_strUserPrivileges)
        {
            string l_strUserPrivileges = "";
            f_strUserPrivileges = Convert.ToString((Int32)CCommonConstants.NEWS_SORCE_INDEX_PTI) + ":";
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.PTI_NEWS, 1) == 1)
            {
                l_strUserPrivileges = "1";
            }
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.PTI_NEWS, 2) == 1)
            {
                if (l_strUserPrivileges != "")
                {
                    l_strUserPrivileges = l_strUserPrivileges + '#' + "2";
                }
                else
                {
                    l_strUserPrivileges = "2";
                }
            }
            if (l_strUserPrivileges != "")
            {
                f_strUserPrivileges = f_strUserPrivileges + l_strUserPrivileges;
            }
            else
            {
                f_strUserPrivileges = "";
            }
            return (Int16)CSendLogInInfo.enmCheckPrivileges.SUCCESS;
        }
        /// <summary>
        /// Only level 1 of the BSE_CP_NEWS segment is tested, so the result is either
        /// "&lt;index&gt;:1" or an empty string.
        /// </summary>
        private short CheckBSENewsPrivileges(ref string f_strUserPrivileges)
        {
            string l_strUserPrivileges = "";
            f_strUserPrivileges = Convert.ToString((Int32)CCommonConstants.NEWS_SORCE_INDEX_BSE) + ":";
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.BSE_CP_NEWS, 1) == 1)
            {
                l_strUserPrivileges = "1";
            }
            if (l_strUserPrivileges != "")
            {
                f_strUserPrivileges = f_strUserPrivileges + l_strUserPrivileges;
            }
            else
            {
                f_strUserPrivileges = "";
            }
            return (Int16)CSendLogInInfo.enmCheckPrivileges.SUCCESS;
        }
        /// <summary>
        /// Only level 2 of the AGRINEWS segment is tested, and the local list is still empty when
        /// that test runs, so the result is either "&lt;index&gt;:2" or an empty string.
        /// </summary>
        private short CheckAWPrivileges(ref string f_strUserPrivileges)
        {
            string l_strUserPrivileges = "";
            f_strUserPrivileges = Convert.ToString((Int32)CCommonConstants.NEWS_SORCE_INDEX_AGRIWATCH) + ":";
            if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.AGRINEWS_SEGMENT_ID, 2) == 1)
            {
                if (l_strUserPrivileges != "")
                {
                    l_strUserPrivileges = l_strUserPrivileges + '#' + Convert.ToString(2);
                }
                else
                {
                    l_strUserPrivileges = Convert.ToString(2);
                }
            }
            if (l_strUserPrivileges != "")
            {
                f_strUserPrivileges = f_strUserPrivileges + l_strUserPrivileges;
            }
            else
            {
                f_strUserPrivileges = "";
            }
            return (Int16)CSendLogInInfo.enmCheckPrivileges.SUCCESS;
        }
        /// <summary>
        /// Unlike the fixed-level builders, the levels come from the logon response. Every
        /// SegmentAllowed record whose SegmentId is NORVINOR contributes its InstrumentType, and
        /// each collected type is then checked with IsUserPrivilegesAllowed. Each allowed type is
        /// followed by '#', so types 4 and 7 give "&lt;NEWS_SORCE_INDEX_LORVADEX&gt;:4#7#", with a
        /// trailing separator that the fixed-level builders do not produce.
        /// </summary>
        private short CheckTPNPrivileges(ref string f_strUserPrivileges)
        {
            string l_strUserPrivileges = "";
            ArrayList InstrumentList = new ArrayList();
            int nCnt = 0;
            // Only the first nNoOfRecord entries of SegmentAllowed are scanned. A type listed
            // twice is collected twice and, if allowed, appears twice in the result.
            for (nCnt = 0; nCnt < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; nCnt++)
            {
                if ((Int32)TickerPlant_Global.SEGMENT_INFO.NORVINOR == m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[nCnt].SegmentId)
                {
                    InstrumentList.Add(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[nCnt].InstrumentType);
                }
            }
            f_strUserPrivileges = Convert.ToString((Int32)CCommonConstants.NEWS_SORCE_INDEX_LORVADEX) + ":";
            // The Count guard only skips an empty loop; an empty list falls through to the
            // empty-string result below.
            if (InstrumentList.Count > 0)
            {
                for (nCnt = 0; nCnt < InstrumentList.Count; nCnt++)
                {
                    if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.NORVINOR, Convert.ToInt32(InstrumentList[nCnt])) == 1)
                    {
                        // Adding the int and then the char to a string appends the digits and the
                        // '#' as text.
                        l_strUserPrivileges = l_strUserPrivileges + Convert.ToInt32(InstrumentList[nCnt]) + '#';
                    }
                }
            }
            if (l_strUserPrivileges != "")
            {
                f_strUserPrivileges = f_strUserPrivileges + l_strUserPrivileges;
            }
            else
            {
                f_strUserPrivileges = "";
            }
            return (Int16)CSendLogInInfo.enmCheckPrivileges.SUCCESS;
        }

        /// <summary>
        /// Same procedure as CheckTPNPrivileges, applied to TPCONTENTS_NEWS records and prefixed
        /// with NEWS_SORCE_INDEX_TPCONTENTS, so allowed types 3 and 5 give "&lt;index&gt;:3#5#".
        /// </summary>
        private short CheckTPContentsPrivileges(ref string f_strUserPrivileges)
        {
            string l_strUserPrivileges = "";
            ArrayList InstrumentList = new ArrayList();
            int nCntr = 0;
            // With nNoOfRecord at zero no type is collected, and the method falls through to the
            // empty result.
            for (nCntr = 0; nCntr < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; nCntr++)
            {
                if ((Int32)TickerPlant_Global.SEGMENT_INFO.TPCONTENTS_NEWS == m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[nCntr].SegmentId)
                {
                    InstrumentList.Add(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[nCntr].InstrumentType);
                }
            }
            f_strUserPrivileges = Convert.ToString((Int32)CCommonConstants.NEWS_SORCE_INDEX_TPCONTENTS) + ":";
            if (InstrumentList.Count > 0)
            {
                for (nCntr = 0; nCntr < InstrumentList.Count; nCntr++)
                {
                    if ((int)TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed((Int32)TickerPlant_Global.SEGMENT_INFO.TPCONTENTS_NEWS, Convert.ToInt32(InstrumentList[nCntr])) == 1)
                    {
                        l_strUserPrivileges = l_strUserPrivileges + Convert.ToInt32(InstrumentList[nCntr]) + '#';
                    }
                }
            }
            // As in the other builders, when no instrument is allowed, the output is an empty
            // string rather than the "<index>:" prefix.
            if (l_strUserPrivileges != "")
            {
                f_strUserPrivileges = f_strUserPrivileges + l_strUserPrivileges;
            }
            else
            {
                f_strUserPrivileges = "";
            }
            return (Int16)CSendLogInInfo.enmCheckPrivileges.SUCCESS;
        }

        /// <summary>
        /// Turns one ticker news message into a row at the top of m_objDataSetNorviNor and, when
        /// pop-ups are on, asks CheckNorviNorPopUp whether to alert. Every byte field passes
        /// through RemoveTrailingNullChar before use. Any exception is written to the error log and
        /// ends processing at that point; a row already inserted stays in the table.
        /// </summary>
        public void ProcessNorviNorMessage(TickerPlant_UI.CCommonNorviNorData f_objCommonNorviNorData)
        {
            try
            {
                // Without a table there is nowhere to store the row, so the message is ignored and
                // no pop-up is raised.
                if (m_objDataSetNorviNor == null) { return; }
                string l_strSchemeCode = "";
                string l_strMTime = "", l_strMDate = "";
                string l_strInstrumentCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btInstrumentList);
                string l_strCaption = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCaption);
                string l_strFTCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btFTCode);
                string l_strHouseCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btHouseCode);
                string l_strSectorCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btSectorCode);
                string l_strStoryData = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btStoryData);
                string l_strStoryText = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btStoryText);
                string l_strSubCaption = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btSubCaption);
                string l_strCategory = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                 
                 // The serial number becomes the row key in sKey and the story key passed to
                 // ShowPopUp.
                 int l_nStoryId = f_objCommonNorviNorData.m_nSerialNo;
                
                
                int l_nPublishTime = f_objCommonNorviNorData.m_nNewsTime;

                string l_strActiveFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btActiveFlag);
                string l_strUpdateFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btUpdateFlag);
                string l_strCompanyName = "";
                // The company-name lookup is skipped for an empty FT code, which leaves
                // sCompanyName as an empty string.
                if (l_strFTCode != "")
                {
                    f_objFrmFilteredNewsBuzz_m_eventGetCompanyName(l_strFTCode, ref l_strCompanyName);
                }
                int l_strNoOfAttachments = f_objCommonNorviNorData.m_nNoOfAttachments;
                // The publish time counts seconds after a fixed base date. For example, 90061
                // seconds is one day, one hour, one minute and one second later, which formats as
                // "01:01" on the day after the base date.
                DateTime ldtOracleDate = Convert.ToDateTime("01/01/1980");
                ldtOracleDate = ldtOracleDate.AddSeconds(l_nPublishTime);

                l_strMDate = ldtOracleDate.ToString("dd-MMM-yyyy");
                l_strMTime = ldtOracleDate.ToString("HH:mm");
                l_strSchemeCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btSchemeCode);

                DataRow objRow;

                // NewRow only creates a row with the table's schema; the row is not part of the
                // table until InsertAt below.
                objRow = m_objDataSetNorviNor.Tables[0].NewRow();
                objRow["sHeadline"] = l_strCaption;
                objRow["sIstDate"] = l_strMDate;
                objRow["sIstTime"] = l_strMTime;
                objRow["sKey"] = Convert.ToString(l_nStoryId);
                // NewsSourceId is what CheckPopUpTimer later maps back to a filter node name and a
                // display label, so it has to be one of the indexes those switch methods list.
                objRow["NewsSourceId"] = CCommonConstants.NEWS_SORCE_INDEX_LORVADEX;
                objRow["Active"] = l_strActiveFlag;
                objRow["Update"] = l_strUpdateFlag;
                objRow["sCategory"] = l_strCategory;
                objRow["nNoOfAttachment"] = l_strNoOfAttachments;
                objRow["sCompanyName"] = l_strCompanyName;
                // Keeps the table near 50 rows: once it holds more than 50, the last (oldest) row
                // is dropped before the new one goes in at the top. With 51 rows, one is removed
                // (50) and the insert brings it back to 51, so the count settles at 51 rather than
                // growing.
                if (m_objDataSetNorviNor.Tables[0].Rows.Count > 50)
                {
                    m_objDataSetNorviNor.Tables[0].Rows.RemoveAt(m_objDataSetNorviNor.Tables[0].Rows.Count - 1);
                }
                // Contains and Find search the table's primary key, and a table without one makes
                // them throw; the story id string is the value looked up. Removing an existing row
                // with that id keeps ids unique and moves an updated story to the top. Because the
                // size cap runs first, a repeated id in a full table costs two rows: 51 rows go to
                // 50, then 49, and the insert leaves 50.
                if (m_objDataSetNorviNor.Tables[0].Rows.Contains(Convert.ToString(l_nStoryId)))
                {
                    m_objDataSetNorviNor.Tables[0].Rows.RemoveAt(m_objDataSetNorviNor.Tables[0].Rows.IndexOf(m_objDataSetNorviNor.Tables[0].Rows.Find(Convert.ToString(l_nStoryId))));
                }

                // Inserting at index 0 keeps the newest row first, which is why the cap removes
                // the last row.
                m_objDataSetNorviNor.Tables[0].Rows.InsertAt(objRow, 0);
                // The row is stored even when pop-ups are off; only the alert step depends on
                // m_bShowNewsPopup.
                if (!m_bShowNewsPopup) { return; }
                // Starting at 1 means the message is shown unless the check below changes the
                // flag.
                short l_nShowFlag = (Int16)1; //0 - Dont Show, 1 - Show
                ReadNewsPopUp();

                string l_strFilterName = "";
                // The flag and the filter name come back through the ref arguments and decide the
                // ShowPopUp call below.
                CheckNorviNorPopUp(l_strInstrumentCode, l_strCategory, l_strFTCode, l_strSectorCode, l_strSchemeCode, l_strHouseCode, l_strCaption, ref l_nShowFlag, ref l_strFilterName, l_strActiveFlag, l_strUpdateFlag);

                if (l_nShowFlag == 1)
                {
                    // "TickerNews" is the same label GetNewsSource gives
                    // NEWS_SORCE_INDEX_LORVADEX, so alerts for this source carry the same name
                    // whether they come from here or from an AllNews filter in CheckPopUpTimer.
                    ShowPopUp(l_strCaption, l_strMDate, l_strMTime, "TickerNews", Convert.ToString(l_nStoryId), l_strFilterName);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not kept.
                TickerPlant_Common.CErrorLog.WriteLog("News app .cs", "ProcessNorviNorMessage()", "Exception : " + ex.Message, (Int16)CCommonConstants.enmErrorType.SINGLE_LOG);
            }

        }
        /// <summary>
        /// Stores one message in m_objDataSetTPContentsNews by the same steps as
        /// ProcessNorviNorMessage, but with fewer fields: no company name, attachment count or FT
        /// code. The story id and publish time come from m_nStoryId and m_nPublishTime. The pop-up
        /// decision goes to CheckTPContentsNewsPopUp with only the instrument list, category and
        /// caption.
        /// </summary>
        public void ProcessTPContentsNewsMessage(TickerPlant_UI.CCommonNorviNorData f_objCommonNorviNorData)
        {
            try
            {
                if (m_objDataSetTPContentsNews == null) { return; }
                string l_strIstTime = "";
                string l_strIstDate = "";
                string l_strInstrumentCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btInstrumentList);
                string l_strCaption = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btNewsCaption);
                string l_strStoryText = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btStoryText);
                string l_strCategory = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btCategory);
                int l_nStoryId = f_objCommonNorviNorData.m_nStoryId;
                int l_nPublishTime = f_objCommonNorviNorData.m_nPublishTime;
                string l_strActiveFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btActiveFlag);
                string l_strUpdateFlag = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNorviNorData.m_btUpdateFlag);
                // Same seconds-after-base-date conversion as the ticker handler, so a publish time
                // of 0 gives the base date at "00:00".
                DateTime ldtOracleDate = Convert.ToDateTime("01/01/1980");
                ldtOracleDate = ldtOracleDate.AddSeconds(l_nPublishTime);

                l_strIstDate = ldtOracleDate.ToString("dd-MMM-yyyy");
                l_strIstTime = ldtOracleDate.ToString("HH:mm");

                DataRow objRow;

                objRow = m_objDataSetTPContentsNews.Tables[0].NewRow();
                objRow["sHeadline"] = l_strCaption;
                objRow["sIstDate"] = l_strIstDate;
                objRow["sIstTime"] = l_strIstTime;
                objRow["sKey"] = Convert.ToString(l_nStoryId);
                objRow["NewsSourceId"] = CCommonConstants.NEWS_SORCE_INDEX_TPCONTENTS;
                objRow["Active"] = l_strActiveFlag;
                objRow["Update"] = l_strUpdateFlag;
                objRow["sCategory"] = l_strCategory;
                // Same cap as the ticker table: past 50 rows, the last (oldest) row is dropped,
                // so the count settles at 51.
                if (m_objDataSetTPContentsNews.Tables[0].Rows.Count > 50)
                {
                    m_objDataSetTPContentsNews.Tables[0].Rows.RemoveAt(m_objDataSetTPContentsNews.Tables[0].Rows.Count - 1);
                }
                // As in the ticker handler, the lookup needs a primary key on the table, and a
                // repeated story id moves to the top instead of adding a second row.
                if (m_objDataSetTPContentsNews.Tables[0].Rows.Contains(Convert.ToString(l_nStoryId)))
                {
                    m_objDataSetTPContentsNews.Tables[0].Rows.RemoveAt(m_objDataSetTPContentsNews.Tables[0].Rows.IndexOf(m_objDataSetTPContentsNews.Tables[0].Rows.Find(Convert.ToString(l_nStoryId))));
                }
                m_objDataSetTPContentsNews.Tables[0].Rows.InsertAt(objRow, 0);

                if (!m_bShowNewsPopup) { return; }
                short l_nShowFlag = (Int16)1; //0 - Dont Show, 1 - Show
                ReadNewsPopUp();

                string l_strFilterName = "";
                CheckTPContentsNewsPopUp(l_strInstrumentCode, l_strCategory, l_strCaption, ref l_nShowFlag, ref l_strFilterName);

                if (l_nShowFlag == 1)
                {
                    // This label matches what GetNewsSource returns for
                    // NEWS_SORCE_INDEX_TPCONTENTS, and CheckPopUpTimer renames a TPContentsNews
                    // node to the same label.
                    ShowPopUp(l_strCaption, l_strIstDate, l_strIstTime, "Moneylife", Convert.ToString(l_nStoryId), l_strFilterName);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("News app .cs", "ProcessTPContentsNewsMessage()", "Exception : " + ex.Message, (Int16)CCommonConstants.enmErrorType.SINGLE_LOG);
            }
        }
        /// <summary>
        /// Stores one DJ message in m_objDataSetDowJoneNews and runs it through CheckPopUp. Unlike
        /// the other handlers, the time arrives as GMT date and time strings that GetIstTime
        /// converts, and the row key is built from four fields.
        /// </summary>
        public void ProcessNewsMessage(TickerPlant_UI.CCommonNewsData f_objCommonNewsData)
        {
            try
            {
                // A missing table drops the message before any field is decoded.
                if (m_objDataSetDowJoneNews == null) { return; }
                string l_strIstTime = "";
                string l_strIstDate = "";
                // The category string is kept whole; CheckPopUp tests filter codes against it by
                // substring search.
                string l_strCategory = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btCategories);
                string l_strDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btMsgDate);
                string l_strProductID = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btProductID);
                string l_strServiceCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btServiceID);
                string l_strHeadLine = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btHeadline);
                string l_strMsgSerialNo = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btMsgSequenceNo);
                string l_strGmtTime = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btGmtTime);
                string l_strGmtDate = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btGmtDate);
                string l_strFTCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btFTCode);
                string l_strISINCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objCommonNewsData.m_btISINCode);

                // The IST values are used for the pop-up and for the stored row below.
                GetIstTime(l_strGmtTime, l_strGmtDate, ref l_strIstTime, ref l_strIstDate);

                string l_strCompanyName = "";
                if (l_strFTCode != "")
                {
                    f_objFrmFilteredNewsBuzz_m_eventGetCompanyName(l_strFTCode, ref l_strCompanyName);
                }

                // The key joins product id, service id, message date and sequence number with '|',
                // so "A", "B", "C" and "7" give "A|B|C|7". Messages that differ in any of the four
                // fields get separate rows, and the same four values again replace the earlier
                // row.
                string l_strPrimaryKeyId = l_strProductID + '|' +
                                            l_strServiceCode + '|' +
                                            l_strDate + '|' +
                                            l_strMsgSerialNo;
                DataRow objRow;

                objRow = m_objDataSetDowJoneNews.Tables[0].NewRow();
                objRow["sHeadline"] = l_strHeadLine;
                // The table stores the IST date and time, in dd-MMM-yyyy and HH:mm form.
                // CheckPopUpTimer reads them back and shows them in that form.
                objRow["sIstDate"] = l_strIstDate;
                objRow["sIstTime"] = l_strIstTime;
                objRow["sKey"] = Convert.ToString(l_strPrimaryKeyId);
                objRow["NewsSourceId"] = CCommonConstants.NEWS_SORCE_INDEX_DOW_JONES;
                objRow["Active"] = "";
                objRow["Update"] = "";
                // Only this handler fills ISIN; the other two handlers leave that column unset.
                objRow["ISIN"] = l_strISINCode;
                objRow["sCompanyName"] = l_strCompanyName;

                // Same cap as the other news tables: past 50 rows, the last (oldest) row is
                // dropped before the insert.
                if (m_objDataSetDowJoneNews.Tables[0].Rows.Count > 50)
                {
                    m_objDataSetDowJoneNews.Tables[0].Rows.RemoveAt(m_objDataSetDowJoneNews.Tables[0].Rows.Count - 1);
                }

                // Same primary-key lookup as in the other handlers, here keyed on the composite
                // string, so a resent message replaces its older row.
                if (m_objDataSetDowJoneNews.Tables[0].Rows.Contains(Convert.ToString(l_strPrimaryKeyId)))
                {
                    m_objDataSetDowJoneNews.Tables[0].Rows.RemoveAt(m_objDataSetDowJoneNews.Tables[0].Rows.IndexOf(m_objDataSetDowJoneNews.Tables[0].Rows.Find(Convert.ToString(l_strPrimaryKeyId))));
                }
                m_objDataSetDowJoneNews.Tables[0].Rows.InsertAt(objRow, 0);

                if (!m_bShowNewsPopup) { return; }
                short l_nShowFlag = (Int16)1; //0 - Dont Show, 1 - Show
                ReadNewsPopUp();

                string l_strFilterName = "";
                // CheckPopUp receives only the categories and the headline, so product, service
                // and ISIN play no part in the alert decision.
                CheckPopUp(l_strCategory, l_strHeadLine, ref l_nShowFlag, ref l_strFilterName);

                if (l_nShowFlag == 1)
                {
                    // The composite key is passed as the story key, so ShowPopUp gets the same
                    // value that sits in sKey.
                    ShowPopUp(l_strHeadLine, l_strIstDate, l_strIstTime, "DowJones", l_strPrimaryKeyId, l_strFilterName);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("News app .cs", "ProcessNewsMessage()", "Exception : " + ex.Message, (Int16)CCommonConstants.enmErrorType.SINGLE_LOG);
            }
        }

        /// <summary>
        /// Takes the GMT date as yyyyMMdd and the time as HHmm, shifts them by 5:30, and then by
        /// LORVADEX_TIME_ZONE_OFFSET seconds. A time of 2330 becomes 05:00 on the next day before
        /// the second shift. Strings shorter than 8 and 4 characters, or with non-digits, throw
        /// here. The caller's catch then drops the message before it is stored.
        /// </summary>
        private short GetIstTime(string f_strGmtTime, string f_strGmtDate, ref string f_strIstTime, ref string f_strIstDate)
        {
            // Parsing is by fixed position: the date's characters 0-3 are the year, 4-5 the month
            // and 6-7 the day; the time's characters 0-1 are the hour and 2-3 the minute.
            // Characters past those positions are ignored, so "1430xx" reads as 14:30.
            int nGmtYear = Convert.ToInt32(f_strGmtDate.Substring(0, 4));
            int nGmtMonth = Convert.ToInt32(f_strGmtDate.Substring(4, 2));
            int nGmtDay = Convert.ToInt32(f_strGmtDate.Substring(6, 2));
            int nGmtHour = Convert.ToInt32(f_strGmtTime.Substring(0, 2));
            int nGmtMin = Convert.ToInt32(f_strGmtTime.Substring(2, 2));

            // Values out of range, such as month 13 or hour 25, make the DateTime constructor
            // throw ArgumentOutOfRangeException, which also ends in the caller's catch.
            System.DateTime datGmt = new DateTime(nGmtYear, nGmtMonth, nGmtDay, nGmtHour, nGmtMin, 0);
            System.TimeSpan tsIstOffSet = new TimeSpan(5, 30, 0);
            datGmt = datGmt.Add(tsIstOffSet);

            f_strIstDate = datGmt.ToString("dd-MMM-yyyy");
            f_strIstTime = datGmt.ToString("HH:mm");

            // The shifted value is parsed back from its own formatted text, so the second shift
            // starts from whole minutes. Seconds added by LORVADEX_TIME_ZONE_OFFSET are then
            // dropped by the HH:mm format: an offset of 90 seconds turns 05:00 into 05:01.
            DateTime ldtOracleDate = Convert.ToDateTime(f_strIstDate + " " + f_strIstTime);
            ldtOracleDate = ldtOracleDate.AddSeconds(TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
            f_strIstDate = ldtOracleDate.ToString("dd-MMM-yyyy");
            f_strIstTime = ldtOracleDate.ToString("HH:mm");
            // Returns SUCCESS whenever it returns at all; failures surface only as exceptions.
            return (Int16)CCommonConstants.enmReturnValues.SUCCESS;
        }
        /// <summary>
        /// Maps a news source index to the element name that its filters use in the pop-up XML,
        /// which CheckPopUpTimer compares with each filter node's parent name. An index not listed
        /// leaves the ref string as it was, so the caller's empty default then matches only
        /// "AllNews" filters.
        /// </summary>
        private void GetNewsNodeName(int f_nNewsSourceId, ref string f_strNewsSource)
        {
            switch (f_nNewsSourceId)
            {
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_ALL:
                    f_strNewsSource = "ALL";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_DOW_JONES:
                    f_strNewsSource = "DJNews";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_AGRIWATCH:
                    f_strNewsSource = "AgriWatchNews";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_PTI:
                    f_strNewsSource = "PTINews";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_LORVADEX:
                    f_strNewsSource = "NorviNor";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_TPCONTENTS:
                    f_strNewsSource = "TPContentsNews";
                    break;
                case CCommonConstants.NEWS_SORCE_INDEX_BSE:
                    f_strNewsSource = "BSENews";
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Rescans every row of the given table against every filter in m_ArrayListPopUp and raises
        /// at most one pop-up per row. A filter applies to a row when its parent element name
        /// equals the row's node name from GetNewsNodeName, or is "AllNews". Each applicable filter
        /// starts as ACTIVE and any failed test turns it IN_ACTIVE; the first filter still ACTIVE
        /// shows the pop-up. Returns SUCCESS, or FAILURE after logging if anything throws, and then
        /// the remaining rows are not scanned.
        /// </summary>
        public short CheckPopUpTimer(DataSet f_DataSetFilter)
        {
            try
            {
                // With no filters the table is not read at all and SUCCESS is returned.
                if (m_ArrayListPopUp.Count > 0)
                {
                    for (int i = 0; i < f_DataSetFilter.Tables[0].Rows.Count; i++)
                    {
                        for (int l_nIndex = 0; l_nIndex < m_ArrayListPopUp.Count; l_nIndex++)
                        {
                            // Each list entry is cast to XmlNode; the filter name is the node's
                            // own element name and the source group is its parent's name.
                            XmlNode l_Node = (XmlNode)m_ArrayListPopUp[l_nIndex];
                            string l_strNodeName = l_Node.ParentNode.Name;
                            string l_strFilterName = l_Node.Name;

                            string l_strNewsSourceName = "";
                            // NewsSourceId is parsed from its text on every filter pass, so an
                            // empty or non-numeric value throws and ends the whole scan through
                            // the catch.
                            GetNewsNodeName(Int32.Parse(f_DataSetFilter.Tables[0].Rows[i]["NewsSourceId"].ToString()), ref l_strNewsSourceName);
                            if (l_strNodeName == l_strNewsSourceName || l_strNodeName == "AllNews")
                            {
                                string l_strHeadline = f_DataSetFilter.Tables[0].Rows[i]["sHeadline"].ToString();
                                string l_strCategory = f_DataSetFilter.Tables[0].Rows[i]["sCategory"].ToString();
                                // Each filter is judged from ACTIVE afresh, so one filter's
                                // failure never carries over to the next.
                                short l_nShow = (Int16)CCommonConstants.enmActiveFlag.ACTIVE;
                                // A node name with no case here, such as TPContentsNews, keeps the
                                // ACTIVE start value, so every row of that source passes such a
                                // filter.
                                switch (l_strNodeName)
                                {
                                    case "AllNews":
                                        // For an AllNews filter, the mere presence of the category
                                        // attribute name in the node's XML hides any row with a
                                        // real category, meaning not empty and not "-1"; the
                                        // attribute's value is not compared.
                                        if (l_Node.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY) && l_strCategory != "" && l_strCategory != "-1")
                                        {
                                            l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                        }
                                        if (l_Node.Attributes["Search"] != null)
                                        {
                                            string l_strSearchWord = l_Node.Attributes["Search"].Value;
                                            // The search is a case-insensitive substring test on
                                            // the headline, so "rate" matches "RATES RISE". An
                                            // empty search word or an empty headline leaves the
                                            // row shown.
                                            if (l_strSearchWord != "" && l_strHeadline != "" && !l_strHeadline.ToUpper().Contains(l_strSearchWord.ToUpper()))
                                            {
                                                l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                            }
                                        }
                                        break;

                                    // DJNews and NorviNor filters never raise a pop-up here.
                                    // Those sources get alerts only when the message arrives.
                                    case "DJNews":
                                        l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                        break;

                                    case "NorviNor":
                                        l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                        break;

                                    // A category value of "-1" accepts any row; otherwise the
                                    // value must occur as a substring of the row's category, so
                                    // "12" also matches a row category of "112".
                                    case "PTINews":
                                        if (l_Node.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY))
                                        {
                                            string l_strNewsCategory = f_DataSetFilter.Tables[0].Rows[i]["sCategory"].ToString();
                                            string l_strAttributeCategory = l_Node.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;
                                            if ((l_strAttributeCategory != "-1") && (!l_strNewsCategory.Contains(l_strAttributeCategory)))
                                            {
                                                l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                            }
                                        }
                                        if (l_Node.OuterXml.Contains("Search"))
                                        {
                                            string l_strHeadlineSearch = l_Node.Attributes["Search"].Value;
                                            if (l_strHeadlineSearch != "" && l_strHeadline != "")
                                            {
                                                if (!l_strHeadline.ToUpper().Contains(l_strHeadlineSearch.ToUpper()))
                                                {
                                                    l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                                }
                                            }
                                        }
                                        break;

                                    // In this case category and subcategory must match exactly,
                                    // and "ALL" rather than "-1" matches anything. The row's table
                                    // must have an sSubCategory column for this branch to run
                                    // without throwing.
                                    case "AgriWatchNews":
                                        if (l_Node.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY))
                                        {
                                            string l_strCategoryinTable = f_DataSetFilter.Tables[0].Rows[i]["sCategory"].ToString();
                                            string l_strCategoryinWorkspace = l_Node.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;
                                            if ((l_strCategoryinWorkspace != "ALL") && (l_strCategoryinWorkspace != l_strCategoryinTable))
                                            {
                                                l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                            }
                                        }
                                        if (l_Node.OuterXml.Contains("SubCategory"))
                                        {
                                            string l_strSubCategoryinTable = f_DataSetFilter.Tables[0].Rows[i]["sSubCategory"].ToString();
                                            string l_strSubCategoryinWorkspace = l_Node.Attributes["SubCategory"].Value;
                                            if ((l_strSubCategoryinWorkspace != "ALL") && (l_strSubCategoryinWorkspace != l_strSubCategoryinTable))
                                            {
                                                l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                            }
                                        }
                                        if (l_Node.OuterXml.Contains("Search"))
                                        {
                                            string l_strHeadlineSearch = l_Node.Attributes["Search"].Value;
                                            if (l_strHeadlineSearch != "" && l_strHeadline != "")
                                            {
                                                if (!l_strHeadline.ToUpper().Contains(l_strHeadlineSearch.ToUpper()))
                                                {
                                                    l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                                }
                                            }
                                        }
                                        break;

                                    // Same substring rule as the PTINews case, with "-1" meaning
                                    // any category.
                                    case "BSENews":
                                        if (l_Node.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY))
                                        {
                                            string l_strCategoryinTable = f_DataSetFilter.Tables[0].Rows[i]["sCategory"].ToString();
                                            string l_strCategoryinWorkspace = l_Node.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;
                                            if ((l_strCategoryinWorkspace != "-1") && (!l_strCategoryinTable.Contains(l_strCategoryinWorkspace)))
                                            {
                                                l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                            }
                                        }
                                        if (l_Node.OuterXml.Contains("Search"))
                                        {
                                            string l_strHeadlineSearch = l_Node.Attributes["Search"].Value;
                                            if (l_strHeadlineSearch != "" && l_strHeadline != "")
                                            {
                                                if (!l_strHeadline.ToUpper().Contains(l_strHeadlineSearch.ToUpper()))
                                                {
                                                    l_nShow = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                                }
                                            }
                                        }
                                        break;
                                }
                                // Date, time and key are read only for a row that passed, and they
                                // come from the stored IST columns.
                                if (l_nShow == (Int16)CCommonConstants.enmActiveFlag.ACTIVE)
                                {
                                    string l_strIstDate = f_DataSetFilter.Tables[0].Rows[i]["sIstDate"].ToString();
                                    string l_strIstTime = f_DataSetFilter.Tables[0].Rows[i]["sIstTime"].ToString();
                                    string l_strKey = f_DataSetFilter.Tables[0].Rows[i]["sKey"].ToString();

                                    // For an AllNews filter the display label comes from the row's
                                    // own source through GetNewsSource, because the filter itself
                                    // covers every source.
                                    if (l_strNodeName == "AllNews")
                                    {
                                        string l_strSourceName = "";
                                        int l_nSourceId = Convert.ToInt32(f_DataSetFilter.Tables[0].Rows[i]["NewsSourceId"].ToString());
                                        GetNewsSource(l_nSourceId, ref l_strSourceName);
                                        l_strNodeName = l_strSourceName;
                                    }
                                    // Source-specific node names are shortened to the labels that
                                    // the handlers pass to ShowPopUp. A label already produced by
                                    // GetNewsSource matches none of these names and passes through
                                    // unchanged.
                                    if (l_strNodeName == "BSENews")
                                    {
                                        l_strNodeName = "BSE";
                                    }
                                    else if (l_strNodeName == "PTINews")
                                    {
                                        l_strNodeName = "PTI";
                                    }
                                    else if (l_strNodeName == "AgriWatchNews")
                                    {
                                        l_strNodeName = "AgriWatch";
                                    }
                                    else if (l_strNodeName == "TPContentsNews")
                                    {
                                        l_strNodeName = "Moneylife";
                                    }
                                    ShowPopUp(l_strHeadline, l_strIstDate, l_strIstTime, l_strNodeName, l_strKey, l_strFilterName);

                                    // The break leaves only the filter loop, so the next row is
                                    // still checked; a row that several filters would pass raises
                                    // one pop-up, named after the first of those filters.
                                    break;
                                }
                            }
                        }
                    }
                }
                return (Int16)CCommonConstants.enmReturnValues.SUCCESS;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CheckPopUpTimer()", ex.Message, (Int16)CCommonConstants.enmErrorType.SINGLE_LOG);
                return (Int16)CCommonConstants.enmReturnValues.FAILURE;
            }
        }

        /// <summary>
        /// Maps a news source index to the label given to ShowPopUp, which differs from the node
        /// name GetNewsNodeName returns for the same index, for example "TickerNews" against
        /// "NorviNor". An unknown index leaves the ref string unchanged, so CheckPopUpTimer then
        /// shows the pop-up with an empty label.
        /// </summary>
        private void GetNewsSource(int f_nNewsSourceId, ref string f_strNewsSource)
        {
            switch (f_nNewsSourceId)
            {
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_ALL:
                    f_strNewsSource = "ALL";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_DOW_JONES:
                    f_strNewsSource = "DowJones";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_AGRIWATCH:
                    f_strNewsSource = "AgriWatch";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_PTI:
                    f_strNewsSource = "PTI";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_LORVADEX:
                    f_strNewsSource = "TickerNews";
                    break;
                case TickerPlant_Common.CCommonConstants.NEWS_SORCE_INDEX_TPCONTENTS:
                    f_strNewsSource = "Moneylife";
                    break;
                case CCommonConstants.NEWS_SORCE_INDEX_BSE:
                    f_strNewsSource = "BSE";
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Decides whether a DJ message raises a pop-up and which filter name goes with it. When
        /// m_ArrayListDJPopUp has entries, only those filters are tried and m_ArrayListAllNewsPopUp
        /// is ignored; otherwise the AllNews filters are tried, and with neither list filled the
        /// flag is set hidden. In both loops the first filter that passes ends the search; if none
        /// passes, the flag ends hidden and the filter name is that of the last filter tried.
        /// </summary>
        public short CheckPopUp(string f_strCategories, string f_strHeadLine, ref short f_nShowFlag, ref string f_strFilterName)
        {
            try
            {
                if (m_ArrayListDJPopUp.Count > 0)
                {
                    // Hidden unless a filter below passes.
                    f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                    for (int nArrayListCnt = 0; nArrayListCnt < m_ArrayListDJPopUp.Count; nArrayListCnt++)
                    {

                        m_ArrayListDJPopUp[nArrayListCnt].ToString();
                        f_strFilterName = ((XmlElement)m_ArrayListDJPopUp[nArrayListCnt]).Name;


                        XmlNode l_Node = (XmlNode)m_ArrayListDJPopUp[nArrayListCnt];

                        string l_strCategoryAttributeName = "";

                        // NewsType picks which code the categories must contain before any other
                        // test runs; any type other than the three named ones falls back to "NN".
                        if (l_Node.Attributes["NewsType"].Value == "EQUITY")
                        {
                            l_strCategoryAttributeName = "X1";
                        }
                        else if (l_Node.Attributes["NewsType"].Value == "COMMODITY")
                        {
                            l_strCategoryAttributeName = "DJCS";
                        }
                        else if (l_Node.Attributes["NewsType"].Value == "BANKERS")
                        {
                            l_strCategoryAttributeName = "TN";
                        }
                        else
                        {
                            l_strCategoryAttributeName = "NN";
                        }
                        // A filter whose type code is absent from the categories is skipped
                        // without touching the flag, which is still hidden, because any earlier
                        // pass would already have returned.
                        if (f_strCategories.Contains(l_strCategoryAttributeName))
                        {
                            string l_strIndustryCode = null;
                            string l_strNewsSubjectCategory = null;
                            string l_strStatisticCode = null;
                            string l_strRegionCode = null;
                            string l_strNewsSubjectCode = null;

                            // From here the filter starts as shown, and each of the five code
                            // attributes can hide it: "-1" means any, otherwise the code must
                            // appear as a substring of the categories. With IndustryCode "-1" and
                            // RegionCode "R5", categories lacking "R5" hide the message.
                            f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.ACTIVE;

                            // All five attributes are read through .Value directly, so each must
                            // exist on every DJ filter node or the lookup throws into the catch.
                            l_strIndustryCode = l_Node.Attributes["IndustryCode"].Value;

                            if ((l_strIndustryCode != "-1") && (!f_strCategories.Contains(l_strIndustryCode)))
                            {
                                f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                            }

                            l_strNewsSubjectCategory = l_Node.Attributes["NewsSubjectCategory"].Value;

                            if ((l_strNewsSubjectCategory != "-1") && (!f_strCategories.Contains(l_strNewsSubjectCategory)))
                            {
                                f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                            }

                            l_strStatisticCode = l_Node.Attributes["StatisticCode"].Value;

                            if ((l_strStatisticCode != "-1") && (!f_strCategories.Contains(l_strStatisticCode)))
                            {
                                f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                            }

                            l_strRegionCode = l_Node.Attributes["RegionCode"].Value;

                            if ((l_strRegionCode != "-1") && (!f_strCategories.Contains(l_strRegionCode)))
                            {
                                f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                            }

                            l_strNewsSubjectCode = l_Node.Attributes["NewsSubjectCode"].Value;

                            if ((l_strNewsSubjectCode != "-1") && (!f_strCategories.Contains(l_strNewsSubjectCode)))
                            {
                                f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                            }

                            if (l_Node.Attributes["Search"] != null)
                            {
                                string l_strHeadlineSearch = l_Node.Attributes["Search"].Value;
                                if (l_strHeadlineSearch != "" && f_strHeadLine != "")
                                {
                                    // ProcessSearchText receives the flag by reference, and its
                                    // result is tested right after.
                                    ProcessSearchText(f_strHeadLine, l_strHeadlineSearch, ref f_nShowFlag);
                                }
                            }

                            // Returning on the first passing filter leaves f_strFilterName set to
                            // that filter, which the caller passes to ShowPopUp.
                            if (f_nShowFlag == (Int16)CCommonConstants.enmActiveFlag.ACTIVE)
                            {
                                return (Int16)CCommonConstants.enmReturnValues.SUCCESS;
                            }

                        }
                    }
                }
                else if (m_ArrayListAllNewsPopUp.Count > 0)
                {
                    for (int l_nArrayListCnt = 0; l_nArrayListCnt < m_ArrayListAllNewsPopUp.Count; l_nArrayListCnt++)
                    {
                        XmlNode l_Node = (XmlNode)m_ArrayListAllNewsPopUp[l_nArrayListCnt];

                        f_strFilterName = ((XmlElement)m_ArrayListAllNewsPopUp[l_nArrayListCnt]).Name;

                        // Each AllNews filter is judged from shown afresh; only the category and
                        // search tests below can hide it.
                        f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.ACTIVE;

                        if (l_Node.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY] != null)
                        {
                            Hashtable l_HashOfFilterNameAndAttributes = new Hashtable();
                            ArrayList AllCategoryNames = new ArrayList();
                            // This filter's categories come from
                            // m_objHashforMappedCategoryAndFilter, keyed by filter name, whose
                            // value is a Hashtable holding an ArrayList under the integer key 1. A
                            // filter with no mapping keeps an empty list, and a mapping without
                            // key 1 gives null, which the check below also treats as no match.
                            if (m_objHashforMappedCategoryAndFilter.ContainsKey(f_strFilterName))
                            {
                                l_HashOfFilterNameAndAttributes = (Hashtable)m_objHashforMappedCategoryAndFilter[f_strFilterName];
                                AllCategoryNames = (ArrayList)l_HashOfFilterNameAndAttributes[1];
                            }

                            string l_strCategoryAttribute = l_Node.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;

                            // A category attribute of "-1" or empty accepts any categories.
                            // Otherwise at least one non-empty mapped category must occur as a
                            // substring: with mapped names "A1" and "B2", categories containing
                            // "B2" pass, and an empty mapped list always hides the message.
                            if ((l_strCategoryAttribute != "-1") && (l_strCategoryAttribute != ""))
                            {
                                bool l_blnCategoryMatch=false;
                                if (AllCategoryNames != null && AllCategoryNames.Count>0)
                                {
                                    foreach (string Category in AllCategoryNames)
                                    {
                                        if(Category!="" && f_strCategories.Contains(Category)){
                                            l_blnCategoryMatch = true;
                                            break;
                                        }
                                    }
                                }
                                if (!l_blnCategoryMatch)
                                {
                                    f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                                }
                            }
                        }
                        if (l_Node.Attributes["Search"] != null)
                        {
                            string l_strHeadlineSearch = l_Node.Attributes["Search"].Value;
                            if (l_strHeadlineSearch != "" && f_strHeadLine != "")
                            {
                                ProcessSearchText(f_strHeadLine, l_strHeadlineSearch, ref f_nShowFlag);
                            }
                        }
                        // The break keeps the name of the first passing filter; without a pass the
                        // loop ends with the last filter's name and a hidden flag.
                        if (f_nShowFlag == (Int16)CCommonConstants.enmActiveFlag.ACTIVE)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // With no filters of either kind, no pop-up is raised for this message.
                    f_nShowFlag = (Int16)CCommonConstants.enmActiveFlag.IN_ACTIVE;
                }
                return (Int16)CCommonConstants.enmReturnValues.SUCCESS;
            }
            catch (Exception ex)
            {
                // ProcessNewsMessage ignores this return code and reads only the flag. If the
                // exception comes before the flag is first set, the caller's starting value of 1
                // stands and the pop-up is shown.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CheckPopUp()", ex.Message, (Int16)CCommonConstants.enmErrorType.SINGLE_LOG);
                return (Int16)CCommonConstants.enmReturnValues.FAILURE;
            }
        }
    }

}
