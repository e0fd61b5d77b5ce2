/*
 * Turns a news record from one of several news stores into an HTML string for the detail view, and
 * manages the attachment menu and the download of an attachment. For the NorviNor store it also
 * fills the symbol combo from a comma-separated code list, lays out the attachment panel and
 * builds one context-menu item per attachment, whose Name holds the server path. Clicking an item
 * checks the file name, stores the local and server paths in two form fields, and sends a request
 * through GetNewsserviceDataEvent. ProcessRoutine reads those same two fields, downloads the file
 * over HTTP under a static lock, and posts progress and completion back to the form with
 * BeginInvoke. The Cancel button sets CancelEvent, which the download loop checks between reads.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Net;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using ZALVORIX;
using TickerPlant_Common;
using TickerPlant_BSE;

namespace NorviNor
{
    /// <summary>
    /// This form is for implementing the Filtered NewsBuzz functionalities of LorvaDex's applications.  
    /// </summary>
    public partial class CFrmFilteredNewsBuzz : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// This method is for Display NorviNor.
        /// <param name="f_DataViewFilteredNews"> DataSet object that represents FilteredNews from NorviNor Store</param>
        /// <param name="f_strDetailNews">detailed News </param>
        /// </summary>
        private short DisplayNorviNor(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            // Any exception, including a FormatException from a non-numeric code, is logged and
            // reported as -1. On success the method returns 0, and AttachNavigation runs even when
            // the data set holds no rows.
            try
            {
                string l_strStory = "";
                string l_strHeadline = "";
                string l_strIstTime = "";
                string l_strIstDate = "";
                string l_strFTCode = "";
                int l_iAttachmentCount = 0;
                bool l_bcontains = false;
                // The options group starts hidden and the name-to-path map is emptied on every
                // call, so nothing from the story shown before is kept. The group is shown again
                // further down only when at least one symbol resolves.
                m_GroupBoxOptions.Visible = false;
                m_objNewsAttachmentFileHashList.Clear();
                // Only the first row of the first table is rendered. With no tables or no rows,
                // f_strDetailNews keeps the value the caller passed in.
                if ((f_DataViewFilteredNews.Tables.Count > 0) && (f_DataViewFilteredNews.Tables[0].Rows.Count > 0))
                {
                    l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    l_strIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    l_strIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();
                    string l_strIstDateTime;
                    // With a zero offset the date and time get an " IST" suffix; otherwise they
                    // are joined with a single space and no suffix.
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime + " IST";
                    }
                    else
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime;
                    }
                    // The symbol list, both hash tables and the combo are rebuilt only when the
                    // sFTCode column exists. Without that column they keep whatever the story
                    // shown before put in them.
                    if (f_DataViewFilteredNews.Tables[0].Columns.Contains("sFTCode"))
                    {
                        l_strFTCode = f_DataViewFilteredNews.Tables[0].Rows[0]["sFTCode"].ToString().Trim();
                        int l_nScripCode = 0;
                        // The trimmed string "12, 34," splits into "12", " 34" and "". The empty
                        // last entry is skipped below, and Convert.ToInt32 accepts the leading
                        // space of " 34".
                        string[] l_strFTCodeArray = (l_strFTCode).Split(',');
                        m_objFTCodeArrayList.Clear();
                        m_objSymbolFTCodeHashTable.Clear();
                        m_ComboSymbol.Items.Clear();
                        m_objSymbolExchangeHashTable.Clear();
                        if (l_strFTCode != "")
                        {
                            string l_strScripId = "";
                            string l_strScripName = "";
                            string l_strOTCScripName = "";
                            for (int i = 0; i < l_strFTCodeArray.Length; i++)
                            {
                                if (l_strFTCodeArray[i].Trim() != "")
                                {
                                    // A non-numeric entry throws here, and the whole display then
                                    // returns -1.
                                    l_nScripCode = Convert.ToInt32(l_strFTCodeArray[i]);

                                    // A code of zero is treated as no code and skipped.
                                    if ((l_nScripCode != 0) && (l_strFTCode != null) && (!m_objFTCodeArrayList.Contains(l_nScripCode)))
                                    {
                                        string l_strExchangeSegments = "";
                                        // A new info object is created for each code, so values
                                        // from the lookup of an earlier code cannot carry over
                                        // into this one.
                                        l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                        l_strScripId = "";
                                        l_strScripName = "";
                                        // Each code goes to up to three lookup handlers, and each
                                        // match appends its segment id. A code found by the BSE
                                        // and NSE lookups yields the BSEIndustryIndex id, then
                                        // '|', then the NSEIndustryIndex id. A code found only by
                                        // the NSE lookup yields a leading '|' before its id.
                                        m_eventGetDetailFromFTCode(l_nScripCode, ref l_objLorvaDexBSEEQScripInfo);
                                        // An empty string from RemoveTrailingNullChar means the
                                        // BSE lookup found nothing for this code.
                                        l_strScripId = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                        if (l_strScripId != "")
                                        {
                                            l_strExchangeSegments = Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.BSEIndustryIndex));
                                        }
                                        m_eventGetNSEDetail(l_nScripCode, ref l_strScripName);
                                        if (l_strScripName != "")
                                        {
                                            l_strExchangeSegments += '|' + Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSEIndustryIndex));
                                        }
                                        m_eventGetMCXSEDetail(l_nScripCode, ref l_strOTCScripName);
                                        if (l_strOTCScripName != "")
                                        {
                                            l_strExchangeSegments += '|' + Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.OTCIndustryIndex));
                                        }
                                        // The display symbol is the BSE scrip id when there is
                                        // one, and otherwise the NSE name. A code found only by
                                        // the third lookup therefore gets no combo entry and no
                                        // table rows.
                                        if ((l_strScripId == "") && (l_strScripName != ""))
                                        {
                                            l_strScripId = l_strScripName;
                                        }
                                        if (l_strScripId != "")
                                        {
                                            // The Contains checks keep the first mapping when two
                                            // codes resolve to the same symbol. They also prevent
                                            // the exception that Hashtable.Add throws on a
                                            // duplicate key.
                                            if (!m_objFTCodeArrayList.Contains(l_strScripId))
                                                m_objFTCodeArrayList.Add(l_strScripId);
                                            if (!m_objSymbolExchangeHashTable.Contains(l_nScripCode))
                                                m_objSymbolExchangeHashTable.Add(l_nScripCode, l_strExchangeSegments);
                                            if (!m_objSymbolFTCodeHashTable.Contains(l_strScripId))
                                                m_objSymbolFTCodeHashTable.Add(l_strScripId, l_nScripCode);
                                        }
                                    }
                                }
                            }
                            // The combo lists the symbols in the order they were first found and
                            // selects the first one.
                            if (m_objFTCodeArrayList.Count > 0)
                                m_ComboSymbol.Items.AddRange(m_objFTCodeArrayList.ToArray());
                            if (m_ComboSymbol.Items.Count > 0)
                                m_ComboSymbol.SelectedIndex = 0;

                            if (m_objFTCodeArrayList.Count > 0)
                            {
                                l_bcontains = true;
                            }
                        }
                    }
                    // A missing column, or a DBNull value (which ToString turns into an empty
                    // string), leaves the count at zero. A non-numeric value throws.
                    if (f_DataViewFilteredNews.Tables[0].Columns.Contains("nNoOfAttachment"))
                    {
                        if (f_DataViewFilteredNews.Tables[0].Rows[0]["nNoOfAttachment"] != null)
                        {
                            string l_strAttachmentCount = f_DataViewFilteredNews.Tables[0].Rows[0]["nNoOfAttachment"].ToString();
                            if (l_strAttachmentCount != String.Empty)
                            {
                                l_iAttachmentCount = Convert.ToInt32(l_strAttachmentCount);
                            }
                        }
                    }
                    // A story that begins with an RTF header is converted to HTML and then passed
                    // through the mht helper. Any other story is handled as plain text.
                    if (l_strStory.StartsWith(@"{\rtf1"))
                    {
                        m_bContainsRTF = true;
                        ZALVORIX.Converter l_rtf_html_Converter = new ZALVORIX.Converter();
                        ZALVORIX.mht.mhtImageCollection l_images = new ZALVORIX.mht.mhtImageCollection();
                        ArrayList paths = new ArrayList();
                        l_strStory = l_rtf_html_Converter.ConvertString(l_strStory, paths, 0, ref l_images);
                        ZALVORIX.mht.mht l_mht_Converter = new ZALVORIX.mht.mht();
                        string l_mht_body = l_mht_Converter.convertWebControlToMHTString(l_strStory, l_images);
                        l_strStory = l_mht_Converter.sendMHTFile(l_mht_body, "myFirstMht.mht");
                        // The headline is wrapped in a 550px div opened by l_strPre and inserted
                        // just after "<body>"; the +6 is the length of that tag. A matching
                        // "</div>" goes before "</body>", so the whole story sits inside that
                        // width.
                        string l_strPre = @"<div style=""word-wrap:break-word; width:550px;"">";
                        string l_strHeadLine = "<div style=\"font-family: Courier New;font-size: 9pt;\"><b>" + l_strHeadline + "</b></div>";
                        l_strHeadLine = l_strPre + l_strHeadLine;
                        int l_nIndex = l_strStory.IndexOf("<body>", 0) + 6;
                        StringBuilder l_SB = new StringBuilder();
                        l_SB.Append(l_strStory);
                        l_SB.Insert(l_nIndex, l_strHeadLine);
                        l_strStory = l_SB.ToString();
                        // The second index is taken on the string that already holds the headline,
                        // so it matches the builder's current content.
                        l_nIndex = l_strStory.IndexOf("</body>", 0);
                        l_SB.Insert(l_nIndex, "</div>");
                        l_strStory = l_SB.ToString();
                        f_strDetailNews = l_strStory;
                    }
                    else
                    {
                        #region room for rendering lighter to read format
                        // Control characters 29 and 28, and backspace, each become a line break.
                        l_strStory = l_strStory.Replace("".PadRight(1, (Char)(29)), "<br>");
                        l_strStory = l_strStory.Replace("".PadRight(1, (Char)(28)), "<br>");
                        l_strStory = l_strStory.Replace("\b", "<br>");
                        l_strStory = l_strStory.Replace(("" + "\r\n" + "\r\n"), "<" + "\r\n" + ">");
                        #endregion
                        // The headline opens a <pre> that the final concatenation closes, so the
                        // story keeps its own spacing inside a 550px wrap.
                        l_strHeadline = "<pre style=\"word-wrap:break-word; width:550px;font-size: 9pt \">" + "<B>" + l_strHeadline + "</b>";
                        l_strStory = "<div style=\"font-size:9pt\">" + l_strStory + "</div>";
                        l_strStory = l_strHeadline + l_strStory + "</pre>";
                        f_strDetailNews = l_strStory;
                    }
                    // The attachment panel docks above the browser whenever there are symbols or
                    // attachments; otherwise ClearChartToolBar is called instead.
                    if (l_bcontains || l_iAttachmentCount != 0)
                    {
                        m_PanelAttachment.Visible = true;
                        m_PanelAttachment.Dock = DockStyle.Top;
                        m_PanelSubContainer.Dock = DockStyle.Fill;
                        m_PanelWebBrowser.Dock = DockStyle.Fill;
                        if (l_bcontains)
                        {
                            m_GroupBoxOptions.Visible = true;
                        }
                        // When attachments exist, the label that opens the attachment menu is
                        // shown, and the cancel button and the download status panel are hidden.
                        if (l_iAttachmentCount != 0)
                        {
                            m_btnCancel.Visible = false;
                            m_labelAttachment.Visible = true;
                            m_PanelDownloadStatus.Visible = false;
                            m_PanelDownloadStatus.Dock = DockStyle.Bottom;
                        }
                    }
                    else
                    {
                        ClearChartToolBar();
                    }
                    // Status text, progress and menu items are reset before the menu is rebuilt.
                    // The local attachment folder is created if it is missing.
                    if (l_iAttachmentCount != 0)
                    {
                        m_LabelStatus.Text = "";
                        m_ProgressbarDownloading.Value = 0;
                        m_ContextMenuAttachments.Items.Clear();
                        if (!System.IO.Directory.Exists(m_strAttachFolderPath))
                        {
                            System.IO.Directory.CreateDirectory(m_strAttachFolderPath);
                        }
                        // Attachment rows come only from the second table. A positive count with
                        // just one table leaves the menu empty.
                        if (f_DataViewFilteredNews.Tables.Count > 1)
                        {
                            m_objNewsAttachmentFileList.Clear();
                            for (int i = 0; i < f_DataViewFilteredNews.Tables[1].Rows.Count; i++)
                            {
                                string l_strFileName = "";
                                string l_strFilePath = "";
                                System.Drawing.Image l_objImg = null;
                                l_strFileName = f_DataViewFilteredNews.Tables[1].Rows[i]["sAttachmentName"].ToString();
                                l_strFilePath = f_DataViewFilteredNews.Tables[1].Rows[i]["sAttachmentPath"].ToString();
                                string l_strAttachmentExt = Path.GetExtension(l_strFileName);
                                string l_strRemoteServerFilePath = l_strFilePath.Substring(0, l_strFilePath.LastIndexOf('\\'));
                                GetAttachentImage(l_strAttachmentExt.ToUpper(), ref l_objImg);
                                // The item text is the file name, which the click handler reads
                                // back through sender.ToString(). The item's Name holds the server
                                // path and is set by index i, which matches because the menu was
                                // cleared above.
                                m_ContextMenuAttachments.Items.Add(l_strFileName, l_objImg, new EventHandler(m_ContextMenuAttachments_ItemClicked));
                                m_ContextMenuAttachments.Items[i].Name = l_strFilePath;
                                // For a repeated file name, the dictionary and the list keep only
                                // the first entry, but the menu still gets one item per row.
                                if (!m_objNewsAttachmentFileHashList.ContainsKey(l_strFileName))
                                {
                                    m_objNewsAttachmentFileHashList.Add(l_strFileName, l_strFilePath);
                                }
                                if (!m_objNewsAttachmentFileList.Contains(l_strFileName))
                                {
                                    m_objNewsAttachmentFileList.Add(l_strFileName);
                                }
                            }
                            // Subscribers receive the file name list without duplicates. When
                            // there are no attachments they receive an emptied list instead.
                            if (m_eventNewsAttachmentFileList != null)
                            {
                                m_eventNewsAttachmentFileList(m_objNewsAttachmentFileList);
                            }

                        }
                    }
                    else
                    {
                        if (m_eventNewsAttachmentFileList != null)
                        {
                            m_objNewsAttachmentFileList.Clear();
                            m_eventNewsAttachmentFileList(m_objNewsAttachmentFileList);
                        }
                    }
                }
                AttachNavigation();
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayNorviNor()", e.Message, CErrorLog.LOG_VERB);
                return -1;
            }
        }

        /// <summary>
        /// This method is for handling attachment  click event.
        /// <param name="sender">sender object.</param>
        /// <param name="e">events arguments</param>
        /// </summary>
        private void m_ContextMenuAttachments_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                m_LabelStatus.Text = "";
                // ToolStripItem.ToString returns the item text, which is the attachment file name.
                string l_strAttachmentName = sender.ToString();
                // The name becomes part of a local path. A name with a folder part or invalid
                // characters is logged and ignored before either path field is set.
                if (!IsPlainFileName(l_strAttachmentName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ContextMenuAttachments_ItemClicked()", "Invalid attachment name: " + l_strAttachmentName, CErrorLog.LOG_VERB);
                    return;
                }
                // These two fields are shared with ProcessRoutine, which downloads
                // m_strTPServerFilePath into m_strTPClientFilePath. The server path is the Name
                // assigned to the item when the menu was built.
                m_strTPClientFilePath = m_strAttachFolderPath + l_strAttachmentName;
                ToolStripDropDownItem l_objItem = (ToolStripDropDownItem)sender;
                m_strTPServerFilePath = l_objItem.DropDown.OwnerItem.Name;
                tagTerminalNewsRequest l_stTerminalNewsRequest;
                // The request carries the server path in FilterCriteria as ASCII bytes, an empty
                // UserPrivileges array, a null UserKey, and zero segment, instrument and message
                // codes.
                l_stTerminalNewsRequest = new tagTerminalNewsRequest();
                l_stTerminalNewsRequest.UserId = Encoding.ASCII.GetBytes(m_strUserId);
                l_stTerminalNewsRequest.UserKey = null;
                l_stTerminalNewsRequest.SegmentId = 0;
                l_stTerminalNewsRequest.InstrumentType = 0;
                l_stTerminalNewsRequest.MsgCode = 0;
                string l_strFilterCriteria = "";
                l_stTerminalNewsRequest.UserPrivileges = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                l_stTerminalNewsRequest.FilterCriteria = Encoding.ASCII.GetBytes(m_strTPServerFilePath);
                // The handler fills a new DataSet that is not read here. With no subscriber, the
                // click only records the two paths.
                if (GetNewsserviceDataEvent != null)
                {
                    DataSet l_objEODEQData = new DataSet();
                    GetNewsserviceDataEvent(null, l_stTerminalNewsRequest, ref l_objEODEQData);
                }
            }
            catch (System.Exception a)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_ContextMenuAttachments_ItemClicked()", a.Message, CErrorLog.LOG_VERB);
            }
        }

        /// <summary>
        /// Checks that a name is a single file name without any folder part.
        /// </summary>
        private static bool IsPlainFileName(string f_strName)
        {
            // Empty names, and the current and parent folder markers, are rejected, even when they
            // have spaces around them.
            if (string.IsNullOrEmpty(f_strName) || f_strName.Trim() == "." || f_strName.Trim() == "..")
                return false;
            // On Windows the invalid file name characters include both slashes and the colon, so
            // names such as "a\b.txt" or "c:x" fail here.
            if (f_strName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
            // A name is also rejected if its last path component differs from the whole string.
            return Path.GetFileName(f_strName) == f_strName;
        }

        /// <summary>
        /// This method is for Downloading Completed.
        /// </summary>
        private void DownloadingCompleted()
        {
            try
            {

                // Controls change only when this runs on the UI thread. A call from another thread
                // does nothing, so background code must post it through BeginInvoke.
                if (!this.InvokeRequired)
                {
                    this.m_ContextMenuAttachments.Enabled = true;
                    this.m_btnCancel.Visible = false;
                    this.m_ProgressbarDownloading.Value = 0;
                    this.m_LabelStatus.Text = "";
                    this.m_PanelDownloadStatus.Visible = false;
                }
            }
            catch (System.Exception a)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DownloadingCompleted()", a.Message, CErrorLog.LOG_VERB);
            }
        }

        /// <summary>
        /// This method is for Setting ProgressBar Values.
        /// <param name="f_nMin">Progress Bar Minimum Value</param>
        /// <param name="f_nMax">Progress Bar Maximum Value</param>
        /// <param name="f_nStepSize"> Progress Step Size</param>
        /// </summary>
        private void SetProgressBarValues(int f_nMin, int f_nMax, int f_nStepSize)
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    // Step is set before the bounds. For example, a 5000-byte file arrives here as
                    // minimum 0, maximum 5 and step 1024.
                    this.m_ProgressbarDownloading.Step = f_nStepSize;
                    this.m_ProgressbarDownloading.Minimum = f_nMin;
                    this.m_ProgressbarDownloading.Maximum = f_nMax;
                }
            }
            catch (System.Exception a)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "SetProgressBarValues()", a.Message, CErrorLog.LOG_VERB);
            }

        }

        /// <summary>
        /// This method is for handling Message.
        /// <param name="nProgress"> contains Progress value.</param>
        /// </summary>
        private void MessageHandler(int nProgress)
        {
            try
            {
                // The lock on the progress bar makes concurrent updates of the label and the value
                // run one at a time.
                lock (m_ProgressbarDownloading)
                {
                    if (!this.InvokeRequired)
                    {
                        this.m_LabelStatus.Text = "Downloading File: " + Convert.ToString(nProgress) + " Kb";
                        // Values at or above Maximum are clamped, because setting a ProgressBar
                        // value outside Minimum to Maximum throws ArgumentOutOfRangeException.
                        if (nProgress >= this.m_ProgressbarDownloading.Maximum)
                        {
                            nProgress = this.m_ProgressbarDownloading.Maximum;
                        }
                        this.m_ProgressbarDownloading.Value = nProgress;
                    }
                }
            }
            catch (System.Exception ae)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "MessageHandler()", ae.Message, CErrorLog.LOG_VERB);
            }
        }


        /// <summary>
        /// This method is for downloading attachment.
        /// <param name="f_objNewsForm">news form.</param>
        /// </summary>
        private void ProcessRoutine(Form f_objNewsForm)
        {
            HttpWebRequest l_objRequest = null;
            Stream l_objResponseStream = null;
            HttpWebResponse l_objResponse = null;
            FileStream l_objFstream = null;
            try
            {
                // The static lock lets only one download run at a time across all instances of the
                // form. CancelEvent is reset inside the lock, so a cancel left over from an
                // earlier download does not stop this one.
                lock (CFrmFilteredNewsBuzz.LockObjNewsBuzzReport)
                {
                    CancelEvent.Reset();
                    string l_strUrl = this.m_strAttachmentUrl;
                    // An empty URL posts the completion handler and returns. The finally block
                    // still runs: it posts the handler again and opens any file already at the
                    // client path.
                    if (l_strUrl == "")
                    {
                        f_objNewsForm.BeginInvoke(m_objDelDownloadStatus);
                        return;
                    }
                    // The server path travels encrypted in the AttachmentPath query parameter.
                    // KeepAlive is off, so the connection closes after this one response.
                    string l_strPath = "AttachmentPath=" + CCommonFunctions.Encrypt(m_strTPServerFilePath);
                    l_objRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(l_strUrl + "?" + l_strPath);
                    l_objRequest.KeepAlive = false;
                    l_objRequest.UseDefaultCredentials = true;
                    string l_strProxyUserId = "";
                    string l_strProxyUserPassword = "";
                    if (m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue != null)
                        l_strProxyUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                    if (m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue != null)
                        l_strProxyUserPassword = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();
                    if ((m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue != null) && (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != ""))
                    {
                        int nPortSeparator = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                        string l_strProxyServerAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, nPortSeparator);
                        string l_strProxyServerURL = "http://" + l_strProxyServerAddress + "/";
                        try
                        {
                            // The second argument bypasses the proxy for local addresses. With
                            // domain login the default credentials are used; otherwise the trimmed
                            // stored user id and password are used.
                            WebProxy l_objProxyServer = new WebProxy(l_strProxyServerURL, true);
                            if (CCommonFunctions.m_bDomainLoginEnabled == true)
                            {
                                l_objProxyServer.Credentials = CredentialCache.DefaultCredentials;
                            }
                            else
                            {
                                l_objProxyServer.Credentials = new NetworkCredential(l_strProxyUserId, l_strProxyUserPassword);
                            }
                            l_objRequest.Proxy = l_objProxyServer;
                        }
                        catch (System.Exception l_objProxyException)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ProcessRoutine()", l_objProxyException.Message, CErrorLog.LOG_MINIMAL);
                        }
                    }

                    // Any failure here, including an HTTP error status raised as a WebException,
                    // shows the same message box. l_objResponse then stays null and nothing is
                    // written.
                    try
                    {
                        l_objResponse = (System.Net.HttpWebResponse)l_objRequest.GetResponse();
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                        CTopMostMessageBox.Show("File doesn't exists", "News");
                    }
                    catch (System.Exception l_objEx)
                    {
                        CTopMostMessageBox.Show("File doesn't exists", "News");
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " ProcessRoutine()", l_objEx.Message, CErrorLog.LOG_VERB);
                    }
                    if (l_objResponse != null)
                    {
                        l_objResponseStream = l_objResponse.GetResponseStream();
                        long Length = l_objResponse.ContentLength;
                        long FileLength = 0;
                        // If a local file with exactly the advertised length already exists, it is
                        // not downloaded again, and the finally block opens it as it is.
                        if (File.Exists(m_strTPClientFilePath))
                        {
                            FileInfo l_objFileInfo = new FileInfo(m_strTPClientFilePath);
                            FileLength = l_objFileInfo.Length;
                        }
                        if (Length != FileLength)
                        {
                            if (System.IO.File.Exists(m_strTPClientFilePath))
                            {
                                System.IO.File.Delete(m_strTPClientFilePath);
                            }
                            l_objFstream = new FileStream(m_strTPClientFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                            // The whole body is held in memory and written once at the end. The
                            // array starts at the advertised length, or empty when the length is
                            // unknown (ContentLength -1), and grows as needed.
                            byte[] l_chDataBytes = new byte[Length > 0 ? Length : 0];
                            // Progress units are kilobytes for files over 1024 bytes and 2-byte
                            // units otherwise. 5000 bytes gives 5000/1024 = 4 units and a bar
                            // maximum of 5, while 500 bytes gives 250 units and a maximum of 251.
                            // An unknown length of -1 gives -1/2, which truncates to 0.
                            int nKBSize = 2;
                            if (Length > 1024)
                                nKBSize = 1024;
                            int nMaxProgressValue = (int)(Length / nKBSize);
                            float fProgress = 0;
                            f_objNewsForm.BeginInvoke(m_objDelProgressBarStatus, (int)fProgress, (nMaxProgressValue + 1), nKBSize);
                            int l_nBytesRead = 0;
                            byte[] buffer = new byte[nKBSize];
                            // A zero length skips the read loop and fills the bar, leaving an
                            // empty file. Any other length, including -1, reads buffer-sized
                            // chunks until Read returns 0.
                            if (Length != 0)
                            {
                                l_nBytesRead = buffer.Length;
                            }
                            else
                            {
                                f_objNewsForm.BeginInvoke(m_objTheDelegate, m_ProgressbarDownloading.Maximum);
                            }
                            int nOutputByteCount = 0;
                            while (l_nBytesRead > 0)
                            {
                                // The cancel flag is checked without waiting before each read. On
                                // cancel, the partial file is closed and deleted, the completion
                                // handler is posted, and every resource is released before
                                // returning; the finally block then finds no file to open.
                                if (CancelEvent.WaitOne(0, false))
                                {
                                    l_objFstream.Close();
                                    if (System.IO.File.Exists(m_strTPClientFilePath))
                                    {
                                        System.IO.File.Delete(m_strTPClientFilePath);
                                    }
                                    f_objNewsForm.BeginInvoke(m_objDelDownloadStatus);
                                    if (l_objRequest != null)
                                    {
                                        l_objRequest.Abort();
                                    }
                                    if (l_objResponseStream != null)
                                    {
                                        l_objResponseStream.Close();
                                    }
                                    if (l_objResponse != null)
                                    {
                                        l_objResponse.Close();
                                    }
                                    if (l_objFstream != null)
                                    {
                                        l_objFstream.Close();
                                    }
                                    return;
                                }
                                l_nBytesRead = l_objResponseStream.Read(buffer, 0, l_nBytesRead);
                                // Progress counts units read, so three full 1024-byte reads give
                                // 3. The value is posted to the form after each chunk.
                                fProgress = fProgress + ((l_nBytesRead * 1f) / nKBSize);
                                f_objNewsForm.BeginInvoke(m_objTheDelegate, ((int)fProgress));
                                // When the stream delivers more than advertised, or the length was
                                // unknown, the array grows to at least double its size to fit.
                                if (nOutputByteCount + l_nBytesRead > l_chDataBytes.Length)
                                    Array.Resize(ref l_chDataBytes, Math.Max(l_chDataBytes.Length * 2, nOutputByteCount + l_nBytesRead));
                                System.Buffer.BlockCopy(buffer, 0, l_chDataBytes, nOutputByteCount, l_nBytesRead);
                                nOutputByteCount += l_nBytesRead;
                            }
                            // Only the bytes actually received are written, so the file size
                            // follows the stream rather than ContentLength.
                            if (Length != 0)
                            {
                                l_objFstream.Write(l_chDataBytes, 0, nOutputByteCount);

                            }
                        }
                    }
                    // A file at the client path, whether freshly written or reused, sets the bar
                    // to full.
                    if (System.IO.File.Exists(m_strTPClientFilePath))
                    {
                        f_objNewsForm.BeginInvoke(m_objTheDelegate, m_ProgressbarDownloading.Maximum);
                    }
                }
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "ProcessRoutine()", l_objException.Message, CErrorLog.LOG_VERB);
                // If a failure happens after the file was created, the file is closed and deleted,
                // so the finally block does not open a partial download.
                if (l_objFstream != null)
                {
                    l_objFstream.Close();
                    if (System.IO.File.Exists(m_strTPClientFilePath))
                    {
                        System.IO.File.Delete(m_strTPClientFilePath);
                    }
                }
            }
            finally
            {
                // The finally block releases the request, the response and the file on every exit
                // path. It then opens the file with Process.Start if one exists and posts the
                // completion handler.
                if (l_objRequest != null)
                {
                    l_objRequest.Abort();
                }
                if (l_objResponseStream != null)
                {
                    l_objResponseStream.Close();
                }
                if (l_objResponse != null)
                {
                    l_objResponse.Close();
                }
                if (l_objFstream != null)
                {
                    l_objFstream.Close();
                }
                if (System.IO.File.Exists(m_strTPClientFilePath))
                {
                    Process.Start(m_strTPClientFilePath);
                }
                f_objNewsForm.BeginInvoke(m_objDelDownloadStatus);
            }
        }



        /// <summary>
        /// This method is for Getting Attachment Image.
        /// <param name="f_strAttachmentExt">Attachment Extention</param>
        /// <param name="f_objAttachmentImg">Attachment Image File</param>
        /// </summary>

        private void GetAttachentImage(string f_strAttachmentExt, ref System.Drawing.Image f_objAttachmentImg)
        {
            try
            {
                // Keys include the leading dot and are upper case, and the caller upper-cases
                // Path.GetExtension, so ".pdf" and ".PDF" both match. No extension, or one not
                // listed, falls to the generic attachment icon.
                switch (f_strAttachmentExt)
                {
                    case ".TXT":
                        f_objAttachmentImg = NorviNor.Properties.Resources.text; break;
                    case ".XLS":
                    case ".CSV":
                    case ".XLSX": f_objAttachmentImg = NorviNor.Properties.Resources.excel; break;
                    case ".DOC":
                    case ".DOCX": f_objAttachmentImg = NorviNor.Properties.Resources.word; break;
                    case ".PDF": f_objAttachmentImg = NorviNor.Properties.Resources.pdf; break;
                    case ".JPG":
                    case ".GIF":
                    case ".BMP":
                    case ".JPEG": f_objAttachmentImg = NorviNor.Properties.Resources.image; break;
                    case ".HTM":
                    case ".HTML":
                    case ".XHTML": f_objAttachmentImg = NorviNor.Properties.Resources.html; break;
                    case ".PPT":
                    case ".PPS": f_objAttachmentImg = NorviNor.Properties.Resources.powerpoint; break;
                    case ".MP3":
                    case ".MP4":
                    case ".3GP":
                    case ".MPEG":
                    case ".AVI":
                    case ".WMV":
                    case ".RM": f_objAttachmentImg = NorviNor.Properties.Resources.MediaFile; break;
                    default: f_objAttachmentImg = NorviNor.Properties.Resources.attach_Y; break;
                }
            }
            catch (System.Exception a)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "GetAttachentImage()", a.Message, CErrorLog.LOG_VERB);
            }
        }

        /// <summary>
        /// This method is for mouse click in Attachment Lable.
        /// <param name="sender">sender object.</param>
        /// <param name="e">events arguments </param>
        /// </summary>
        private void m_labelAttachment_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button opens the menu, which is placed at the click point relative
                // to the label.
                if (e.Button == MouseButtons.Left)
                {
                    Point p = new Point(e.X, e.Y);
                    m_ContextMenuAttachments.Visible = true;
                    m_ContextMenuAttachments.Show(this.m_labelAttachment, p);
                }
            }
            catch (System.Exception a)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_labelAttachment_MouseClick()", a.Message, CErrorLog.LOG_VERB);
            }
        }

        /// <summary>
        /// This method is for mouse click on Cancel 
        /// <param name="sender">sender object.</param>
        /// <param name="e">events arguments </param>
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting CancelEvent lets the download loop stop at its next check. The menu and
                // panel are restored here at once, without waiting for the loop.
                CancelEvent.Set();
                m_ContextMenuAttachments.Enabled = true;
                m_PanelDownloadStatus.Visible = false;
            }
            catch (System.Exception a)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "m_btnCancel_Click()", a.Message, CErrorLog.LOG_VERB);
            }
        }


        /// <summary>
        /// This method is for Display FilteredNews File from TPContentsNews Store.
        /// <param name="f_DataViewFilteredNews"> DataSet Object that represents FilteredNews from TPContentsNews Store</param>
        /// <param name="f_strDetailNews"> detailed News </param>
        /// </summary>
        private short DisplayTPContentsNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            try
            {
                string l_strStoryIntro = "";
                string l_strStory = "";
                string l_strIstTime = "";
                string l_strIstDate = "";
                string l_strHeadline = "";
                // With no rows the method still returns SUCCESS and leaves f_strDetailNews
                // unchanged.
                if ((f_DataViewFilteredNews.Tables.Count > 0) && (f_DataViewFilteredNews.Tables[0].Rows.Count > 0))
                {
                    l_strIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    l_strStoryIntro = f_DataViewFilteredNews.Tables[0].Rows[0]["sStoryIntro"].ToString();
                    l_strIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();
                    string l_strIstDateTime;
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime + " IST";
                    }
                    else
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime;
                    }
                    // CR LF pairs become paragraph tags before lone LF and CR characters are
                    // stripped; in the reverse order the pairs would be removed instead. Backspace
                    // characters become line breaks. Example: "a\r\nb\rc" gives "a<p>bc".
                    l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString().Replace("\r\n", "<p>");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(8)), "<br>");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(10)), "");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(13)), "");
                    // For example, "x' 'y" becomes "x'&#32;y".
                    l_strStory = l_strStory.Replace("\' '", "\'&#32;");
                    // The headline opens a 680px div that the final "</div>" closes. The intro
                    // sits in its own olive div, indented by four non-breaking spaces.
                    l_strHeadline = "<div style=\"word-wrap:break-word; width:680px; font-family: Courier New; font-size: 9pt \">" + "<b>" + l_strHeadline + "</b>";
                    l_strStoryIntro = "<div style=\"color:Olive\">" + "&nbsp;&nbsp;&nbsp;&nbsp;" + l_strStoryIntro + "</div>";
                    l_strStory = "<div>" + l_strStory + "</div>";
                    l_strStory = l_strHeadline + l_strStoryIntro + l_strStory + "</div>";
                    f_strDetailNews = l_strStory;
                }
                return CErrorCodes.SUCCESS;
            }
            catch (System.Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayTPContentsNews()", e.Message, CErrorLog.LOG_VERB);
                return -1;
            }
        }

        /// <summary>
        /// This method is for Display FilteredNews File from PTI Store.
        /// <param name="f_DataViewFilteredNews"> DataSet Object that represents FilteredNews from PTI Store</param>
        /// <param name="f_strDetailNews"> detailed News </param>
        /// </summary>

        private short DisplayPTINews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            try
            {
                string l_strStory = "";
                string l_strIstTime = "";
                string l_strIstDate = "";
                string l_strHeadline = "";
                if ((f_DataViewFilteredNews.Tables.Count > 0) && (f_DataViewFilteredNews.Tables[0].Rows.Count > 0))
                {
                    l_strIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    l_strIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();
                    string l_strIstDateTime;
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime + " IST";
                    }
                    else
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime;
                    }
                    // The story gets the same cleanup as in the contents store. Only the wrapping
                    // differs: a <pre> headline and a Courier New div, closed by the final
                    // "</pre>".
                    l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString().Replace("\r\n", "<p>");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(8)), "<br>");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(10)), "");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(13)), "");
                    l_strStory = l_strStory.Replace("\' '", "\'&#32;");
                    l_strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 9pt \">" + "<B>" + l_strHeadline + "</b>";
                    l_strStory = "<div style=\"font-family: Courier New;font-size:9pt\">" + l_strStory + "</div>";
                    l_strStory = l_strHeadline + l_strStory + "</pre>";
                    f_strDetailNews = l_strStory;
                }
                return CErrorCodes.SUCCESS;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayPTINews()", e.Message, CErrorLog.LOG_VERB);
                return -1;
            }
        }

        /// <summary>
        /// This method is for Display FilteredNews File from AgriWatch.
        /// <param name="f_DataViewFilteredNews"> DataSet Object that represents FilteredNews from AgriWatch</param>
        /// <param name="f_strDetailNews"> detailed News </param>
        /// </summary>

        private short DisplayAgriWatchNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            try
            {
                string l_strStory = "";
                string l_strIstTime = "";
                string l_strIstDate = "";
                string l_strHeadline = "";
                if ((f_DataViewFilteredNews.Tables.Count > 0) && (f_DataViewFilteredNews.Tables[0].Rows.Count > 0))
                {
                    l_strIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    l_strIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();
                    string l_strIstDateTime;
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime + " IST";
                    }
                    else
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime;
                    }
                    // The headline loses every CR LF, LF and CR, so it stays on one line inside
                    // the <pre>.
                    l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString().Replace("\r\n", "");
                    l_strHeadline = l_strHeadline.Replace("".PadRight(1, (Char)(10)), "");
                    l_strHeadline = l_strHeadline.Replace("".PadRight(1, (Char)(13)), "");
                    l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    // Backspaces become lowercase "<br>" before upper-case "<BR>" tags are
                    // removed. String.Replace is case-sensitive, so the breaks just added stay
                    // while the feed's own "<BR>" tags are dropped.
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(8)), "<br>");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(10)), "");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(13)), "");
                    l_strStory = l_strStory.Replace("<BR>", "");
                    l_strStory = l_strStory.Replace("\' '", "\'&#32;");
                    l_strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 9pt \">" + "<B>" + l_strHeadline + "</b>";
                    l_strStory = "<div style=\"font-family: Courier New;font-size:9pt\">" + l_strStory + "</div>";
                    l_strStory = l_strHeadline + l_strStory + "</pre>";
                    f_strDetailNews = l_strStory;
                }
                return CErrorCodes.SUCCESS;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayAgriWatchNews()", e.Message, CErrorLog.LOG_VERB);
                return -1;
            }
        }

        /// <summary>
        /// This method is for Display FilteredNews File from BSE.
        /// <param name="f_DataViewFilteredNews"> DataSet Object that represents FilteredNews from BSE</param>
        /// <param name="f_strDetailNews"> detailed News </param>
        /// </summary>
        private short DisplayBSENews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            try
            {
                string l_strStory = "";
                string l_strIstTime = "";
                string l_strIstDate = "";
                string l_strHeadline = "";
                if ((f_DataViewFilteredNews.Tables.Count > 0) && (f_DataViewFilteredNews.Tables[0].Rows.Count > 0))
                {
                    l_strIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    l_strIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();
                    string l_strIstDateTime;
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime + " IST";
                    }
                    else
                    {
                        l_strIstDateTime = l_strIstDate + " " + l_strIstTime;
                    }
                    // As in the AgriWatch method, the headline loses every line break and the
                    // story's backspaces become "<br>" before the feed's own "<BR>" tags are
                    // removed.
                    l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString().Replace("\r\n", "");
                    l_strHeadline = l_strHeadline.Replace("".PadRight(1, (Char)(10)), "");
                    l_strHeadline = l_strHeadline.Replace("".PadRight(1, (Char)(13)), "");
                    l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(8)), "<br>");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(10)), "");
                    l_strStory = l_strStory.Replace("".PadRight(1, (Char)(13)), "");
                    l_strStory = l_strStory.Replace("<BR>", "");
                    l_strStory = l_strStory.Replace("\' '", "\'&#32;");
                    // Semicolons become line breaks. "; " is replaced first so its space is
                    // removed too; for example, "a; b;c" gives "a<br />b<br />c".
                    l_strStory = l_strStory.Replace("; ", ("" + "<br />"));
                    l_strStory = l_strStory.Replace(";", ("" + "<br />"));
                    l_strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 9pt \">" + "<B>" + l_strHeadline + "</b>";
                    // A leading "<BR>" separates the story from the headline. It is added after
                    // the feed's own "<BR>" tags were removed, so it is kept.
                    l_strStory = "<div style=\"font-family: Courier New;font-size:9pt\">" + "<BR>" + l_strStory + "</div>";
                    l_strStory = l_strHeadline + l_strStory + "</pre>";
                    f_strDetailNews = l_strStory;
                }
                return CErrorCodes.SUCCESS;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, "DisplayBSENews()", e.Message, CErrorLog.LOG_VERB);
                return -1;
            }
        }


    }
}
