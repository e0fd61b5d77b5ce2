/*
 * Handles the news detail form's label and button actions: exporting the symbol list to a market
 * watch, requesting corporate info, sending mail with attachments, and zooming the article.
 * Symbols in m_ComboSymbol are resolved to FT codes through m_objSymbolFTCodeHashTable. Most
 * outbound work is done by raising events that other code subscribes to, each guarded by a null
 * check. Zooming edits m_strFileText in place: it finds successive font-size markers, reads the
 * number after each, writes back a stepped value, then reloads the browser.
 * LoadPreferanceForNewsDetail seeds the header and body size fields from the user's XML
 * preferences, and CalCulateMinimumFontSizeFromFile sets the minimum fields that ApplyZoomOutClick
 * checks against.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Common;

using TickerPlant_UI;
using TickerPlant_BSE;
using FennoRel;
using System.Collections.Generic;
using System.Xml;


namespace NorviNor
{
    public partial class CFrmNewsBuzzDetail : frmUIBase,IGeneralUIWindow 
    {
        /// <summary>
        /// Builds one key per symbol in m_ComboSymbol, not just the selected one, and hands the
        /// whole list to the market watch subscriber. The key layout depends on
        /// m_ComboExchange.Text: BSE gives "segment|instrument|ftcode", while NSE and MCX-SX each
        /// append two more fields.
        /// </summary>
        private void m_lblMarketWatch_Click(object sender, System.EventArgs e)
        {
            int l_nFTCode = 0;
            string l_strSymbol = "";
            string l_strInputKey = ""; 
            int l_nSegmentID = 0;
            int l_nInstrumentType = 0;
            byte[] l_arrDescription = null;
            int l_nMsgCode = 0;

            // Cleared first so keys from an earlier click do not accumulate.
            m_objKeyCollection.Clear();
            for (int i = 0; i < m_ComboSymbol.Items.Count; i++)
            {
                l_strSymbol = Convert.ToString(m_ComboSymbol.Items[i]);
                // Convert.ToInt32 of a missing hashtable entry (null) yields 0, so an unmapped
                // symbol is looked up with FT code 0.
                l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
                switch (m_ComboExchange.Text)
                {
                    case CCommonConstants.BSE_TEXT:
                        // The BSE lookup fills l_objLorvaDexBSEEQScripInfo, which is not a local
                        // here, by ref; segment and instrument come from its message header rather
                        // than from separate ref arguments as in the other branches.
                        m_eventGetDetailFromFTCode(l_nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        l_nSegmentID = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        l_nInstrumentType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        l_strInputKey = Convert.ToString(l_nSegmentID)+ "|"+Convert.ToString(l_nInstrumentType)+"|"+Convert.ToString(l_nFTCode);
                        break;
                    case CCommonConstants.NSE_TEXT:
                        m_eventGetDetailFromFTCodeForNSE(l_nFTCode, ref l_nSegmentID, ref l_nInstrumentType, ref l_arrDescription);
                        // Trailing null characters are removed from the description bytes to get
                        // the symbol text. For example, segment 2, instrument 1, FT code 500 and
                        // "ABC" produce "2|1|500|ABC|" followed by the equity symbol type.
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrDescription);
                        l_strInputKey = Convert.ToString(l_nSegmentID)+ "|" +Convert.ToString(l_nInstrumentType)+ "|" +Convert.ToString(l_nFTCode)
                        + "|" + l_strSymbol + "|" + CCommonConstants.SYMBOL_TYPE_EQUITY.ToString();
                        break;
                    case CCommonConstants.MCX_SX_TEXT:
                        m_eventGetDetailFromFTCodeForMCXSE(l_nFTCode, ref l_nSegmentID, ref l_nInstrumentType, ref l_arrDescription);
                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_arrDescription);
                        // MCX-SX puts the trade-type constant before the symbol, the reverse of
                        // the NSE order, so code that reads these keys must tell the exchanges
                        // apart.
                        l_strInputKey = Convert.ToString(l_nSegmentID) + "|" + Convert.ToString(l_nInstrumentType) + "|" + Convert.ToString(l_nFTCode)
                        + "|" + CCommonConstants.MCXTypeTrade + "|" + l_strSymbol;
                        break;
                }
                m_objKeyCollection.Add(l_strInputKey);
            }

            // Without a subscriber the keys are built but nothing is sent, and InsertMsgCode is
            // not run.
            if (m_eventExportToMarketWatch != null)
            {
                // InsertMsgCode works on the collection by ref just before it is passed on; the
                // first argument to the export event is always String.Empty here.
                CUIFunctions.InsertMsgCode(ref m_objKeyCollection);
                m_eventExportToMarketWatch(String.Empty, m_objKeyCollection);
            }
        }

        private void m_lblCorporateInfo_Click(object sender, System.EventArgs e)
        {
            // Uses only the selected symbol; an empty selection or unknown symbol gives FT code 0
            // through Convert, which the guard below treats as nothing to request.
            string l_strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
            int l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);
            if (null != m_eventGetCorporateInfo &&   0 != l_nFTCode)
            {
                m_eventGetCorporateInfo(l_nFTCode);
            }
        }



        /// <summary>
        /// Recomputes which exchanges the newly selected symbol is listed on and rebuilds the
        /// exchange combo from that. m_objSymbolExchangeHashTable is keyed by the integer FT code
        /// and holds a pipe-separated list of segment ids; a value such as "|5|7|" yields tokens 5
        /// and 7 once empty tokens are skipped.
        /// </summary>
        private void m_ComboSymbol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try 
            {
                String l_strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
                int l_nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[l_strSymbol]);

                // A missing entry converts to an empty string, so the split yields a single empty
                // token and all three flags stay false.
                String l_strArrExchanges =  Convert.ToString(m_objSymbolExchangeHashTable[l_nFTCode]);

                // The flags are reset before parsing so a previous symbol's exchanges do not carry
                // over.
                m_bIsFoundInBSE = false;
                m_bIsFoundInNSE = false;
                m_bIsFoundInMCXSE = false;

                int l_nSegmentId = 0;

                String[] l_strArr = l_strArrExchanges.Split(new Char[] { '|' });
                for (int i = 0; i < l_strArr.Length; i++)
                {
                    if (l_strArr[i].Trim() != String.Empty)
                    {
                        try
                        {
                            // A token that is not a number is caught by this empty catch rather
                            // than aborting the whole loop.
                            l_nSegmentId = Convert.ToInt32(l_strArr[i]);
                        }
                        catch (Exception)
                        {

                        }


                        // Only the three market-depth equity segment ids set flags; any other
                        // segment id in the list is ignored.
                        if (l_nSegmentId == Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MARKETDEPTH_EQ_BSE))
                            m_bIsFoundInBSE = true;
                        else if (l_nSegmentId == Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MARKETDEPTH_EQ_NSE))
                            m_bIsFoundInNSE = true;
                        else if (l_nSegmentId == Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MARKETDEPTH_EQ_MCXSE))
                            m_bIsFoundInMCXSE = true;                        
                    }
                }
                // Runs after all three flags are settled for the selected symbol.
                FillExchangesCombo();
            }
            catch (Exception l_objException) 
            {
                // Any failure, including one inside FillExchangesCombo, is logged at high severity
                // and not rethrown.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " m_ComboSymbol_SelectedIndexChanged()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH); 
            }
        }

        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            ApplyZoomInClick();
        }

        /// <summary>
        /// Enlarges the article text by one point per marker. It walks m_strFileText through up to
        /// four font-size markers: the first and, if it sits before "&lt;body&gt;", the second are
        /// heading sizes, and the next two after that are body sizes. Each number is read,
        /// increased by one and written back in place, so sizes step up from their own values
        /// rather than being set to a common value.
        /// </summary>
        private void ApplyZoomInClick()
        {
            try
            {

                // Ticker news shown from a temporary MHT file has its own zoom path; everything
                // after this handles the in-memory HTML.
                if (m_strTempMhtFilePath != null)
                {
                    ApplyZoomInClickForTickerNews();
                    return;
                }

                // When a body maximum is known, either the header or the body reaching its maximum
                // stops further zoom; with m_nMaxBodySize at 0 only the header limit is checked.
                if (m_nMaxBodySize != 0)
                {
                    if (m_nHeaderFontSizeFromPreferanceSetting >= m_nMaxHeaderSize || m_nBodyFontSizeFromPreferanceSetting >= m_nMaxBodySize)
                        return;
                }
                else
                {
                    if (m_nHeaderFontSizeFromPreferanceSetting >= m_nMaxHeaderSize)
                        return;
                }
                int l_nIndex = 0;
                int l_nEndIndex = 0;
                int l_nLen = 0;
                string l_strFontSize = "";
                string l_strCount = "";

                // No marker means nothing to resize, so the method leaves the text and the browser
                // untouched.
                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE);
                if (l_nIndex == -1) 
                    return;

                l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                // The number sits between the first "e" at or after the marker and the next point
                // string; the length is measured from the character after that "e". A missing
                // point string makes the length negative, Substring throws, and the catch below
                // logs it.
                l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                // The colon is stripped and the rest trimmed, so a span of " : 12" gives "12".
                if (l_strFontSize.Contains(":")) 
                    l_strFontSize = l_strFontSize.Replace(":", "");

                l_strCount = l_strFontSize.Trim();

                // The field becomes the value read from the file plus one, whatever it held
                // before; reading 12 gives 13.
                if (m_nHeaderFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                else
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;


                // The old span after the "e" is removed and ":" plus the new size is inserted in
                // its place, so " : 12" becomes ":13". Each IndexOf call works on the current
                // text, and the "e" does not move because the edit lies after it.
                m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting.ToString());

                // Searching from the end position found before the edit starts after the marker
                // that was just rewritten.
                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                // A second marker counts as a heading only if it precedes "<body>"; if "<body>" is
                // absent, IndexOf returns -1 and this block is skipped.
                if (l_nIndex < m_strFileText.IndexOf("<body>") && l_nIndex != -1)
                {
                    l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                    l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                    l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                    if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                    l_strCount = l_strFontSize.Trim();
                    // The header field ends up holding the second heading's stepped size, which
                    // the limit check at the top uses on the next click.
                    if (m_nHeaderFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                        m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                    else
                        m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                    m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting.ToString());
                }

                // The next marker after the headings is treated as the first body size and sets
                // the body field.
                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                if (l_nIndex != -1)
                {

                    l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                    l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                    l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                    if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                    l_strCount = l_strFontSize.Trim();
                    if (m_nBodyFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                    else
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                    m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                    // The number written back here is the body size just computed into
                    // m_nBodyFontSizeFromPreferanceSetting.
                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nBodyFontSizeFromPreferanceSetting.ToString());

                    // A further marker, if present, is also stepped up from its own value.
                    l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                    if (l_nIndex!=-1)
                    {
                        l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                        l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                        l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                        if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                        l_strCount = l_strFontSize.Trim();
                        if (m_nBodyFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                            m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                        else
                            m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) + 1;
                        m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                        m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting.ToString());
                    }
                }
                
                if (m_strTempMhtFilePath != null)
                {
                    string l_strPath = m_strTempMhtFilePath;
                    File.Delete(m_strTempMhtFilePath);
                    FileStream objFileStream = File.Create(l_strPath);
                    objFileStream.Write(Encoding.ASCII.GetBytes(m_strFileText), 0, m_strFileText.Length);
                    m_WebBrowserNewsDetail.Refresh();
                    m_WebBrowserNewsDetail.Navigate(l_strPath);
                    objFileStream.Close();
                }
                else if (m_WebBrowserNewsDetail.Document != null)
                {
                    // Clearing DocumentText, writing the text into the current Document and then
                    // assigning DocumentText again reloads the browser with the edited HTML.
                    m_WebBrowserNewsDetail.DocumentText = "";
                    m_WebBrowserNewsDetail.Document.Write(m_strFileText);
                    m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                }
                // Runs after each successful resize, once the browser has been given the new text.
                AttachNavigation();
            }
            catch (Exception l_objException)
            {
                // Parse errors from a non-numeric span and index errors from a missing point
                // string end up here; edits already assigned to m_strFileText before the failure
                // are kept.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ApplyZoomInClick()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH);
            }
           
        }
        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            ApplyZoomOutClick();
        }

        /// <summary>
        /// Fetches each attachment through the news service event, then raises the mail event.
        /// m_eventIsDetailSendMail is raised with true before the work and with false after it,
        /// bracketing the operation for its subscriber.
        /// </summary>
        private void m_btnSendMail_Click(object sender, System.EventArgs e)
        {
            try
            {
                #region AttachFiles
                try
                {
                    // Raised before any attachment request, so the subscriber is notified that a
                    // send is under way while the requests run.
                    if(m_eventIsDetailSendMail!=null) m_eventIsDetailSendMail(true);
                    m_LabelStatus.Text = "";
                    string l_strDBData;
                    // Keys of m_objNewsAttachmentFileHashList are local file names and the values
                    // are server paths; each pair is requested in turn.
                    foreach (string l_strFileName in m_objNewsAttachmentFileHashList.Keys)
                    {
                        // Stored in fields rather than locals, so they hold the current
                        // attachment's paths while the event below runs and keep the last
                        // attachment's paths afterwards.
                        m_strTPClientFilePath = m_strAttachFolderPath + l_strFileName;
                        m_strTPServerFilePath = m_objNewsAttachmentFileHashList[l_strFileName].ToString();
                        // Only the user id and the server path carry data: UserKey is null, the
                        // segment, instrument and message codes are zero, and UserPrivileges is an
                        // empty byte array. The server path travels in FilterCriteria.
                        tagTerminalNewsRequest l_objNewsMsgRequest = new tagTerminalNewsRequest();
                        l_objNewsMsgRequest.UserId = Encoding.ASCII.GetBytes(m_strUserId);
                        l_objNewsMsgRequest.UserKey = null;
                        l_objNewsMsgRequest.SegmentId = 0;
                        l_objNewsMsgRequest.InstrumentType = 0;
                        l_objNewsMsgRequest.MsgCode = 0;
                        l_strDBData = "";
                        l_objNewsMsgRequest.UserPrivileges = Encoding.ASCII.GetBytes(l_strDBData);
                        l_objNewsMsgRequest.FilterCriteria = Encoding.ASCII.GetBytes(m_strTPServerFilePath);
                        if (GetNewsserviceDataEvent != null)
                        {
                            // A fresh DataSet is passed by ref for each request, and whatever the
                            // handler puts in it is not read here.
                            System.Data.DataSet l_tpContentsDs = new System.Data.DataSet();
                            GetNewsserviceDataEvent(null, l_objNewsMsgRequest, ref l_tpContentsDs);
                        }
                    }
                }
                catch (Exception l_objException)
                {
                    // Because of this inner catch, a failed attachment request stops the remaining
                    // ones but still lets the mail be sent below.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "m_MenuItemSendMail_Click()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH);
                }

                // No mail is sent when m_strMailMessage is empty; the two trailing arguments are
                // always empty strings.
                if (m_eventSendNewsMail!=null && m_strMailMessage != "")
                {
                    m_eventSendNewsMail(m_strMailMessage,"","");
                }
                if(m_eventIsDetailSendMail!=null) m_eventIsDetailSendMail(false);
                #endregion
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "m_MenuItemSendMail_Click()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH);
            }
        }
        
        /// <summary>
        /// Shrinks the article text by one point per marker. It uses the same four-marker walk and
        /// in-place rewrite as ApplyZoomInClick, but it also leaves the header field at the smaller
        /// of the two heading sizes, so the minimum check on the next click uses it.
        /// </summary>
        private void ApplyZoomOutClick()
        {
            try
            {
                int l_nCalculateHeader = 0;
                int l_nCalculateBody = 0;
                // Ticker news from a temporary MHT file is handed to its own method, as in zoom
                // in.
                if (m_strTempMhtFilePath != null)
                {
                    ApplyZoomOutClickForTickerNews();
                    return;
                }

                // A body size of 0 means no body preference is set, so only a nonzero body size is
                // tested against m_nMinBodySize; without a body maximum, only the header minimum
                // applies.
                if (m_nMaxBodySize != 0)
                {
                    if (m_nHeaderFontSizeFromPreferanceSetting <= m_nMinHeaderSize || (m_nBodyFontSizeFromPreferanceSetting != 0 && m_nBodyFontSizeFromPreferanceSetting <= m_nMinBodySize))
                        return;
                }
                else
                {
                    if (m_nHeaderFontSizeFromPreferanceSetting <= m_nMinHeaderSize)
                        return;
                }
                int l_nIndex = 0;
                int l_nEndIndex = 0;
                int l_nLen = 0;
                string l_strFontSize = "";
                string l_strCount = "";

                // Unlike ApplyZoomInClick there is no check for a missing marker here; IndexOf
                // with a start of -1 throws, and the catch at the end logs it.
                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE);
                l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                l_strCount = l_strFontSize.Trim();

                // The field becomes the file value minus one; reading 12 gives 11.
                if (m_nHeaderFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                else
                    m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;

                // Kept so the first heading's new size can be compared with the second's below.
                l_nCalculateHeader = m_nHeaderFontSizeFromPreferanceSetting;
                
                m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting.ToString());

                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                if (l_nIndex < m_strFileText.IndexOf("<body>") && l_nIndex != -1)
                {
                    l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                    l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                    l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                    if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                    l_strCount = l_strFontSize.Trim();
                    if (m_nHeaderFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                        m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                    else
                        m_nHeaderFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                    
                    // Holds the second heading's new size; it stays 0 when there is no second
                    // heading before "<body>".
                    l_nCalculateBody = m_nHeaderFontSizeFromPreferanceSetting;
                    m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                    // This writes the size just lowered into the second heading.
                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nHeaderFontSizeFromPreferanceSetting.ToString());
                }

                // With two headings, the header field keeps the smaller stepped size. For example,
                // first heading 14 and second 11 become 13 and 10, and the field ends at 10, so
                // the minimum check trips on whichever heading is smallest.
                if (l_nCalculateBody != 0)
                {
                    if (l_nCalculateHeader > l_nCalculateBody)
                        m_nHeaderFontSizeFromPreferanceSetting = l_nCalculateBody;
                    else
                        m_nHeaderFontSizeFromPreferanceSetting = l_nCalculateHeader;
                }

                // Body markers follow the same pattern: each is lowered by one from its own value
                // and written back with the body size.
                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                if (l_nIndex != -1)
                {
                    l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                    l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                    l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                    if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                    l_strCount = l_strFontSize.Trim();

                    if (m_nBodyFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                    else
                        m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                    m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                    m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nBodyFontSizeFromPreferanceSetting.ToString());

                    l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                    if (l_nIndex!=-1)
                    {
                        l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                        l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                        l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                        if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                        l_strCount = l_strFontSize.Trim();

                        if (m_nBodyFontSizeFromPreferanceSetting < Convert.ToInt32(l_strCount))
                            m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                        else
                            m_nBodyFontSizeFromPreferanceSetting = Convert.ToInt32(l_strCount) - 1;
                        m_strFileText = m_strFileText.Remove((m_strFileText.IndexOf("e", l_nIndex) + 1), m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex) - (m_strFileText.IndexOf("e", l_nIndex) + 1));
                        m_strFileText = m_strFileText.Insert(m_strFileText.IndexOf("e", l_nIndex) + 1, ":" + m_nBodyFontSizeFromPreferanceSetting.ToString());
                    }
                }

                
                if (m_strTempMhtFilePath != null)
                {
                    File.Delete(m_strTempMhtFilePath);
                    FileStream objFileStream = File.Create(m_strTempMhtFilePath);
                    objFileStream.Write(Encoding.ASCII.GetBytes(m_strFileText), 0, m_strFileText.Length);
                    m_WebBrowserNewsDetail.Refresh();
                    m_WebBrowserNewsDetail.Navigate(m_strTempMhtFilePath);
                    objFileStream.Close();
                }
                else if (m_WebBrowserNewsDetail.Document != null)
                {
                    // Same reload sequence as in zoom in: clear, write into the document, then
                    // assign the full text.
                    m_WebBrowserNewsDetail.DocumentText = "";
                    m_WebBrowserNewsDetail.Document.Write(m_strFileText);
                    m_WebBrowserNewsDetail.DocumentText = m_strFileText;
                }
                AttachNavigation();
            }
            catch (Exception l_objException)
            {
                // Errors are logged, and partial edits already assigned to m_strFileText stay in
                // place.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ApplyZoomOutClick()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH);
            }
            
        }

        /// <summary>
        /// Reads font sizes from the unzoomed file into the minimum fields used by
        /// ApplyZoomOutClick. The first marker gives m_nMinHeaderSize, and the first marker after
        /// the headings gives m_nMinBodySize.
        /// </summary>
        private void CalCulateMinimumFontSizeFromFile()
        {
            try
            {
                int l_nIndex = 0;
                int l_nEndIndex = 0;
                int l_nLen = 0;
                string l_strFontSize = "";
                string l_strCount = "";

                l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE);
                // With no marker at all, both minimums fall back to 9.
                if (l_nIndex == -1)
                {
                    m_nMinHeaderSize = 9;
                    m_nMinBodySize = 9;
                }
                else
                {
                    l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                    l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                    // With no point string after the first marker, the method returns and leaves
                    // both minimums as they were.
                    if (l_nIndex == -1 || l_nEndIndex == -1) return;

                    l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                    if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");

                    l_strCount = l_strFontSize.Trim();
                    // A span of " : 12" after the first marker sets m_nMinHeaderSize to 12.
                    m_nMinHeaderSize = Convert.ToInt32(l_strCount);

                    l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                    // A second marker before "<body>" is parsed here only to move l_nEndIndex past
                    // it, so the body search that follows skips the second heading. If no further
                    // marker exists while "<body>" is present, -1 is less than its index and the
                    // method returns, leaving m_nMinBodySize unchanged.
                    if (l_nIndex < m_strFileText.IndexOf("<body>"))
                    {
                        if (l_nIndex == -1) return;
                        l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                        l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                        l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                        if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                        l_strCount = l_strFontSize.Trim();
                    }

                    l_nIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_FONT_SIZE, l_nEndIndex);
                    if (l_nIndex != -1)
                    {
                        l_nEndIndex = m_strFileText.IndexOf(LORVADEX_DETAILNEWS_POINT_STRING, l_nIndex);
                        l_nLen = l_nEndIndex - (m_strFileText.IndexOf("e", l_nIndex) + 1);
                        l_strFontSize = m_strFileText.Substring(m_strFileText.IndexOf("e", l_nIndex) + 1, l_nLen);
                        if (l_strFontSize.Contains(":")) l_strFontSize = l_strFontSize.Replace(":", "");
                        l_strCount = l_strFontSize.Trim();

                        // Only the first marker after the headings sets the body minimum.
                        m_nMinBodySize = Convert.ToInt32(l_strCount);
                    }
                }
            }
            catch (Exception l_objException)
            {
                // A non-numeric span or a bad index is logged; a minimum already set before the
                // failure stays.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " CalCulateMinimumFontSizeFromFile()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH);
            }
        }

        /// <summary>
        /// Reads the user's font preferences from Preferences.dat, which sits in a per-user folder
        /// under the startup path, applies them to the size fields, and returns whatever the
        /// matching Show method returns. Returns "" when preferences are off, absent or unreadable.
        /// </summary>
        private string LoadPreferanceForNewsDetail()
        {
            try
            {
                XmlDocument l_objXmlDoc = new XmlDocument();
                // A null resolver stops XmlDocument from resolving external resources such as DTDs
                // while loading.
                l_objXmlDoc.XmlResolver = null;

                m_strNewsPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Preferences.dat";

                int l_nHeaderFontSize = 0;
                int l_nBodyFontSize = 0;
                Boolean l_bAllowPreferance = false;

                if (File.Exists(m_strNewsPreferenceFilePath))
                {
                    // The file content is parsed as XML despite the .dat extension; the expected
                    // shape is a root with a News child that contains a FontSettings element whose
                    // attributes carry the values.
                    l_objXmlDoc.LoadXml(File.ReadAllText(m_strNewsPreferenceFilePath));
                    XmlElement l_objRootElement = l_objXmlDoc.DocumentElement;

                    String l_strNewsElementName = "News";
                    String l_strFontSettingsElementName = "FontSettings";
                    XmlNode l_objNewsElement = null;
                    XmlNode l_objFontSettingsElement = null;

                    if (l_strNewsElementName != null)
                        l_objNewsElement = l_objRootElement.SelectSingleNode(l_strNewsElementName);

                    if (l_objNewsElement != null)
                        l_objFontSettingsElement = l_objNewsElement.SelectSingleNode(l_strFontSettingsElementName);

                    if (l_objFontSettingsElement != null)
                    {
                        XmlAttributeCollection l_objAttributes = l_objFontSettingsElement.Attributes;
                        if (l_objAttributes.Count > 0)
                        {
                            foreach (XmlAttribute l_objXmlAttribute in l_objAttributes)
                            {
                                // Attributes are matched by exact name and unknown ones are
                                // ignored. Convert.ToBoolean accepts only "true" or "false" text
                                // in any case, so any other value throws and the catch makes the
                                // method return "".
                                if (l_objXmlAttribute.Name == LORVADEX_DETAILNEWS_HEADER_FONTSIZE)
                                    l_nHeaderFontSize = Convert.ToInt32(l_objXmlAttribute.Value);
                                else if (l_objXmlAttribute.Name == LORVADEX_DETAILNEWS_BODY_FONTSIZE)
                                    l_nBodyFontSize = Convert.ToInt32(l_objXmlAttribute.Value);
                                else if (l_objXmlAttribute.Name == LORVADEX_DETAILNEWS_ALLOW_PREFERANCE)
                                    l_bAllowPreferance = Convert.ToBoolean(l_objXmlAttribute.Value);
                            }
                        }
                    }
                }

                // When preferences are disabled or missing, both fields are set to 0, and
                // ApplyZoomOutClick then skips its body minimum check.
                if (l_bAllowPreferance)
                {
                    m_nHeaderFontSizeFromPreferanceSetting = l_nHeaderFontSize;
                    m_nBodyFontSizeFromPreferanceSetting = l_nBodyFontSize;
                    // The temporary MHT path decides which display method applies the sizes, the
                    // same split used by the zoom methods.
                    if (m_strTempMhtFilePath == null)
                    return ShowDetailWithPreferanceSetting(l_nHeaderFontSize, l_nBodyFontSize);
                else
                    return ShowDetailWithPreferanceSettingForTickerNews(l_nHeaderFontSize, l_nBodyFontSize);
                }
                else
                {
                    m_nHeaderFontSizeFromPreferanceSetting = 0;
                    m_nBodyFontSizeFromPreferanceSetting = 0;
                    return "";
                }
                                

            }
            catch (Exception l_objException)
            {
                // If reading or parsing the file fails, the size fields keep their earlier values,
                // since they are assigned only after parsing succeeds.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " LoadPreferanceForNewsDetail()", l_objException.Message, (short)CCommonEnumeration.ERROR_TYPE.SEVERITY_HIGH);
            }
            // Reached only after an exception has been logged.
            return "";
        }

    }
}
