/*
 * Renders the first row of a news DataSet as HTML for the detail window, fills symbol and exchange
 * lookups from the item's numeric code list, and lists and downloads the item's attachments.
 * DisplayDJNews and DisplayNorviNor both clear and refill the same shared symbol list, symbol
 * combo box and two hashtables, resolving each code through the BSE, NSE and MCX lookup events.
 * DisplayNorviNor also builds the attachment context menu and stores each server path in the menu
 * item's Name. Clicking an item sets m_strTPClientFilePath and m_strTPServerFilePath, and
 * ProcessRoutine reads both fields, so they must be set before it runs; it fetches the file over
 * HTTP, saves it and opens it. The progress and completion helpers change controls only when
 * called on the form's own thread, so background work reaches them through BeginInvoke.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_BSE;

namespace NorviNor
{
    public partial class CFrmNewsBuzzDetail : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Formats the first row of the first table as preformatted HTML into f_strDetailNews,
        /// appends the adjusted news time to the window title and rebuilds the symbol lookups from
        /// the pipe-separated sFTCode column. There is no try/catch here, so an unparsable date or
        /// a non-numeric code throws to the caller; a completed call always returns 0. With no
        /// table or no rows nothing changes, f_strDetailNews included.
        /// </summary>
        private Int16 DisplayDJNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string l_strStory = "";
            string l_strHeadline = "";
            string l_strISTTime = "";
            string l_strISTDate = "";
            string l_strSourceCode = "";
            if (f_DataViewFilteredNews.Tables.Count > 0)
            {
                if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is read; any later rows in the table are ignored.
                    l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    l_strISTTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                    l_strISTDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();
                    // The date and time columns are joined with a space, parsed with the current
                    // culture and shifted by LORVADEX_TIME_ZONE_OFFSET seconds, so 09:15 with an
                    // offset of 1800 becomes 09:45. The format below writes day, full month name,
                    // year and 24-hour time.
                    DateTime l_objNewsDateTime = Convert.ToDateTime(l_strISTDate + " " + l_strISTTime);
                    l_objNewsDateTime = l_objNewsDateTime.AddSeconds((double)CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    string l_strNewsTime = l_objNewsDateTime.ToString("dd-MMMM-yyyy HH:mm");

                    // The IST suffix is added only when no offset was applied. The title is
                    // appended to rather than replaced, so a second call on the same window adds a
                    // second time after the first.
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                        this.Text = this.Text + " >> " + l_strNewsTime + " IST";
                    else
                        this.Text = this.Text + " >> " + l_strNewsTime;
                    m_LabelNewsTime.Text = "";

                    //Get Header String from the News...
                    string l_strHeader = "";
                    // Everything before the first character with code 29 becomes the header. An
                    // index of 0 (the character comes first) or -1 (absent) leaves the header
                    // empty and the story whole; otherwise the story keeps that character, so it
                    // turns into the opening <p> below.
                    int l_nSubStringIndex = l_strStory.IndexOf(new string((Char)(29), (int)1));

                    if (l_nSubStringIndex > 0)
                    {
                        l_strHeader = l_strStory.Substring(0, l_nSubStringIndex);
                        l_strStory = l_strStory.Substring(l_nSubStringIndex);
                    }

                    //Replace the characters...
                    l_strHeader = l_strHeader.Replace(new string((Char)8, 1), "<br>");

                    // Code 28 becomes a line break and every code 29, including the one that split
                    // off the header, starts a paragraph.
                    l_strStory = l_strStory.Replace(new string((Char)28, 1), "<br>");
                    l_strStory = l_strStory.Replace(new string((Char)29, 1), "<p>");
                    l_strStory = l_strStory.Replace("\b", "<br>");

                    //Concatinate the strings...
                    l_strHeadline = "<pre style=\"font-size: 9pt \"\"><B>" + l_strHeadline + "</b>";
                    l_strHeader = "<div style=\"font-family: Courier New;font-size:9pt\">" + l_strHeader + "</div>";
                    l_strStory = "<div style=\"word-wrap:break-word; font-family: Courier New;font-size:9pt\">" + l_strStory + "</div>";

                    // The <pre> block is opened with the headline and closed only after the story,
                    // so header and story both sit inside it.
                    l_strStory = l_strHeadline + l_strHeader + l_strStory + "</pre>";

                    f_strDetailNews = l_strStory;


                    //To Check Scrip
                    if (f_DataViewFilteredNews.Tables[0].Columns.Contains("sFTCode"))
                    {
                        // Codes here are separated by '|', for example "500180|532540|"; empty
                        // pieces from doubled or trailing separators are skipped below.
                        l_strSourceCode = f_DataViewFilteredNews.Tables[0].Rows[0]["sFTCode"].ToString().Trim();

                        string[] arrSourceCode = l_strSourceCode.Split('|');
                        int l_nSymbolCode = 0;
                        // All four collections are emptied before any lookup so they reflect only
                        // this news item; the combo box is refilled from m_objArrayList at the
                        // end.
                        m_objArrayList.Clear();
                        m_objSymbolFTCodeHashTable.Clear();
                        m_ComboSymbol.Items.Clear();
                        m_objSymbolExchangeHashTable.Clear();

                        string l_strSymbol = "";
                        string l_strScripMCXId = "";

                        // With an empty sFTCode the lookups stay empty after the clears above and
                        // only the attachment button and footer are hidden.
                        if (l_strSourceCode != "")
                        {
                            for (int counter = 0; counter < arrSourceCode.Length; counter++)
                            {
                                if (arrSourceCode[counter].Trim() != "")
                                {
                                    // Convert.ToInt32 throws on a piece that is not a whole
                                    // number, ending the method with that exception. A code of 0
                                    // is ignored.
                                    l_nSymbolCode = Convert.ToInt32(arrSourceCode[counter]);
                                    if ((l_nSymbolCode != 0) && (l_strSourceCode != null) && !(m_objArrayList.Contains(l_nSymbolCode)))
                                    {
                                        l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                        string l_strScrip_exch = "";
                                        string l_strNSEScripId = "";
                                        l_strSymbol = "";

                                        // The lookups run in a fixed order, BSE then NSE then MCX,
                                        // and each hit adds that segment id to l_strScrip_exch
                                        // separated by '|'. A code known to all three gives three
                                        // ids joined by '|'; one known only to NSE gives a string
                                        // starting with '|'.
                                        m_eventGetDetailFromFTCode.Invoke(l_nSymbolCode, ref  l_objLorvaDexBSEEQScripInfo);

                                        // The BSE scrip id comes back as bytes and is turned into
                                        // a string here; an empty result is treated as having no
                                        // BSE symbol.
                                        l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);

                                        if (l_strSymbol != "")
                                            l_strScrip_exch = Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.BSE_EQ));

                                        m_eventGetNSEDetail.Invoke(l_nSymbolCode, ref l_strNSEScripId);

                                        if (l_strNSEScripId != "")
                                            l_strScrip_exch += "|" + Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSE_EQ));

                                        m_eventGetMCXSEDetail.Invoke(l_nSymbolCode, ref l_strScripMCXId);

                                        if (l_strScripMCXId != "")
                                            l_strScrip_exch += "|" + Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX));

                                        // The displayed symbol is the BSE id with the NSE id as
                                        // fallback; a code found only on MCX gets no symbol and is
                                        // left out of all three collections.
                                        if (l_strSymbol == "" && l_strNSEScripId != "")
                                        {
                                            l_strSymbol = l_strNSEScripId;
                                        }

                                        // Each collection adds only missing keys, so when two
                                        // codes resolve to the same symbol the combo lists it once
                                        // and m_objSymbolFTCodeHashTable keeps the first code,
                                        // while m_objSymbolExchangeHashTable, keyed by code, gets
                                        // one entry per distinct code.
                                        if (l_strSymbol != "")
                                        {
                                            if (!(m_objArrayList.Contains(l_strSymbol)))
                                                m_objArrayList.Add(l_strSymbol);

                                            if (!(m_objSymbolExchangeHashTable.Contains(l_nSymbolCode)))
                                                m_objSymbolExchangeHashTable.Add(l_nSymbolCode, l_strScrip_exch);

                                            if (!(m_objSymbolFTCodeHashTable.Contains(l_strSymbol)))
                                                m_objSymbolFTCodeHashTable.Add(l_strSymbol, l_nSymbolCode);
                                        }
                                    }
                                }
                            }

                            // Selecting index 0 makes the first resolved symbol current; with no
                            // symbols the combo stays empty and unselected.
                            if (m_objArrayList.Count > 0)
                            {
                                m_ComboSymbol.Items.AddRange(m_objArrayList.ToArray());
                            }
                            if (m_ComboSymbol.Items.Count > 0)
                                m_ComboSymbol.SelectedIndex = 0;

                            // This path never lists attachments, so the attachment button, footer,
                            // cancel button and progress bar are all hidden when a code list is
                            // present.
                            m_BtnAttachment.Visible = false;
                            m_PanelFooter.Visible = false;
                            m_btnCancel.Visible = false;
                            m_prgBarAttachDownload.Visible = false;

                        }
                        else
                        {
                            m_BtnAttachment.Visible = false;
                            m_PanelFooter.Visible = false;
                        }
                        // The options group is shown only when at least one symbol resolved. When
                        // the sFTCode column is absent this whole block is skipped and the group
                        // keeps its earlier visibility.
                        if (m_objArrayList.Count > 0)
                            m_GroupBoxOptions.Visible = true;
                        else
                            m_GroupBoxOptions.Visible = false;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Adds one entry per exchange flag in the order BSE, NSE, MCX-SX and selects the first.
        /// When no flag is set the list stays empty, setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException, and the catch logs it and leaves the combo empty.
        /// </summary>
        public void FillExchangesCombo()
        {
            try
            {
                m_ComboExchange.Items.Clear();

                if (m_bIsFoundInBSE)
                    m_ComboExchange.Items.Add("BSE");

                if (m_bIsFoundInNSE)
                    m_ComboExchange.Items.Add("NSE");
                if (m_bIsFoundInMCXSE)
                    m_ComboExchange.Items.Add("MCX-SX");

                m_ComboExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "FillExchangesCombo()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Builds the detail HTML for a news item, either by converting an RTF story or by wrapping
        /// plain text, sets the window title, rebuilds the symbol lookups from the comma-separated
        /// sFTCode column and lists attachments from the second table. Any exception is logged and
        /// gives -1; otherwise 0. f_strDetailNews is assigned only when the first table has a row.
        /// </summary>
        private Int16 DisplayNorviNor(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string l_strStory = "";
            string l_strHeadline = "";
            string l_strISTTime = "";
            string l_strISTDate = "";
            int l_nNoOfAttachment = 0;
            string l_strSourceCode = "";

            try
            {
                l_strStory = "";
                l_strHeadline = "";
                l_strISTTime = "";
                l_strISTDate = "";
                l_nNoOfAttachment = 0;

                // The options group starts hidden and is shown again only when at least one symbol
                // resolves below.
                m_GroupBoxOptions.Visible = false;

                if (f_DataViewFilteredNews.Tables.Count > 0)
                {
                    if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                    {
                        l_strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                        l_strStory = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();

                        //To Check Scrip
                        if (f_DataViewFilteredNews.Tables[0].Columns.Contains("sFTCode"))
                        {
                            l_strSourceCode = f_DataViewFilteredNews.Tables[0].Rows[0]["sFTCode"].ToString().Trim();


                            // Codes here are comma-separated, for example "500180,532540"; the
                            // lookups then follow the same BSE, NSE, MCX order and the same
                            // BSE-to-NSE symbol fallback as in DisplayDJNews.
                            string[] arrSourceCode = l_strSourceCode.Split(',');
                            int l_nSymbolCode = 0;
                            m_objArrayList.Clear();
                            m_objSymbolFTCodeHashTable.Clear();
                            m_ComboSymbol.Items.Clear();
                            m_objSymbolExchangeHashTable.Clear();

                            string l_strSymbol = "";

                            if (l_strSourceCode != "")
                            {
                                for (int counter = 0; counter < arrSourceCode.Length; counter++)
                                {
                                    if (arrSourceCode[counter].Trim() != "")
                                    {
                                        l_nSymbolCode = Convert.ToInt32(arrSourceCode[counter]);
                                        if ((l_nSymbolCode != 0) && (l_strSourceCode != null) && !(m_objArrayList.Contains(l_nSymbolCode)))
                                        {
                                            l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                            string l_strScrip_exch = "";
                                            string l_strNSEScripId = "";
                                            l_strSymbol = "";

                                            m_eventGetDetailFromFTCode.Invoke(l_nSymbolCode, ref  l_objLorvaDexBSEEQScripInfo);

                                            l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);

                                            if (l_strSymbol != "")
                                                l_strScrip_exch = Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.BSE_EQ));

                                            m_eventGetNSEDetail.Invoke(l_nSymbolCode, ref l_strNSEScripId);

                                            if (l_strNSEScripId != "")
                                                l_strScrip_exch += "|" + Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.NSE_EQ));

                                            string l_strScripMCXId = "";
                                            m_eventGetMCXSEDetail.Invoke(l_nSymbolCode, ref l_strScripMCXId);

                                            if (l_strScripMCXId != "")
                                                l_strScrip_exch += "|" + Convert.ToString(Convert.ToInt32(CCommonConstants.InfoFeedSegmentId.MCX));


                                            if (l_strSymbol == "" && l_strNSEScripId != "")
                                            {
                                                l_strSymbol = l_strNSEScripId;
                                            }

                                            if (l_strSymbol != "")
                                            {
                                                if (!(m_objArrayList.Contains(l_strSymbol)))
                                                    m_objArrayList.Add(l_strSymbol);

                                                if (!(m_objSymbolExchangeHashTable.Contains(l_nSymbolCode)))
                                                    m_objSymbolExchangeHashTable.Add(l_nSymbolCode, l_strScrip_exch);

                                                if (!(m_objSymbolFTCodeHashTable.Contains(l_strSymbol)))
                                                    m_objSymbolFTCodeHashTable.Add(l_strSymbol, l_nSymbolCode);

                                            }
                                        }
                                    }
                                }
                                // AddRange with an empty list adds nothing, leaving the combo
                                // empty and unselected.
                                m_ComboSymbol.Items.AddRange(m_objArrayList.ToArray());
                                if (m_ComboSymbol.Items.Count > 0)
                                    m_ComboSymbol.SelectedIndex = 0;

                                if (m_objArrayList.Count > 0)
                                    m_GroupBoxOptions.Visible = true;
                            }
                        }
                        // The count is read only when the column exists and its text is not empty;
                        // any other text that is not a whole number makes Convert.ToInt32 throw,
                        // which lands in the catch and returns -1.
                        if (f_DataViewFilteredNews.Tables[0].Columns.Contains("nNoOfAttachment") && f_DataViewFilteredNews.Tables[0].Rows[0]["nNoOfAttachment"] != null)
                        {
                            string l_strNoOfAttachments = f_DataViewFilteredNews.Tables[0].Rows[0]["nNoOfAttachment"].ToString();
                            if (l_strNoOfAttachments != string.Empty)
                                l_nNoOfAttachment = Convert.ToInt32(l_strNoOfAttachments);
                        }



                        #region Convert RTF To HTML

                        int l_nOffset;


                        // A story counts as RTF only when it begins exactly with {\rtf1.
                        // m_bContainsRTF is set here and is not cleared anywhere in this method.
                        if (l_strStory.StartsWith("{\\rtf1"))
                        {
                            m_bContainsRTF = true;
                            ZALVORIX.Converter l_objRTFToHTMLConv = new ZALVORIX.Converter();
                            ZALVORIX.mht.mhtImageCollection l_objImageCollection = new ZALVORIX.mht.mhtImageCollection();
                            ArrayList l_objArrayListImages = new ArrayList();

                            // The ZALVORIX converter turns the RTF into HTML and collects embedded
                            // images into l_objImageCollection; the mht helpers then take that
                            // HTML and image collection, and the string returned by sendMHTFile is
                            // what receives the headline and is handed back.
                            l_strStory = l_objRTFToHTMLConv.ConvertString(l_strStory, l_objArrayListImages, 0, ref l_objImageCollection);

                            ZALVORIX.mht.mht l_objMht = new ZALVORIX.mht.mht();
                            string l_strMht = l_objMht.convertWebControlToMHTString(l_strStory, l_objImageCollection);
                            l_strStory = l_objMht.sendMHTFile(l_strMht, "myFirstMht.mht");

                            //Concatinate the strings...
                            string strDiv = "<div style=\"word-wrap:break-word; width:560px;\">";
                            string strHeadline = "<div id=TickerNews; style=\"font-family: Courier New;font-size: 9pt;\" ><b>" + l_strHeadline + "</b></div>";
                            strHeadline = strDiv + strHeadline;
                            // Adding 6, the length of "<body>", places the headline right after
                            // the opening tag. The outer div opened here, with word wrap and a 560
                            // pixel width, is closed just before </body>, so it encloses the whole
                            // converted story.
                            l_nOffset = l_strStory.IndexOf(@"<body>", 0) + 6;

                            StringBuilder l_objStgBuilder = new StringBuilder();
                            l_objStgBuilder.Append(l_strStory);
                            l_objStgBuilder.Insert(l_nOffset, strHeadline);

                            l_strStory = l_objStgBuilder.ToString();

                            // The closing tag is searched in the string that already contains the
                            // inserted headline, so the offset matches the builder's current text.
                            int l_nEndOffset = l_strStory.IndexOf(@"</body>", 0); ;
                            l_objStgBuilder.Insert(l_nEndOffset, "</div>");
                            l_strStory = l_objStgBuilder.ToString();

                            f_strDetailNews = l_strStory;

                        }
                        else
                        {
                            // In plain text both code 29 and code 28 become line breaks. Each CRLF
                            // pair is collapsed in a single pass, so four CRLF in a row become two
                            // rather than one.
                            l_strStory = l_strStory.Replace(new string((Char)29, 1), "<br>");
                            l_strStory = l_strStory.Replace(new string((Char)28, 1), "<br>");
                            l_strStory = l_strStory.Replace("\r\n\r\n", "\r\n");
                            l_strStory = l_strStory.Replace("\b", "<br>");

                            //Concatinate the strings...
                            l_strHeadline = "<pre style=\"word-wrap:break-word; width:550px;font-size: 9pt \"\"><B>" + l_strHeadline + "</b>";
                            // A leading <BR> separates the bold headline from the story inside the
                            // 550 pixel <pre> block.
                            l_strStory = "<div style=\"font-family: Courier New;font-size:9pt\"><BR>" + l_strStory + "</div>";

                            l_strStory = l_strHeadline + l_strStory + "</pre>";

                            f_strDetailNews = l_strStory;
                        }

                        #endregion

                        // The title is rebuilt from m_strNewsSource and m_strNewsHeadline rather
                        // than appended, so repeated calls do not pile up times. f_strDetailNews
                        // is already set by now; a date that cannot be parsed is logged and gives
                        // -1.
                        l_strISTTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();
                        l_strISTDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                        //Adding the time offset if any...
                        DateTime l_objNewsDateTime = Convert.ToDateTime(l_strISTDate + " " + l_strISTTime);
                        l_objNewsDateTime = l_objNewsDateTime.AddSeconds((double)CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                        string l_strNewsTime = l_objNewsDateTime.ToString("dd-MMMM-yyyy HH:mm");
                        
                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                            this.Text = m_strNewsSource + " >> " + m_strNewsHeadline + " >> " + l_strNewsTime + "  IST";
                        else
                            this.Text = m_strNewsSource + " >> " + m_strNewsHeadline + " >> " + l_strNewsTime;
                    }

                    // This check also runs when the first table had no rows; the count is then
                    // still 0 and the attachment name map is cleared.
                    if (l_nNoOfAttachment != 0)
                    {

                        m_BtnAttachment.Visible = true;
                        m_prgBarAttachDownload.Visible = true;
                        // The menu is emptied before refilling, so index i below always refers to
                        // the item just added for row i.
                        m_ContextMenuAttachments.Items.Clear();
                        m_ContextMenuAttachments.Enabled = true;

                        //if folder does not exists create new folder...
                        if (!Directory.Exists(m_strAttachFolderPath))
                        {
                            // The local attachment folder is created up front because downloads
                            // are written into it by path concatenation.
                            Directory.CreateDirectory(m_strAttachFolderPath);
                        }
                        // Each row of the second table gives a display name and a server path.
                        // m_objNewsAttachmentFileList is cleared first but
                        // m_objNewsAttachmentFileHashList is not, so names from earlier items
                        // remain and a repeated name keeps its first path.
                        if (f_DataViewFilteredNews.Tables.Count > 1)
                        {
                            m_objNewsAttachmentFileList.Clear();
                            for (int i = 0; i < f_DataViewFilteredNews.Tables[1].Rows.Count; i++)
                            {
                                string l_strFileName = "";
                                string l_strFilePath = "";
                                Image l_objAttachImg = null;
                                l_strFileName = f_DataViewFilteredNews.Tables[1].Rows[i]["sAttachmentName"].ToString();
                                l_strFilePath = f_DataViewFilteredNews.Tables[1].Rows[i]["sAttachmentPath"].ToString();
                                // The extension runs from the last dot, so "report.final.pdf"
                                // gives ".pdf"; a name without a dot gives an empty string and the
                                // default icon. Upper-casing is needed because GetAttachentImage
                                // matches only upper-case cases.
                                int l_nExtIndex = l_strFileName.LastIndexOf('.');
                                string l_strExts = l_nExtIndex >= 0 ? l_strFileName.Substring(l_nExtIndex) : "";
                                GetAttachentImage(l_strExts.ToUpper(), ref l_objAttachImg);

                                // Every item shares one click handler, which tells items apart by
                                // their text and Name.
                                m_ContextMenuAttachments.Items.Add(l_strFileName, l_objAttachImg, new EventHandler(m_ContextMenuAttachments_ItemClicked));
                                //This will be used to identify which attachment file user want to download
                                m_ContextMenuAttachments.Items[i].Name = l_strFilePath;

                                if (!(m_objNewsAttachmentFileHashList.ContainsKey(l_strFileName)))
                                    m_objNewsAttachmentFileHashList.Add(l_strFileName, l_strFilePath);

                                if (!(m_objNewsAttachmentFileList.Contains(l_strFileName)))
                                {
                                    m_objNewsAttachmentFileList.Add(l_strFileName);
                                }
                            }
                        }
                    }
                    else
                        m_objNewsAttachmentFileHashList.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "DisplayNorviNor()", ex.Message, 3);
                return (short)-1;
            }

            return (short)0;
        }

        /// <summary>
        /// Handles a click on an attachment entry: builds the local target path from the item's
        /// text, refuses names that resolve outside the attachment folder, stores both paths for
        /// ProcessRoutine and sends a news-service request whose filter carries the server path.
        /// The DataSet the event fills is not used here.
        /// </summary>
        private void m_ContextMenuAttachments_ItemClicked(object sender, EventArgs e)
        {
            m_LabelStatus.Text = "";
            // sender.ToString() gives the menu item's text, the attachment name added in
            // DisplayNorviNor; it is joined to the folder by plain concatenation, so
            // m_strAttachFolderPath is expected to end with a separator.
            string l_strClientFilePath = m_strAttachFolderPath + sender.ToString();
            if (!IsInsideAttachFolder(l_strClientFilePath))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "m_ContextMenuAttachments_ItemClicked()", "Invalid attachment name: " + sender.ToString(), 3);
                return;
            }
            // Both fields are assigned only after the check passes, so a rejected name leaves the
            // previous download target in place.
            m_strTPClientFilePath = l_strClientFilePath;
            // The dropdown's owner item is the clicked item itself, so this reads back the Name
            // set to the server path.
            m_strTPServerFilePath = ((ToolStripDropDownItem)sender).DropDown.OwnerItem.Name;

            TickerPlant_Common.tagTerminalNewsRequest l_objTerminalNewsRequest = new TickerPlant_Common.tagTerminalNewsRequest();
            l_objTerminalNewsRequest.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
            l_objTerminalNewsRequest.UserKey = null;
            l_objTerminalNewsRequest.SegmentId = 0;
            l_objTerminalNewsRequest.InstrumentType = 0;
            l_objTerminalNewsRequest.MsgCode = 0;
            string l_strPriviliges = "";
            // ASCII encoding turns every non-ASCII character into '?', so the server path reaches
            // FilterCriteria unchanged only when it is plain ASCII.
            l_objTerminalNewsRequest.UserPrivileges = ASCIIEncoding.ASCII.GetBytes(l_strPriviliges);
            l_objTerminalNewsRequest.FilterCriteria = ASCIIEncoding.ASCII.GetBytes(m_strTPServerFilePath);

            // The request is sent only when a handler is attached; without one the click still
            // updates the two path fields.
            if (GetNewsserviceDataEvent != null)
            {
                DataSet l_objTempDataSet=new DataSet();
                GetNewsserviceDataEvent.Invoke(null, l_objTerminalNewsRequest, ref l_objTempDataSet);
            }
        }

        /// <summary>
        /// Returns true only when the fully resolved path lies strictly below the attachment
        /// folder, compared without regard to case; any exception during path resolution, such as
        /// from illegal characters, gives false.
        /// </summary>
        private bool IsInsideAttachFolder(string f_strFilePath)
        {
            try
            {
                // Appending "x" and taking the directory name yields the folder itself when the
                // folder path ends with a separator, so C:\Att\ gives C:\Att; the separator is
                // then put back so that C:\Attach\file does not match a base of C:\Att.
                string l_strBaseDir = Path.GetDirectoryName(Path.GetFullPath(m_strAttachFolderPath + "x"));
                l_strBaseDir = l_strBaseDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // GetFullPath resolves ".." segments, so a name like ..\other.txt lands outside
                // the base and fails the prefix test; the length test rejects the folder path
                // itself.
                string l_strFullPath = Path.GetFullPath(f_strFilePath);
                return l_strFullPath.StartsWith(l_strBaseDir, StringComparison.OrdinalIgnoreCase)
                    && l_strFullPath.Length > l_strBaseDir.Length;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Resets the download UI: re-enables the attachment menu, hides the cancel button and
        /// footer, clears the status and returns the progress bar to 0. Called from another thread
        /// it does nothing, so worker threads must marshal it to the form's thread.
        /// </summary>
        private void DownloadingCompleted()
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    m_ContextMenuAttachments.Enabled = true;
                    m_btnCancel.Visible = false;
                    m_prgBarAttachDownload.Value = 0;
                    m_LabelStatus.Text = "";
                    m_PanelFooter.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "DownloadingCompleted()", ex.Message, 3);
            }
        }

        //Delegate method for progress bar...
        private void SetProgressBarValues(int f_nMin, int f_nMax, int f_nStepSize)
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    // The values are applied only on the form's thread; from any other thread the
                    // call returns without changing the bar.
                    m_prgBarAttachDownload.Step = f_nStepSize;
                    m_prgBarAttachDownload.Minimum = f_nMin;
                    m_prgBarAttachDownload.Maximum = f_nMax;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "SetProgressBarValues()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows the progress value in the status label and moves the bar to it, clamped to Maximum
        /// because ProgressBar.Value throws when set above Maximum. The lock on the bar serialises
        /// concurrent callers; from a thread other than the form's nothing changes.
        /// </summary>
        private void MessageHandler(int nProgress)
        {
            try
            {
                lock (m_prgBarAttachDownload)
                {
                    if (!this.InvokeRequired)
                    {
                        m_LabelStatus.Text = "Downloading File: " + Convert.ToString(nProgress) + " Kb";
                        if (nProgress >= m_prgBarAttachDownload.Maximum)
                            nProgress = m_prgBarAttachDownload.Maximum;
                        m_prgBarAttachDownload.Value = nProgress;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, "MessageHandler()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Downloads the attachment at m_strTPServerFilePath into m_strTPClientFilePath over HTTP,
        /// posts progress and completion to f_objNewsForm with BeginInvoke and opens the saved
        /// file. A local file whose size equals the response ContentLength is reused without
        /// reading the body. The whole run holds LockObjNewsBuzzDetail, so concurrent calls run one
        /// after another, and CancelEvent is reset at the start and polled between reads.
        /// </summary>
        private void ProcessRoutine(Form f_objNewsForm)
        {
            HttpWebRequest l_objHttpWebRequest = null;
            Stream l_objResStream = null;
            HttpWebResponse l_objHttpResponse = null;
            FileStream l_objFileStream = null;

            try
            {
                lock (LockObjNewsBuzzDetail)
                {

                    CancelEvent.Reset();
                    string l_strNewsURL = m_strAttachmentUrl;
                    //If no download address is set then return
                    if (l_strNewsURL == "")
                    {

                        // With no URL only the completion delegate is posted here; the finally
                        // block still runs after this return and opens any file already present at
                        // the client path.
                        f_objNewsForm.BeginInvoke(m_objDelDownloadStatus);
                        return;
                    }

                    // The server path travels encrypted in the AttachmentPath query parameter.
                    // KeepAlive is off so the connection closes after this response, and default
                    // credentials are sent unless a proxy replaces them below.
                    string l_strQueryString = "AttachmentPath=" + CCommonFunctions.Encrypt(m_strTPServerFilePath);
                    l_objHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(l_strNewsURL + "?" + l_strQueryString);
                    l_objHttpWebRequest.KeepAlive = false;
                    l_objHttpWebRequest.UseDefaultCredentials = true;


                    string l_strCLPUserID = "";
                    string l_strDownloadPassword = "";
                    if (m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue != null)
                        l_strCLPUserID = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();

                    if (m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue != null)
                        l_strDownloadPassword = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();

                    if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue != null && m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                    {
                        int l_nCurPosition = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');

                        string l_strServerName = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, l_nCurPosition);
                        string l_strProxyAddress = "http://" + l_strServerName + "/";

                        try
                        {
                            WebProxy l_objWebProxy = new WebProxy(l_strProxyAddress, true);
                            l_objWebProxy.Credentials = new NetworkCredential(l_strCLPUserID, l_strDownloadPassword);
                            l_objHttpWebRequest.UseDefaultCredentials = false;
                            l_objHttpWebRequest.Proxy = l_objWebProxy;
                        }
                        catch (Exception ex)
                        {
                        }
                    }

                    // Any failure to get a response, including error statuses that GetResponse
                    // raises as WebException, shows the same message box and leaves
                    // l_objHttpResponse null, so the body handling below is skipped.
                    try
                    {
                        l_objHttpResponse = (HttpWebResponse)l_objHttpWebRequest.GetResponse();
                    }
                    catch (System.IO.FileNotFoundException ex)
                    {
                        CTopMostMessageBox.Show("File doesn't exists", "News");
                    }
                    catch (Exception ex)
                    {
                        CTopMostMessageBox.Show("File doesn't exists", "News");
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessRoutine()", ex.Message, 3);

                    }
                    if (l_objHttpResponse != null)
                    {
                        l_objResStream = l_objHttpResponse.GetResponseStream();

                        long l_lLength;
                        l_lLength = l_objHttpResponse.ContentLength;
                        long l_lClientLength = 0;


                        // If a local file of exactly ContentLength bytes exists, nothing is read
                        // and that file is reopened. An unknown length of -1 never equals an
                        // existing size, so such responses are always fetched again.
                        if (File.Exists(m_strTPClientFilePath))
                        {
                            FileInfo l_objFileInfo = new FileInfo(m_strTPClientFilePath);
                            l_lClientLength = l_objFileInfo.Length;
                        }

                        if (l_lLength != l_lClientLength)
                        {
                            if (File.Exists(m_strTPClientFilePath))
                            {
                                File.Delete(m_strTPClientFilePath);
                            }
                            l_objFileStream = new FileStream(m_strTPClientFilePath, FileMode.Create, FileAccess.Write, FileShare.None);

                            // With a known length the whole body is gathered in memory and written
                            // once at the end; with an unknown length of -1 this buffer is empty
                            // and each chunk goes straight to the file instead.
                            byte[] l_objInByteRes = new byte[l_lLength < 0 ? 0 : l_lLength];

                            // Chunks are 1024 bytes for bodies over 1024 bytes and 2 bytes
                            // otherwise, unknown lengths included. The progress maximum is chunks
                            // plus one: 5000 bytes gives 5000/1024 = 4, maximum 5; 500 bytes gives
                            // 250, maximum 251. A full 1024-byte read then adds 1 to the progress
                            // value.
                            int l_nStepSize = 2;
                            if (l_lLength > 1024)
                                l_nStepSize = 1024;
                            int l_nByteReads;
                            l_nByteReads = (int)(l_lLength / l_nStepSize);
                            float l_fProgressBarValue = 0;
                            f_objNewsForm.BeginInvoke(m_objDelProgressBarStatus, (int)l_fProgressBarValue, l_nByteReads + 1, l_nStepSize);
                            int l_nBytesSize = 0;
                            byte[] l_objDownByte = new byte[l_nStepSize];

                            // A zero-length body never enters the loop: progress is posted at its
                            // maximum and an empty file is left at the client path.
                            if (l_lLength != 0)
                            {
                                l_nBytesSize = l_objDownByte.Length;
                            }
                            if (l_lLength == 0)
                            {
                                f_objNewsForm.BeginInvoke(m_objTheDelegate, m_prgBarAttachDownload.Maximum);
                            }

                            int l_nHelloTemp = 0;

                            // Each read asks for at most l_nBytesSize bytes, the count of the
                            // previous read, and the loop ends when Read returns 0 at end of
                            // stream. l_nHelloTemp is the running offset into l_objInByteRes.
                            while (l_nBytesSize > 0)
                            {
                                // Cancellation is checked without waiting before each read. On
                                // cancel the partial file is deleted, completion is posted and the
                                // request aborted; the finally block then closes the same objects
                                // again, finds no file to open and posts completion once more.
                                if (CancelEvent.WaitOne(0, false))
                                {
                                    l_objFileStream.Close();

                                    //Delete The file which is created earlier(canceled file)
                                    if (File.Exists(m_strTPClientFilePath))
                                    {
                                        File.Delete(m_strTPClientFilePath);
                                    }
                                    f_objNewsForm.BeginInvoke(m_objDelDownloadStatus);

                                    //If downloading attachment is cancelled
                                    if (l_objHttpWebRequest != null)
                                    {
                                        l_objHttpWebRequest.Abort();
                                    }
                                    if (l_objResStream != null)
                                    {
                                        l_objResStream.Close();
                                    }
                                    if (l_objHttpResponse != null)
                                    {
                                        l_objHttpResponse.Close();
                                    }
                                    if (l_objFileStream != null)
                                    {
                                        l_objFileStream.Close();
                                    }
                                    return;
                                }
                                l_nBytesSize = l_objResStream.Read(l_objDownByte, 0, l_nBytesSize);
                                l_fProgressBarValue = l_fProgressBarValue + ((float)l_nBytesSize / l_nStepSize);

                                f_objNewsForm.BeginInvoke(m_objTheDelegate, (int)l_fProgressBarValue);
                                if (l_lLength < 0)
                                    l_objFileStream.Write(l_objDownByte, 0, l_nBytesSize);
                                else
                                    Buffer.BlockCopy(l_objDownByte, 0, l_objInByteRes, l_nHelloTemp, l_nBytesSize);
                                l_nHelloTemp = l_nHelloTemp + l_nBytesSize;
                            }

                            // The gathered buffer is written in one call; for an unknown length it
                            // is empty, since the chunks were written inside the loop.
                            if (l_lLength != 0)
                                l_objFileStream.Write(l_objInByteRes, 0, l_objInByteRes.Length);
                            l_objFileStream.Close();
                        }
                    }

                    // Progress is set to full whenever a file exists at the client path, whether
                    // it was just downloaded or reused.
                    if (File.Exists(m_strTPClientFilePath))
                    {
                        f_objNewsForm.BeginInvoke(m_objTheDelegate, m_prgBarAttachDownload.Maximum);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessRoutine()", ex.Message, 3);
                // When the file stream had been opened, the partial file is closed and deleted; an
                // exception before that point leaves any existing file untouched.
                if (l_objFileStream != null)
                {
                    l_objFileStream.Close();
                    if (File.Exists(m_strTPClientFilePath))
                    {
                        File.Delete(m_strTPClientFilePath);
                    }
                }
            }
            finally
            {
                // The finally block runs on every path, the early returns included: it releases
                // request, stream, response and file, opens any file present at the client path
                // with its associated program and posts the completion delegate.
                if (l_objHttpWebRequest != null)
                {
                    l_objHttpWebRequest.Abort();
                }
                if (l_objResStream != null)
                {
                    l_objResStream.Close();
                }
                if (l_objHttpResponse != null)
                {
                    l_objHttpResponse.Close();
                }
                if (l_objFileStream != null)
                {
                    l_objFileStream.Close();
                }
                if (File.Exists(m_strTPClientFilePath))
                {
                    System.Diagnostics.Process.Start(m_strTPClientFilePath);
                }
                f_objNewsForm.BeginInvoke(m_objDelDownloadStatus);
            }
        }


        /// <summary>
        /// A synchronous download variant that runs on the calling thread, changes controls
        /// directly, uses m_strTPServerFilePath itself as the address and writes each chunk
        /// straight to the file.
        /// </summary>
        private void ProcessRoutine_bkUp()
        {
            try
            {
                //Code changed to handle Thread
                m_prgBarAttachDownload.Visible = true;
                m_ContextMenuAttachments.Enabled = false;
                CancelEvent.Reset();

                // The server path is requested as given, with no query string, credentials or
                // proxy settings.
                WebRequest l_objReqHTTP = WebRequest.Create(m_strTPServerFilePath);
                Stream l_objResStream;
                WebResponse l_objWebResponse = null;
                try
                {
                    l_objWebResponse = l_objReqHTTP.GetResponse();
                }
                catch (System.IO.FileNotFoundException ex)
                {
                    CTopMostMessageBox.Show("File doesn't exists", "News");
                }
                catch (Exception ex)
                {
                    CTopMostMessageBox.Show("File doesn't exists", "News");
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL, " ProcessRoutine()", ex.Message, 3);

                }
                if (l_objWebResponse != null)
                {
                    l_objResStream = l_objWebResponse.GetResponseStream();

                    FileStream l_objFileStream = new FileStream(m_strTPClientFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                    long l_lServerLength = l_objFileStream.Length;
                    long l_lLength;
                    l_lLength = l_objWebResponse.ContentLength;
                    long l_lClientLength = 0;


                    if (File.Exists(m_strTPClientFilePath))
                    {
                        FileInfo l_objFileInfo = new FileInfo(m_strTPClientFilePath);
                        l_lClientLength = l_objFileInfo.Length;
                    }

                    if (l_lLength != l_lClientLength)
                    {
                        // Chunk size and progress maximum follow the same rule as ProcessRoutine:
                        // 1024 bytes above 1024, else 2, with a maximum of chunks plus one.
                        int nStepSize = 2;
                        if (l_lLength > 1024)
                            nStepSize = 1024;

                        int nByteReads = (int)(l_lLength / nStepSize);
                        m_prgBarAttachDownload.Step = nStepSize;
                        int nBytesRead = 0;
                        m_prgBarAttachDownload.Minimum = nBytesRead;
                        m_prgBarAttachDownload.Maximum = nByteReads + 1; ;

                        int l_nReadSize = 0;
                        byte[] l_byBData = new byte[nStepSize];

                        // The first chunk is read before the loop. Each pass reports the number of
                        // chunks written so far through Invoke, which blocks until the form's
                        // thread has run the delegate, and then writes and reads the next chunk.
                        l_nReadSize = l_objResStream.Read(l_byBData, 0, l_byBData.Length);

                        if (l_lLength == 0)
                        {
                            m_prgBarAttachDownload.Value = m_prgBarAttachDownload.Maximum;
                        }
                        while (l_nReadSize > 0)
                        {
                            // On cancel the partial file is deleted, the bar reset and the label
                            // set to "Cancelled!"; the early return skips hiding the progress bar
                            // at the end.
                            if (CancelEvent.WaitOne(0, false))
                            {
                                l_objFileStream.Close();

                                //Delete The file which is created earlier(canceled file)
                                if (File.Exists(m_strTPClientFilePath))
                                {
                                    File.Delete(m_strTPClientFilePath);
                                }
                                m_prgBarAttachDownload.Value = 0;
                                m_LabelStatus.Text = "Cancelled!" ;
                                return;
                            }

                            Object[] l_objParams ={ nBytesRead };
                            Invoke(m_objTheDelegate, l_objParams);
                            nBytesRead = nBytesRead + 1;

                            l_objFileStream.Write(l_byBData, 0, l_nReadSize);
                            l_nReadSize = l_objResStream.Read(l_byBData, 0, l_byBData.Length);
                        }
                        l_objFileStream.Close();
                    }

                    if (File.Exists(m_strTPClientFilePath))
                    {
                        m_btnCancel.Visible = true;
                        m_prgBarAttachDownload.Minimum = 0;
                        m_prgBarAttachDownload.Maximum = 1;
                        m_prgBarAttachDownload.Value = m_prgBarAttachDownload.Maximum;
                    }
                }

                m_ContextMenuAttachments.Enabled = true;
                m_btnCancel.Visible = false;

                // The downloaded or already present file is opened with its associated program and
                // the status is cleared.
                if (File.Exists(m_strTPClientFilePath))
                {
                    System.Diagnostics.Process.Start(m_strTPClientFilePath);
                    m_prgBarAttachDownload.Value = 0;
                    m_LabelStatus.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Any error resets the download controls with no log entry and no message.
                m_prgBarAttachDownload.Value = 0;
                m_ContextMenuAttachments.Enabled = true;
                m_btnCancel.Visible = false;
                m_LabelStatus.Text = "";
            }
            // The bar is hidden after both success and a caught error, but not after a cancel.
            m_prgBarAttachDownload.Visible = false;
        }

        /// <summary>
        /// Maps an upper-case extension with its leading dot to an icon from the project resources,
        /// so ".XLSX" and ".CSV" both give the Excel icon. Anything unlisted, lower-case text or an
        /// empty extension falls to the default attach_Y image, so f_objAttachmentImg is assigned
        /// on every call.
        /// </summary>
        private void GetAttachentImage(string f_strAttachmentExt, ref Image f_objAttachmentImg)
        {
            switch (f_strAttachmentExt)
            {
                case ".TXT":                
                    f_objAttachmentImg = Properties.Resources.text;
                    break;
                case ".XLS":
                case ".CSV":
                case ".XLSX":
                    f_objAttachmentImg = Properties.Resources.excel;
                    break;
                case ".DOC":
                case ".DOCX":                    
                    f_objAttachmentImg = Properties.Resources.word;
                    break;
                case ".PDF":                    
                    f_objAttachmentImg = Properties.Resources.pdf;
                    break;
                case ".JPG":                                
                case ".GIF":
                case ".BMP":
                case ".JPEG":
                    f_objAttachmentImg = Properties.Resources.image;
                    break;
                case ".HTM":                    
                case ".HTML":
                case ".XHTML":
                    f_objAttachmentImg = Properties.Resources.html;
                    break;
                case ".PPT":                
                case ".PPS":
                    f_objAttachmentImg = Properties.Resources.powerpoint;
                    break;
                case ".MP3":
                case ".MP4":
                case ".3GP":
                case ".MPEG":
                case ".AVI":
                case ".WMV":
                case ".RM":
                    f_objAttachmentImg = Properties.Resources.MediaFile;
                    break;
                default:
                    f_objAttachmentImg = Properties.Resources.attach_Y;
                    break;
            }

        }     
    }
}
