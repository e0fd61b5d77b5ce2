/*
 * Shows one announcement from a DataSet. The load handler fills the title, a one-line header and
 * an HTML body in the embedded browser, and builds an attachment menu from a second table.
 * Choosing an attachment builds a request structure and hands it to any subscriber of
 * GetWebServiceAttachmentEvent. ProcessRoutine is a separate download path: it fetches a file over
 * HTTP, optionally through a configured proxy, saves and opens it, then queues
 * DownloadingCompleted on the form's thread to reset the busy flags. A static lock makes these
 * downloads run one at a time across all instances of the form, and printing draws a heading, logo
 * and footer before asking the browser to print its own document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Data;
using TickerPlant_Global;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using FennoRel;
using TickerPlant_UI;

namespace SelveLor
{
    public partial class CFrmBSEAnnouncementsOnlineDetails : frmUIBase
    {
        #region Delegate
        /// <summary>
        /// Signature of DownloadingCompleted, so ProcessRoutine can queue it on the form's thread
        /// with BeginInvoke.
        /// </summary>
        private delegate void DelegateDownloadCompleted();
        #endregion

        #region Delegate
        /// <summary>
        /// Handler shape for attachment requests: the form passes itself, the filled request
        /// structure and a DataSet by reference that the handler may fill or replace.
        /// </summary>
        public delegate void GetWebServiceAttachment(Object f_objWindow, tagInfoFeedRequestStructure f_stWebRequestStructure, ref DataSet f_objDataSet);
        #endregion

        #region public event declaration
        /// <summary>
        /// Raised from m_ContextMenuAttachments_ItemClicked only when a subscriber exists; with
        /// none, choosing an attachment does nothing further.
        /// </summary>
        public event GetWebServiceAttachment GetWebServiceAttachmentEvent;
        #endregion

        #region Constant
        /// <summary>
        /// PrintPage loads the logo as a manifest resource named assembly name + "." + this value,
        /// so the image must be embedded under exactly that name or no stream comes back.
        /// </summary>
        private const String INFOFEED_MARKETVIEW_LOGO_FILE_NAME = "Market_View.gif";
        #endregion

        #region Class level variable
        /// <summary>
        /// Proxy address and credentials from the caller; ProcessRoutine reads the address as
        /// host:port and keeps only the host part.
        /// </summary>
        tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;

        /// <summary>
        /// Shared worker obtained in the constructor from SingleTonThread.GetObjSingleTonThread.
        /// </summary>
        SingleTonThread m_objSingleTonThread;
        /// <summary>
        /// ProcessRoutine wrapped as a ThreadCallback, assigned in the constructor.
        /// </summary>
        ThreadCallback m_objThreadCallback;
        /// <summary>
        /// Null until Load assigns DownloadingCompleted; ProcessRoutine queues it with BeginInvoke,
        /// so it relies on Load having run first.
        /// </summary>
        DelegateDownloadCompleted m_objDelDownloadStatus;

        /// <summary>
        /// Server-side path of the chosen attachment, built by the menu click handler as
        /// AttachmentPath + "\\" + item text; ProcessRoutine encrypts it into the query string.
        /// </summary>
        string m_strTPServerFilePath = "";
        /// <summary>
        /// Local file the download is written to and opened from; its current length decides
        /// whether ProcessRoutine fetches it again.
        /// </summary>
        string m_strTPClientFilePath = "";
        /// <summary>
        /// Per-user attachment folder under the startup path, created by Load when the announcement
        /// has attachments.
        /// </summary>
        string m_strAttachFolderPath = "";
        /// <summary>
        /// Base download URL from the "DownloadAttachments" app setting; while it stays empty
        /// ProcessRoutine sends no request.
        /// </summary>
        string m_strAttachmentUrl = "";

        /// <summary>
        /// Request built by the attachment click handler; each click replaces it with a new
        /// instance.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Boxing LockData once yields a single static object, so the lock in ProcessRoutine is
        /// shared by every instance of this form and serialises their downloads.
        /// </summary>
        private static int LockData = 1;
        private static object LockObjBSEAnnouncements = LockData as object;
        /// <summary>
        /// Per-instance marker set inside the lock and cleared at the end of ProcessRoutine;
        /// finding it already true on entry only writes a log entry, and the call still waits on
        /// the lock.
        /// </summary>
        private bool FlagConCurrency = false;

        /// <summary>
        /// True while this form's download runs; FormClosed checks it before clearing the shared
        /// download flag.
        /// </summary>
        bool m_bIsDownloadRunning = false;

        /// <summary>
        /// Row 0 of table 0 holds the announcement; table 1, when present, lists its attachments.
        /// </summary>
        public DataSet m_objBSEAnnouncementsDataSet = new DataSet();

        public String m_strCurrentFormName = "";
        int m_nCheckPrint;

        /// <summary>
        /// Load picks the shorter title when this is 1 and the online title for any other value.
        /// </summary>
        short m_nIsFiltered;

        /// <summary>
        /// HTML fragments Load uses to give the body a black background and white 8.25pt Tahoma
        /// text.
        /// </summary>
        private String INFOFEED_BGCOLOR_HTML_TAG = "<body bgcolor=Black>";
        private String INFOFEED_FORECOLOR_HTML_TAG = "style=color:White";
        private String INFOFEED_FORECOLOR_FONT_HTML_TAG = "style='font-size:8.25pt;font-family:Tahoma;color:White'";
        private String INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG = "<span style='font-size:8.25pt;font-family:Tahoma;color:White'>";
        private String INFOFEED_SPAN_END_HTML_TAG = "</span>";
        #endregion

        /// <summary>
        /// Stored in the form's Tag during Load.
        /// </summary>
        private const String INFOFEED_WINDOW_TITLE = "BSE Announcement Detail ";

        #region cosntructor
        /// <summary>
        /// Only stores its arguments; the DataSet is held by reference and read during Load, so
        /// changes made to it before the form loads are what gets shown.
        /// </summary>
        public CFrmBSEAnnouncementsOnlineDetails(DataSet f_objBSEAnnouncementsDataSet,Int16 f_nIsFiltered,tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure)
        {
            InitializeComponent();

            // Replaces the designer's client size with m_nWidth by m_nHeight; it must follow
            // InitializeComponent, which sets ClientSize itself.
            base.Size = new Size(m_nWidth, m_nHeight);

            m_nIsFiltered = f_nIsFiltered;

            m_objBSEAnnouncementsDataSet = f_objBSEAnnouncementsDataSet;
            m_objThreadCallback = this.ProcessRoutine;
            // Reuses the shared worker instance instead of creating a thread per form.
            m_objSingleTonThread = SingleTonThread.GetObjSingleTonThread();

            m_stProxyRegistryValuesStructure = f_stProxyRegistryValuesStructure;
        }
        #endregion

        #region Support Function
        /// <summary>
        /// This function check a given extension with all supported extensions and decide which icon should be displayed to user
        /// </summary>
        /// <param name="f_strAttachmentExt"></param>
        /// <param name="f_objAttachmentImg"></param>        
        private void GetAttachentImage(String f_strAttachmentExt, ref Image f_objAttachmentImg)
        {
            try
            {
                // Callers pass the extension upper-cased and with its dot, e.g. ".PDF"; a
                // lower-case or dotless value falls to the default icon. ".XLSX" and ".CSV" both
                // give the spreadsheet icon, ".RAR" the default one.
                switch (f_strAttachmentExt)
                {
                    case ".TXT": f_objAttachmentImg = Properties.Resources.text; break;
                    case ".XLS":
                    case ".CSV":
                    case ".XLSX": f_objAttachmentImg = Properties.Resources.excel; break;
                    case ".DOC":
                    case ".DOCX": f_objAttachmentImg = Properties.Resources.word; break;
                    case ".PDF": f_objAttachmentImg = Properties.Resources.pdf; break;
                    case ".JPG":
                    case ".GIF":
                    case ".BMP":
                    case ".JPEG": f_objAttachmentImg = Properties.Resources.image; break;
                    case ".HTM":
                    case ".HTML":
                    case ".XHTML": f_objAttachmentImg = Properties.Resources.html; break;
                    case ".PPT":
                    case ".PPS": f_objAttachmentImg = Properties.Resources.powerpoint; break;
                    case ".MP3":
                    case ".MP4":
                    case ".3GP":
                    case ".MPEG":
                    case ".AVI":
                    case ".WMV":
                    case ".RM": f_objAttachmentImg = Properties.Resources.MediaFile; break;
                    case ".ZIP": f_objAttachmentImg = Properties.Resources.ZIP; break;
                    default: f_objAttachmentImg = Properties.Resources.attach_Y; break;
                }
            }
            catch (Exception l_objException)
            {
                // On failure f_objAttachmentImg keeps the value it came in with, which is null
                // when called from Load.
                CErrorLog.WriteLog(m_strCurrentFormName, "GetAttachentImage()", l_objException.Message, (Int16)tagErrorLevel.FATAL);
            }
        }

        /// <summary>
        /// This function send the reuest to the Proxy and get the file form server to the specified folder
        /// </summary>
        /// <param name="f_objForm">form</param>
        /// <param name="f_obj">object Array</param>
        private void ProcessRoutine(Form f_objForm, Object[] f_obj)
        {
            // Everything opened below is released in the finally block, which also queues
            // DownloadingCompleted, so the form's busy state is reset whether the download
            // succeeds, fails or throws.
            HttpWebRequest l_objHttpWebRequest = null;
            Stream l_objResponseStream = null;
            HttpWebResponse l_objHttpWebResponse = null;
            FileStream l_objFileStream = null;

            if (FlagConCurrency == true)
            {
                CErrorLog.WriteLog(m_strCurrentFormName, " ProcessRoutine()", "Concurrency case occures", (Int16)tagErrorLevel.FATAL);
            }

            try
            {
                // Waits for a download in any other instance of this form to finish; the paths and
                // proxy settings are read only once the lock is held.
                lock (LockObjBSEAnnouncements)
                {
                    FlagConCurrency = true;
                    // The request URL has the form base URL + "?BSEAnnouncementsPath=" + the
                    // encrypted server path.
                    String l_strServerFileParameter = "BSEAnnouncementsPath=" + CCommonFunctions.Encrypt(m_strTPServerFilePath);
                    
                    String l_strTPServerDownloadServerUrl = m_strAttachmentUrl;                    
                    
                    // With no URL configured, the completion callback is queued here and, because
                    // return passes through finally, queued a second time there;
                    // DownloadingCompleted only resets flags, so the second run changes nothing.
                    if (l_strTPServerDownloadServerUrl == "")
                    {
                        f_objForm.BeginInvoke(m_objDelDownloadStatus);
                        return;
                    }
                    
                    l_objHttpWebRequest = (HttpWebRequest)WebRequest.Create(l_strTPServerDownloadServerUrl + "?" + l_strServerFileParameter);
                    // KeepAlive false closes the connection after this single response; default
                    // credentials stay in use unless a proxy is set up below.
                    l_objHttpWebRequest.KeepAlive = false;
                    l_objHttpWebRequest.UseDefaultCredentials = true;
                    string l_strProxyUserId = "";
                    string l_strProxyPassword = "";

                    // A missing user id or password stays an empty string, so NetworkCredential
                    // never receives null.
                    if (m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue != null)
                    {
                        l_strProxyUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                    }

                    if (m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue != null)
                    {
                        l_strProxyPassword = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();
                    }

                    if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue != null)
                    {
                        if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                        {


                            Int32 l_nColonIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                            String l_strIpOfProxy = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, l_nColonIndex);
                            String l_strProxyUrl = "http://" + l_strIpOfProxy + "/";

                            try
                            {
                                // The second argument bypasses the proxy for local addresses; if
                                // building the proxy throws, the request keeps its default
                                // credentials and proxy settings.
                                WebProxy l_objWebProxy = new WebProxy(l_strProxyUrl, true);
                                l_objWebProxy.Credentials = new System.Net.NetworkCredential(l_strProxyUserId, l_strProxyPassword);
                                l_objHttpWebRequest.UseDefaultCredentials = false;
                                l_objHttpWebRequest.Proxy = l_objWebProxy;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    try
                    {
                        // Only FileNotFoundException is handled here, showing a message and
                        // clearing both busy flags; GetResponse reports HTTP error statuses as
                        // WebException, which reaches the outer catch instead.
                        l_objHttpWebResponse = (HttpWebResponse)l_objHttpWebRequest.GetResponse();
                    }
                    catch (System.IO.FileNotFoundException l_objException)
                    {
                        m_bIsDownloadRunning = false;
                        m_bIsBSEAnnouncementsDownloadRunning = false;
                        CTopMostMessageBox.Show("File Doesn't Exist");
                        CErrorLog.WriteLog(m_strCurrentFormName, " ProcessRoutine()", l_objException.Message, (Int16)tagErrorLevel.FATAL);
                    }


                    // After the handled exception the response is still null, so nothing is
                    // written or opened.
                    if (l_objHttpWebResponse != null)
                    {
                        l_objResponseStream = l_objHttpWebResponse.GetResponseStream();
                        
                        // ContentLength is -1 when the server sends no length; that never equals a
                        // file length, so such a file is always fetched again.
                        Int64 l_nTotalBytes = l_objHttpWebResponse.ContentLength;

                        Int64 l_nFileLenght = 0;

                        // Check if the file exist and get the file length
                        if (System.IO.File.Exists(m_strTPClientFilePath))
                        {
                            System.IO.FileInfo l_objFileInfo = new System.IO.FileInfo(m_strTPClientFilePath);
                            l_nFileLenght = l_objFileInfo.Length;
                        }

                        // Checking the file availability by cheking the file length .

                        if (l_nTotalBytes != l_nFileLenght)
                        {
                            // if the file is already there with the sam filename we will delete and copy again                            
                            if (System.IO.File.Exists(m_strTPClientFilePath))
                            {
                                System.IO.File.Delete(m_strTPClientFilePath);
                            }

                            // Reached only when lengths differ; equal lengths, e.g. a 2500-byte
                            // local file and ContentLength 2500, skip the transfer and just open
                            // the existing file. FileMode.Create starts the file empty.
                            l_objFileStream = new FileStream(m_strTPClientFilePath, FileMode.Create, FileAccess.Write, FileShare.None);

                            // copy the file content into the file in chunks                            

                            Int32 l_nBytesRead = 0;
                            byte[] l_Buffer = new byte[1024];

                            Int64 l_nOffset = 0;

                            // With ContentLength 0 the file is created empty and the loop is
                            // skipped.
                            if (l_nTotalBytes != 0)
                            {
                                while (true)
                                {
                                    // Trace: ContentLength 2500 asks for 1024, 1024 and 452 bytes,
                                    // then l_nRemaining is 0 and the loop stops; with
                                    // ContentLength -1 the limit check is skipped and reading
                                    // continues in 1024-byte chunks until Read returns 0.
                                    Int32 l_nToRead = l_Buffer.Length;
                                    if (l_nTotalBytes > 0)
                                    {
                                        Int64 l_nRemaining = l_nTotalBytes - l_nOffset;
                                        if (l_nRemaining <= 0)
                                        {
                                            break;
                                        }
                                        if (l_nRemaining < l_nToRead)
                                        {
                                            l_nToRead = (Int32)l_nRemaining;
                                        }
                                    }

                                    l_nBytesRead = l_objResponseStream.Read(l_Buffer, 0, l_nToRead);
                                    // A read of 0 ends the loop early; whatever was received so
                                    // far stays in the file.
                                    if (l_nBytesRead <= 0)
                                    {
                                        break;
                                    }

                                    l_objFileStream.Write(l_Buffer, 0, l_nBytesRead);

                                    l_nOffset += l_nBytesRead;
                                }
                            }

                        }
                        if (System.IO.File.Exists(m_strTPClientFilePath))
                        {
                            // Opens the file with the shell's associated program, whether it was
                            // just downloaded or already present.
                            System.Diagnostics.Process.Start(m_strTPClientFilePath);
                        }
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strCurrentFormName, " ProcessRoutine()", l_objException.Message, (Int16)tagErrorLevel.FATAL);
            }
            finally
            {
                // Request, response stream, response and file are released in that order before
                // the completion callback is queued.
                if (l_objHttpWebRequest != null)
                {
                    l_objHttpWebRequest.Abort();
                }

                if (l_objResponseStream != null)
                {
                    l_objResponseStream.Close();
                }

                if (l_objHttpWebResponse != null)
                {
                    l_objHttpWebResponse.Close();
                }

                if (l_objFileStream != null)
                {
                    l_objFileStream.Close();
                }
                f_objForm.BeginInvoke(m_objDelDownloadStatus);

                // Cleared after the callback is queued, inside finally but outside the lock.
                FlagConCurrency = false;
            }
        }




        /// <summary>
        /// A Callback function to restor all user interface feature
        /// So that user can perform download operation
        /// </summary>
        private void DownloadingCompleted()
        {
            // Meant to run through BeginInvoke on the form's thread; called from another thread,
            // InvokeRequired is true and it does nothing. It clears this form's flag and the
            // shared flag, re-enables the menu and hides the loading image.
            try
            {
                if (InvokeRequired == false)
                {
                    m_bIsDownloadRunning = false;
                    m_ContextMenuAttachments.Enabled = true;
                    m_PictureBoxLoading.Visible = false;
                    m_bIsBSEAnnouncementsDownloadRunning = false;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strCurrentFormName, "DownloadingCompleted()", l_objException.Message, (Int16)tagErrorLevel.FATAL);
            }
        }


        #endregion

        #region User Interface Event
        /// <summary>
        /// Builds a request for one attachment and raises GetWebServiceAttachmentEvent; it does not
        /// start ProcessRoutine itself.
        /// </summary>
        private void m_ContextMenuAttachments_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                // The clicked item's DropDown has the item itself as OwnerItem, whose Name Load
                // set to AttachmentPath, and ToString gives its text, the attachment name; Name
                // "ann\\x" and text "report.pdf" give "ann\\x\\report.pdf".
                m_strTPServerFilePath = ((ToolStripDropDownItem)sender).DropDown.OwnerItem.Name+"\\" + sender.ToString();
                // Collect the Exchange Details;
                Object f_objBSEAnnouncementsWindow = this;
                String l_strSegment = "BSE";
                int l_nSegmentId=0;

                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegment);

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null in this request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.GET_CORPORATE_ANNOUNCEMENTS_ATTACHMENT);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = 4;
                String l_strFilterCriteria = m_strTPServerFilePath;
                // ASCII encoding turns any non-ASCII character in the path into '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                DataSet l_objDataSet = new DataSet();
                #region Make Request To Proxy for getting Attachments List
                if (GetWebServiceAttachmentEvent != null)
                {
                    // The DataSet goes by reference so the handler can hand back a result.
                    GetWebServiceAttachmentEvent(f_objBSEAnnouncementsWindow, m_stRequestStructure, ref l_objDataSet);
                }
                #endregion
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strCurrentFormName, "m_ContextMenuAttachments_ItemClicked()", l_objException.Message, (Int16)tagErrorLevel.FATAL);
            }
        }

        /// <summary>
        /// Only a left click opens the attachment menu, placed at the click point relative to the
        /// button; while Load has disabled the menu it still appears, but its items cannot be
        /// chosen.
        /// </summary>
        private void m_BtnAttachment_MouseClick(object sender, MouseEventArgs e)
        {
            
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    Point l_objPoint = new Point(e.X, e.Y);
                    m_ContextMenuAttachments.Visible = true;
                    m_ContextMenuAttachments.Show(m_BtnAttachment, l_objPoint);
                }
                
            
        
        }


        #region Form Load Event
        /// <summary>
        /// The completion delegate and print handlers are wired before the DataSet is read, so a
        /// failure reading it, logged by the catch, still leaves them in place; the attachment
        /// button stays hidden unless row 0 reports attachments.
        /// </summary>
        private void FrmBSEAnnouncementsOnlineDetails_Load(object sender, EventArgs e)
        {
            #region Begin
            try
            {
                if (m_nIsFiltered == 1)
                {
                    m_strCurrentFormName = "BSE Announcements ";
                }
                else
                {
                    m_strCurrentFormName = "BSE Announcements Online ";
                }
                this.Text = m_strCurrentFormName;
                int l_nNoOfAttachments = 0;
                // Assign the event to download the status of Infofeed Story;
                m_objDelDownloadStatus = DownloadingCompleted;

                // Make visible false for attachment button and then if there are attchment then it will become visible true
                m_BtnAttachment.Visible = false;

                m_strAttachFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\BSEAnnouncementsAttachments\\";

                #region Get the Http url from the App config
                NameValueCollection l_objMarketViewAppSettings = ConfigurationSettings.AppSettings;
                // If the setting is absent, m_strAttachmentUrl stays empty and ProcessRoutine
                // sends no request.
                if (l_objMarketViewAppSettings["DownloadAttachments"] != null)
                {
                    m_strAttachmentUrl = CCommonFunctions.ConfigurationSettings("DownloadAttachments");
                }
                #endregion
                this.Tag = INFOFEED_WINDOW_TITLE;
                string l_strDetails = "";
                string l_strData = "";

                #region create event with print document
                m_PrintDocument.BeginPrint += new PrintEventHandler(m_PrintDocument_BeginPrint);
                m_PrintDocument.PrintPage += new PrintPageEventHandler(m_PrintDocument_PrintPage);
                #endregion

                if (m_objBSEAnnouncementsDataSet != null)
                {
                    if (m_objBSEAnnouncementsDataSet.Tables.Count != 0)
                    {
                        if (m_objBSEAnnouncementsDataSet.Tables[0].Rows.Count != 0)
                        {
                            // Title becomes form name + " : " + sSymbol + "   LUT : " + dtDateTime
                            // + " IST".
                            this.Text = this.Text + " : " + m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["sSymbol"].ToString() + "   LUT : " + m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["dtDateTime"].ToString() +" IST";
                            l_strDetails = m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["sSymbol"].ToString() + " : " + m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["sCaption"].ToString();

                            // Body text comes from sDetails when that column exists, else from
                            // sStoryData; either must hold a byte array, which
                            // RemoveTrailingNullChar turns into text.
                            if (m_objBSEAnnouncementsDataSet.Tables[0].Columns.Contains("sDetails"))
                                l_strData = CCommonFunctions.RemoveTrailingNullChar((Byte[])m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["sDetails"]);
                            else
                                l_strData = CCommonFunctions.RemoveTrailingNullChar((Byte[])m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["sStoryData"]);
                            
                            // With no rows in table 0 the count stays 0 and the attachment button
                            // stays hidden.
                            l_nNoOfAttachments = Convert.ToInt32(m_objBSEAnnouncementsDataSet.Tables[0].Rows[0]["nNoOfAttachments"].ToString());
                        }

                        #region Load Attachments on Attachment Button
                        if (l_nNoOfAttachments != 0)
                        {
                            m_BtnAttachment.Visible = true;

                            m_ContextMenuAttachments.Items.Clear();

                            if (Directory.Exists(m_strAttachFolderPath) == false)
                            {
                                Directory.CreateDirectory(m_strAttachFolderPath);
                            }

                            // Attachment rows come from table 1; a count above 0 without table 1
                            // shows the button over an empty menu.
                            if (m_objBSEAnnouncementsDataSet.Tables.Count > 1)
                            {
                                if (m_objBSEAnnouncementsDataSet.Tables[1].Rows.Count > 0)
                                {
                                    for (int i = 0; i < m_objBSEAnnouncementsDataSet.Tables[1].Rows.Count; i++)
                                    {
                                        String l_strAttachment = "";
                                        String l_strLocation = "";
                                        Image l_objImage = null;

                                        l_strAttachment = m_objBSEAnnouncementsDataSet.Tables[1].Rows[i]["AttachmentName"].ToString();
                                        l_strLocation = m_objBSEAnnouncementsDataSet.Tables[1].Rows[i]["AttachmentPath"].ToString();

                                        // Blank names are skipped. "Q1.Results.pdf" gives ".pdf",
                                        // upper-cased to ".PDF" for the icon; "README" has no dot,
                                        // gives "" and the default icon.
                                        if (l_strAttachment.Trim() != "")
                                        {
                                            Int32 l_nDotIndex = l_strAttachment.LastIndexOf('.');
                                            String l_strAttachmentExt = l_nDotIndex >= 0 ? l_strAttachment.Substring(l_nDotIndex) : "";

                                            GetAttachentImage(l_strAttachmentExt.ToUpper(), ref l_objImage);
                                            ToolStripItem l_objAttachmentItem = m_ContextMenuAttachments.Items.Add(l_strAttachment, l_objImage, m_ContextMenuAttachments_ItemClicked);

                                            // The item's Name carries the server folder; the click
                                            // handler joins it with the item text.
                                            l_objAttachmentItem.Name = l_strLocation;
                                        }
                                    }
                                }
                            }

                            

                            #region Check if some thing is downloading from the AnocumentWindow
                            // While the shared download flag is set, the items cannot be chosen;
                            // DownloadingCompleted re-enables them.
                            if (m_bIsBSEAnnouncementsDownloadRunning == true)
                            {
                                m_ContextMenuAttachments.Enabled = false;
                            }
                            else
                            {
                                m_ContextMenuAttachments.Enabled = true;
                            }
                            #endregion
                        }
                        else
                        {
                            m_BtnAttachment.Visible = false;
                        }
                        #endregion
                    }
                }

                // The body tag is appended after the content, not before it.
                l_strData += INFOFEED_BGCOLOR_HTML_TAG;

                // Plain "Hello" becomes "<span style='...White'>Hello<body bgcolor=Black></span>";
                // text already using style=color:White gets the Tahoma style in its place and no
                // span.
                if (l_strData.Contains(INFOFEED_FORECOLOR_HTML_TAG))
                {
                    l_strData = l_strData.Replace(INFOFEED_FORECOLOR_HTML_TAG, INFOFEED_FORECOLOR_FONT_HTML_TAG);
                }
                else
                {
                    String l_strTemp = INFOFEED_FORECOLOR_FOR_NORMAL_TEXT_HTML_TAG;
                    l_strTemp += l_strData;
                    l_strTemp += INFOFEED_SPAN_END_HTML_TAG;
                    l_strData = l_strTemp;
                }

                m_WebBrowserDetail.Visible = true;
                m_WebBrowserDetail.DocumentText = l_strData;
                m_WebBrowserDetail.IsWebBrowserContextMenuEnabled = false;
                

                // Newlines become spaces so the single-line header box shows the caption on one
                // line.
                if (l_strDetails.Contains("\n"))
                {
                    l_strDetails = l_strDetails.Replace("\n", " ");
                }

                // An empty details string, meaning no row was read, leaves the header text
                // unchanged.
                if (l_strDetails != "")
                {
                    m_RichTextBoxHeader.Text = l_strDetails;
                }


            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(m_strCurrentFormName, "FrmBSEAnnouncementsOnlineDetails_Load()", l_objException.Message, (Int16)tagErrorLevel.FATAL);
            }
            #endregion
        }
        #endregion

        
        #region Form Closed Event to Intimidate All Thread
        /// <summary>
        /// Clears the shared flag only when this form's own download is running, so closing an idle
        /// form leaves another form's download state alone.
        /// </summary>
        private void CFrmBSEAnnouncementsOnlineDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Intimidate all the thread to Stop functionality
            if (m_bIsDownloadRunning == true)
            {
                m_bIsBSEAnnouncementsDownloadRunning = false;
            }
        }
        #endregion

        #region Print PrintPage Event
        /// <summary>
        /// printpage event to dispaly print winodw
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {

            // Layout uses the default page settings rather than e.PageBounds. Paper width 850 with
            // left and right margins of 100 gives a 650-wide band, and the heading is centred in
            // it at y 40.
            Graphics g = e.Graphics;

            int l_nIntPaperWidth = m_PrintDocument.DefaultPageSettings.PaperSize.Width;
            int l_nIntPaperHeight = m_PrintDocument.DefaultPageSettings.PaperSize.Height;

            float l_fltYPgPos = 40.0f;
            int l_intPgsMgnLeft = m_PrintDocument.DefaultPageSettings.Margins.Left;
            int l_intPgsMgnTop = m_PrintDocument.DefaultPageSettings.Margins.Top;
            int l_intPgsMgnRight = m_PrintDocument.DefaultPageSettings.Margins.Right;
            int l_intPgsMgnBottom = m_PrintDocument.DefaultPageSettings.Margins.Bottom;

            #region print heading

            string l_strHeading = this.Text;
            StringFormat drawFormatForSegment = new StringFormat();
            drawFormatForSegment.Trimming = StringTrimming.Word;

            Font l_objDescFont = new Font("Tahoma", 10, FontStyle.Bold | FontStyle.Bold, GraphicsUnit.Point);
            drawFormatForSegment.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            drawFormatForSegment.Alignment = StringAlignment.Center;


            RectangleF rectSegment = new RectangleF(l_intPgsMgnLeft,
                l_fltYPgPos, l_nIntPaperWidth - l_intPgsMgnRight - l_intPgsMgnLeft, g.MeasureString(l_strHeading, l_objDescFont).Height);


            g.DrawString(l_strHeading, l_objDescFont, Brushes.Blue, rectSegment, drawFormatForSegment);

            l_fltYPgPos += g.MeasureString(l_strHeading, l_objDescFont).Height;

            #endregion

            #region print image
            // Paper height 1100 with top and bottom margins of 100 puts the footer at y 880; the
            // logo is drawn 120 by 40 at the left margin there.
            l_fltYPgPos = l_nIntPaperHeight - l_intPgsMgnBottom - l_intPgsMgnTop - 20;

            string l_execName = Assembly.GetExecutingAssembly().GetName().Name;

            
            Stream l_objLogoStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(l_execName + "." + INFOFEED_MARKETVIEW_LOGO_FILE_NAME);
            Bitmap bmp1 = new Bitmap(l_objLogoStream);
            g.DrawImage(bmp1, l_intPgsMgnLeft
                            , l_fltYPgPos
                            , 120
                            , 40
                            );           
            #endregion

            #region  print version no
            // Footer lines are right aligned in the same band and start at the logo's y, so they
            // sit level with it.
            string strValue = "Terminal Version  9.0.1.0";
            StringFormat drawFormatForVersion = new StringFormat();
            drawFormatForVersion.Trimming = StringTrimming.Word;
            drawFormatForVersion.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            drawFormatForVersion.Alignment = StringAlignment.Far;
            Font l_objVersionFont = new Font("Tahoma", 8, FontStyle.Bold | FontStyle.Bold, GraphicsUnit.Point);

            RectangleF rectVersion = new RectangleF(l_intPgsMgnLeft,
                l_fltYPgPos, l_nIntPaperWidth - l_intPgsMgnRight - l_intPgsMgnLeft, g.MeasureString(strValue, l_objVersionFont).Height);

            g.DrawString(strValue, l_objVersionFont, Brushes.Black, rectVersion, drawFormatForVersion);

            l_fltYPgPos += g.MeasureString(strValue, l_objVersionFont).Height;
            #endregion



            #region print Mds
            strValue = "LorvaDex Ltd";
            drawFormatForVersion = new StringFormat();
            drawFormatForVersion.Trimming = StringTrimming.Word;
            drawFormatForVersion.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            drawFormatForVersion.Alignment = StringAlignment.Far;
            // The font is disposed and recreated with the same settings before the second footer
            // line.
            l_objVersionFont.Dispose();
            l_objVersionFont = new Font("Tahoma", 8, FontStyle.Bold | FontStyle.Bold, GraphicsUnit.Point);

            rectVersion = new RectangleF(l_intPgsMgnLeft,
                l_fltYPgPos, l_nIntPaperWidth - l_intPgsMgnRight - l_intPgsMgnLeft, g.MeasureString(strValue, l_objVersionFont).Height);
            g.DrawString(strValue, l_objVersionFont, Brushes.Black, rectVersion, drawFormatForVersion);

            l_fltYPgPos += g.MeasureString(strValue, l_objVersionFont).Height;
            #endregion



            // Drawing resources are released before the browser print starts.
            l_objDescFont.Dispose();
            l_objVersionFont.Dispose();
            bmp1.Dispose();
            l_objLogoStream.Dispose();

            // The browser prints its own document through its own print path, so the announcement
            // body is not drawn on this page.
            m_WebBrowserDetail.Print();
            // Set to the full length right before the comparison, so HasMorePages ends false and
            // the job has one page.
            m_nCheckPrint = m_WebBrowserDetail.DocumentText.Length;

            if (m_nCheckPrint < m_WebBrowserDetail.DocumentText.Length)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        /// <summary>
        /// begin print event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Reset before the first PrintPage call of each print job.
            m_nCheckPrint = 0;
        }

        #endregion
        #region shortcut keys
        /// <summary>
        /// KeyPreview is set in the designer, so the form sees key presses before its child
        /// controls and Escape closes it.
        /// </summary>
        private void CFrmBSEAnnouncementsOnlineDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                #region Esc

                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                #endregion
            }
            catch (Exception l_objException)
            {

                CErrorLog.WriteLog(m_strCurrentFormName, "CFrmBSEAnnouncementsOnlineDetails_KeyDown()", l_objException.Message, (Int16)tagErrorLevel.MEDIUM);
            }
        }

        #endregion
        #endregion


    }
}
