/*
 * Keeps the news ticker's headline list in step with a downloaded snapshot and with live news
 * messages, applies colours chosen in a modal dialog to the ticker strip, and wraps calls to the
 * download and data web services. GetLatestFlareNews fills m_objFlareNewsData through
 * FillNewsRequestStructure, and CreateTickerBar rebuilds m_ArrayListFlareNews from its first
 * table. ProcessMessage then edits that same list as live ticks arrive and restarts the ticker
 * timer. Each web service wrapper builds an HTTP proxy from the registry proxy values when an
 * address is set, points the client at a URL read from configuration, and logs any failure. The
 * data service sends data sets back as raw deflate bytes, which DecompressDataSet inflates through
 * ReadFullStream and deserializes with BinaryFormatter.
 */
using System;
using System.IO;
using System.Web;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using System.IO.Compression;
using System.Diagnostics;
using System.Collections.Generic;
using System.Net;
using Microsoft.Win32;
using VelviNor;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_LIFFE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TordaVia;
using TickerPlant_DGCX;
using TickerPlant_NMCE;
using SelveLor;
using TickerPlant_MoneyMarket;
using TickerPlant_GeneralFeed;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Message Specific Methods

        /// <summary>
        /// Rebuilds m_ArrayListFlareNews from the first table of m_objFlareNewsData, one entry per
        /// row in row order. Returns 0 on success and -1 after logging any exception;
        /// GetLatestFlareNews, the caller in this file, does not look at the result.
        /// </summary>
        short CreateTickerBar()
        {
            try
            {
                // Clearing first makes this a full rebuild, so headlines from an earlier snapshot
                // or from live ticks do not survive a new download.
                m_ArrayListFlareNews.Clear();
                FlareNewsStruct l_objFlareNewsStruct = new FlareNewsStruct();

                // Only Tables[0] is read; the caller checks that at least one table exists. A
                // table with zero rows leaves the list empty.
                for (int l_nCount = 0; l_nCount < m_objFlareNewsData.Tables[0].Rows.Count; l_nCount++)
                {
                    // nNewsTime and sKey must convert to Int32; a DBNull or non-numeric value
                    // throws, ends the loop in the catch below, and keeps the rows added before
                    // it.
                    l_objFlareNewsStruct.m_nNewsTime = Convert.ToInt32(m_objFlareNewsData.Tables[0].Rows[l_nCount]["nNewsTime"]);
                    l_objFlareNewsStruct.m_nSerialNo = Convert.ToInt32(m_objFlareNewsData.Tables[0].Rows[l_nCount]["sKey"]);
                    l_objFlareNewsStruct.m_strNewsHeadline = m_objFlareNewsData.Tables[0].Rows[l_nCount]["sHeadline"].ToString();
                    m_ArrayListFlareNews.Add(l_objFlareNewsStruct);
                }
            }
            catch (Exception l_objexception)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_NEWSTICKER_NAME, "CreateTickerBar()", l_objexception.Message, 1);
                // A failed rebuild leaves the list partly filled rather than restoring the old
                // contents.
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Downloads the latest headlines into m_objFlareNewsData, rebuilds the ticker list from
        /// them, and then asks the infofeed server for live news ticks. Exceptions are logged and
        /// swallowed, so a caller cannot tell whether the refresh worked.
        /// </summary>
        public void GetLatestFlareNews()
        {
            try
            {
                // The request value is "33=" followed by the configured headline count; with
                // m_nTotalNoOfNews at 50 it is "33=50".
                String valuetobeUsed = Convert.ToString(33) + "=" + m_nTotalNoOfNews.ToString();

                string l_strNewsSelectionCategories = "";

                // Fills l_strNewsSelectionCategories by reference for the contributors message
                // type, and that string is passed unchanged into the request below.
                CheckUserPrivileges((int)TickerPlant_Common.tagMessageType.TP_CONTRIBUTORS, ref l_strNewsSelectionCategories);

                // The result comes back through the ref argument into the shared
                // m_objFlareNewsData, which CreateTickerBar then reads.
                FillNewsRequestStructure(m_strUserId, null, (int)TickerPlant_Common.tagMessageType.TP_CONTRIBUTORS, (short)tagNorviNorMsgType.TP_NEWS_DWLD_MSG_TYPE, (short)tagNorviNorMsgCode.TP_NEWS, l_strNewsSelectionCategories, valuetobeUsed, ref m_objFlareNewsData);
                // With no tables the old ticker list is kept as it is, and this guard stops
                // CreateTickerBar from indexing Tables[0] when none exists.
                if (m_objFlareNewsData.Tables.Count > 0)
                {
                    CreateTickerBar();
                }

                // 1.0.34 This function sends a request to infofeed to send the live tikcs for the news
                SendTPNewsAddRequestToInfofeedServer((int)tagMessageSegmentType.TP_TPNEWS, (int)tagMessageInstrumentType.TP_NEWSMSG_TYPE);
            }
            catch (Exception a_objException)
            {
                // An exception thrown before the live-news request is sent also skips that
                // request.
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_NEWSTICKER_NAME, "GetLatestFlareNews()", a_objException.Message, 1);
            }
        }

        /// <summary>
        /// Handles one live message. Only segment TP_TPNEWS, instrument TP_NEWSMSG_TYPE and message
        /// code 1 do any work; every other combination falls through. The method returns 0 in every
        /// case, including after a logged exception, and f_nOnlineFlag is not read.
        /// </summary>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            try
            {
                Int32 l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                Int32 l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                Int32 l_nMsgCode = f_objGeneralMessage.GetMsgCode();

                switch (l_nSegmentId)
                {
                    case (int)tagMessageSegmentType.TP_TPNEWS:
                        switch (l_nInstrumentType)
                        {
                            case (int)tagMessageInstrumentType.TP_NEWSMSG_TYPE:
                                switch (l_nMsgCode)
                                {
                                    case 1:
                                        CCommonNorviNorData l_objCommonNorviNorData = new CCommonNorviNorData();
                                        // The cast assumes every message in this segment and
                                        // instrument with code 1 is a CNorviNorMsg; anything else
                                        // throws and is logged by the catch below.
                                        TickerPlant_NorviNor.CNorviNorMsg l_pCurrMessage = (TickerPlant_NorviNor.CNorviNorMsg)f_objGeneralMessage;
                                        l_objCommonNorviNorData.CopyFrom(l_pCurrMessage);

                                        // Remove the old News item
                                        foreach (FlareNewsStruct l_objFlareNewsItem in m_ArrayListFlareNews)
                                        {
                                            // The serial number is the key, so a repeated serial
                                            // replaces the earlier headline. If the new message
                                            // then fails the filter below, the old headline stays
                                            // removed, so an inactive or update message takes a
                                            // headline off the ticker.
                                            if (l_objCommonNorviNorData.m_nSerialNo == l_objFlareNewsItem.m_nSerialNo)
                                            {
                                                // Breaking straight after Remove keeps the foreach
                                                // enumerator from advancing over a list that has
                                                // just changed, which would throw.
                                                m_ArrayListFlareNews.Remove(l_objFlareNewsItem);
                                                // Keeps m_nNewsCount from going below zero when a
                                                // headline is removed.
                                                if (m_nNewsCount <= 0)
                                                    break;
                                                m_nNewsCount--;
                                                break;
                                            }
                                        }

                                        // The byte fields carry trailing null characters, which
                                        // are stripped before the text is compared or shown.
                                        string l_strCategory = CCommonFunctions.RemoveTrailingNullChar(l_objCommonNorviNorData.m_btCategory).Trim();
                                        // Only a category containing "T/FLR", with the active flag
                                        // "Y" and the update flag "N", adds a headline. Both flags
                                        // are compared without regard to case or surrounding
                                        // spaces.
                                        if (l_strCategory.Contains("T/FLR") &&
                                            CCommonFunctions.RemoveTrailingNullChar(l_objCommonNorviNorData.m_btActiveFlag).ToUpper().Trim() == "Y"
                                            && CCommonFunctions.RemoveTrailingNullChar(l_objCommonNorviNorData.m_btUpdateFlag).ToUpper().Trim() == "N")
                                        {
                                            FlareNewsStruct l_objFlareNews = new FlareNewsStruct();
                                            l_objFlareNews.m_nNewsTime = l_objCommonNorviNorData.m_nNewsTime;
                                            l_objFlareNews.m_nSerialNo = l_objCommonNorviNorData.m_nSerialNo;
                                            l_objFlareNews.m_strNewsHeadline = CCommonFunctions.RemoveTrailingNullChar(l_objCommonNorviNorData.m_btCaption).Trim();
                                            // The newest headline goes to the front of the list.
                                            m_ArrayListFlareNews.Insert(0, l_objFlareNews);
                                            // The list is capped at m_nTotalNoOfNews. With a cap
                                            // of 20 and 20 items, the insert makes 21 and
                                            // RemoveAt(20) drops the oldest. A negative cap turns
                                            // the limit off.
                                            if (m_nTotalNoOfNews >= 0 && m_ArrayListFlareNews.Count > m_nTotalNoOfNews)
                                            {
                                                m_ArrayListFlareNews.RemoveAt(m_nTotalNoOfNews);
                                            }
                                            // Resets the counter that the removal step above
                                            // decrements, so it starts again from 0 after each
                                            // added headline.
                                            m_nNewsCount = 0;
                                            // Handling when user is online without any news header, or if user login after market close.
                                            if (m_ArrayListFlareNews.Count == 0)
                                            {
                                                // Right after an insert this is reached only when
                                                // the cap is 0. Insert gives 1 item, 1 > 0 removes
                                                // it, and the list is refilled from a full download
                                                // instead.
                                                GetLatestFlareNews();
                                            }
                                            // Restarts the ticker in this order: signal
                                            // CancelEvent, record that an online tick arrived, and
                                            // blank the label. The timer is stopped and started so
                                            // its interval counts from now, and the tick handler
                                            // is called directly so the new headline shows without
                                            // waiting a full interval.
                                            CancelEvent.Set();
                                            m_bOnlineTickReceived = true;
                                            m_LabelNewsTicker.Text = "";
                                            m_objNewsTickerTimer.Stop();
                                            m_objNewsTickerTimer.Start();
                                            m_objNewsTickerTimer_Tick(null, null);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_NEWSTICKER_NAME, "ProcessMessage()", l_objException.Message, 1);
            }
            // Returns 0 whether or not the message was handled, so the return value carries no
            // status.
            return 0;
        }
        #endregion

        #region VISUAL SETTINGS

        /// <summary>
        /// Opens the visual settings dialog modally with the ticker's current colours. The dialog
        /// reports the chosen colours through the IntializeNewVisualSettings event, and
        /// m_objVisualSettings_SetNewVisualSettings closes it.
        /// </summary>
        void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // The Tag is set on this form, the dialog's owner, and not on the dialog itself.
                m_objVisualSettings.Owner.Tag = "FlareNews";

                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // The handler must be attached before ShowDialog, because the event is raised
                // while the dialog is still modal.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                //added for show visual settings dialog box top of the screen always.
                m_objVisualSettings.TopMost = true;
                // Blocks until the dialog closes, which happens either from the user or from the
                // handler's Close call.
                m_objVisualSettings.ShowDialog();
                // A new dialog is created on every click, so disposing this one here does not
                // affect the next opening.
                m_objVisualSettings.Dispose();
            }
            catch (System.Exception l_systemException) 
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_NEWSTICKER_NAME, "m_ToolStripMenuItemVisualSettings_Click()", l_systemException.Message, 1);
            }
        }
        /// <summary>
        /// Builds the colour structure given to the dialog. It uses the last applied settings, or
        /// the NORVINORTICKER default constants if none have been applied yet. The structure is
        /// returned even after a logged exception, so it may be only partly filled.
        /// </summary>
        CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objCVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                // m_objVisualSettingWorkSpace stays null until the settings handler first runs.
                if (m_objVisualSettingWorkSpace != null)
                {
                    objCVisualSettingStructure.m_objColumnForeColor = m_objVisualSettingWorkSpace.m_objColumnForeColor;
                    objCVisualSettingStructure.m_objColumnBackColor = m_objVisualSettingWorkSpace.m_objColumnBackColor;
                    objCVisualSettingStructure.m_stGridColor = m_objVisualSettingWorkSpace.m_stGridColor;
                    objCVisualSettingStructure.m_stColorForeColor = m_objVisualSettingWorkSpace.m_stColorForeColor;
                }
                else
                {
                    // Defaults: the column colours take the ONLINE constants, and the grid and
                    // text colours take the plain ticker constants.
                    objCVisualSettingStructure.m_objColumnBackColor = NORVINORTICKER_BACKCOLOR_ONLINE;
                    objCVisualSettingStructure.m_objColumnForeColor = NORVINORTICKER_FORECOLOR_ONLINE;
                    objCVisualSettingStructure.m_stGridColor = NORVINORTICKER_BACKCOLOR;
                    objCVisualSettingStructure.m_stColorForeColor = NORVINORTICKER_FORECOLOR;
                }
            }

 
            catch (System.Exception l_systemExp) 
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_NEWSTICKER_NAME, "FillSettingStructure()", l_systemExp.Message, 1);
            }
            return objCVisualSettingStructure;
        }
        /// <summary>
        /// Applies colours chosen in the dialog and remembers them. f_bSave is not read here, so
        /// nothing is written out.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // The grid colour is used as the background of both the toolstrip and the ticker
                // label, and the colour fore colour sets the label text.
                m_ToolStripNewsTickerTools.BackColor = f_objVisualSettings.m_stGridColor;

                m_LabelNewsTicker.BackColor = f_objVisualSettings.m_stGridColor;
                m_LabelNewsTicker.ForeColor = f_objVisualSettings.m_stColorForeColor;

                // Stores the applied settings so the next FillSettingStructure call starts the
                // dialog from them.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // After Changing the vizual settings close the form CFrmUIVisualSettings
                m_objVisualSettings.Close();
            
            }
            catch (System.Exception l_objException) 
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_NEWSTICKER_NAME, "m_objVisualSettings_SetNewVisualSettings()", l_objException.Message, 1);
            }


        }
        #endregion
        #region WEB SERVICE

        /// <summary>
        /// Both this method and CleanupWebServiceInterface do no work and always return 0.
        /// </summary>
        private short InitialiseWebServiceInterface()
        {
            return 0;
        }


        private short CleanupWebServiceInterface()
        {
            return 0;
        }

        // Create a new method for file download.
        private Int16 GetDownloadDataFromWebServiceInterface(Byte[] f_btFilterCriteria, out Byte[] f_objData, out Int32 f_nFileSize, out Int16 f_nDownloadCompleted)
        {
            // The out parameters are set first, so every return path, including the early -1
            // returns, leaves them at least null or zero.
            f_objData = null;
            f_nFileSize = 0;
            f_nDownloadCompleted = 0;

            try
            {
                // A new client is created on every call, so proxy settings from one call do not
                // carry over to the next.
                TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService l_objDownloadWebService = new TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService();

                String strUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                String strPswd = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();

                // A proxy is set only when the registry proxy address is non-empty after trimming;
                // otherwise the client keeps its default proxy handling.
                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    int nIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                    string strRemoteAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, nIndex);
                    string l_strProxyAddressHttp = "http://" + strRemoteAddress + "/";
                    try
                    {
                        // The true argument makes the proxy bypass local addresses.
                        WebProxy objWebProxy = new WebProxy(l_strProxyAddressHttp, true);
                        // With domain login the process's Windows credentials go to the proxy;
                        // otherwise the trimmed registry user id and password are used.
                        if (CCommonFunctions.m_bDomainLoginEnabled)
                        {
                            objWebProxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                        else
                        {
                            objWebProxy.Credentials = new NetworkCredential(strUserId, strPswd);
                        }


                        l_objDownloadWebService.Proxy = objWebProxy;
                    }
                    catch (System.Exception l_objEx)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetDownloadDataFromWebServiceInterface  --- 2222 failed", l_objEx.Message, 1);
                        // A proxy setup failure returns -1 but, unlike the outer catch, leaves
                        // m_bWebServiceReachable as it was.
                        return -1;
                    }
                }

                // The service address comes from the "DownloadWebService" configuration key on
                // every call.
                l_objDownloadWebService.Url = CCommonFunctions.ConfigurationSettings("DownloadWebService");

                // A -1 from the service is logged and passed on, while m_bWebServiceReachable is
                // cleared only when an exception is thrown.
                if (-1 == l_objDownloadWebService.GetDownloadData(f_btFilterCriteria, ref f_objData, ref f_nFileSize, ref f_nDownloadCompleted))
                {
                    CErrorLog.WriteLog("web service interface.cs", "GetDownloadDataFromWebServiceInterface", "l_objDownloadWebService.GetDownloadData failed", 1);
                    return -1;
                }
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("web service interface.cs", "GetDownloadDataFromWebServiceInterface", l_objException.Message, 1);
                m_bWebServiceReachable = false;
                return -1;
            }
            return 0;
        }

        // Create a new method for Masters file download.  This method is using a different web service than what we use to obtain bhavcopy
        private Int16 GetDownloadMastersFromWebServiceInterface(Byte[] f_btFilterCriteria, out Byte[] f_objData, out Int32 f_nFileSize, out Int16 f_nDownloadCompleted)
        {
            // Mirrors GetDownloadDataFromWebServiceInterface with three differences. It reads the
            // "DownloadMastersWebService" URL, it clears m_bMastersWebServiceReachable on an
            // exception, and on the proxy path it also sets UseDefaultCredentials and
            // PreAuthenticate.
            f_objData = null;
            f_nFileSize = 0;
            f_nDownloadCompleted = 0;

            try
            {
                TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService l_objDownloadWebService = new TickerPlant_UI.TPDownloadWebService.WELNORIXDownloadWebService();

                String strUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                String strPswd = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();

                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    // Same host extraction as the other wrappers: the text after the last colon is
                    // dropped, and an address with no colon throws into the outer catch.
                    int nIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                    string strRemoteAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, nIndex);
                    string l_strProxyAddressHttp = "http://" + strRemoteAddress + "/";
                    try
                    {
                        WebProxy objWebProxy = new WebProxy(l_strProxyAddressHttp, true);
                        if (CCommonFunctions.m_bDomainLoginEnabled)
                        {
                            objWebProxy.Credentials = CredentialCache.DefaultCredentials;
                            objWebProxy.UseDefaultCredentials = true;
                        }
                        else
                        {
                            objWebProxy.Credentials = new NetworkCredential(strUserId, strPswd);
                        }
                        l_objDownloadWebService.Proxy = objWebProxy;
                        // PreAuthenticate makes the client send the authorization header with
                        // later requests instead of waiting for a challenge each time.
                        l_objDownloadWebService.PreAuthenticate = true;
                    }
                    catch (System.Exception l_objEx)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetDownloadMastersFromWebServiceInterface  --- 2222 failed", l_objEx.Message, 1);
                        return -1;
                    }
                }

                // The masters download is configured under its own key,
                // "DownloadMastersWebService".
                l_objDownloadWebService.Url = CCommonFunctions.ConfigurationSettings("DownloadMastersWebService");

                if (-1 == l_objDownloadWebService.GetDownloadData(f_btFilterCriteria, ref f_objData, ref f_nFileSize, ref f_nDownloadCompleted))
                {
                    CErrorLog.WriteLog("web service interface.cs", "GetDownloadMastersFromWebServiceInterface", "l_objDownloadWebService.GetDownloadData failed", 1);
                    return -1;
                }
            }
            catch (System.Exception l_objException)
            {
                CErrorLog.WriteLog("web service interface.cs", "GetDownloadMastersFromWebServiceInterface", l_objException.Message, 1);
                // Only an exception clears this flag; a -1 from the service leaves it unchanged.
                m_bMastersWebServiceReachable = false;
                return -1;
            }
            return 0;
        }



        // 3.9 Major change to remove the database type as user can still view the data after booting up
        // For database type "g"  the data needs to be retrieved from the webservice
        void GetMessageFromWebServiceInterface(Object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stWebRequestStructure, ref DataSet f_objDataSet)
        {
            // When m_nLoginStatus is 0 the method returns at once and leaves f_objDataSet exactly
            // as the caller passed it.
            if (m_nLoginStatus == 0)
                return;

            try
            {
                // The data client is a shared field created on first use. This method and
                // GetLoginVersionInfoMaxTimeFromWebServiceInterface reassign its Proxy and Url on
                // each call, so they share one configured client.
                if (l_objDataWebServiceAPI == null)
                {
                    l_objDataWebServiceAPI = new TickerPlant_UI.TPDataWebService.WELNORIXDataWebServiceAPI();
                }
                Byte[] btByteArr = null;

                String strUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                String strPswd = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();

                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    int nIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                    string strRemoteAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, nIndex);
                    string l_strProxyAddressHttp = "http://" + strRemoteAddress + "/";
                    try
                    {
                        WebProxy objWebProxy = new WebProxy(l_strProxyAddressHttp, true);
                        if (CCommonFunctions.m_bDomainLoginEnabled)
                        {
                            objWebProxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                        else
                        {
                            objWebProxy.Credentials = new NetworkCredential(strUserId, strPswd);
                        }
                        l_objDataWebServiceAPI.Proxy = objWebProxy;
                        // Lets the client reuse authenticated connections between requests instead
                        // of authenticating each one.
                        l_objDataWebServiceAPI.UnsafeAuthenticatedConnectionSharing = true;
                    }
                    catch (System.Exception l_objEx)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface  --- 2222 failed", l_objEx.Message, 1);
                        // Returns without touching f_objDataSet, so the caller keeps its own
                        // value.
                        return;
                    }
                }

                int l_nDelayInterval;
                // The delay for this segment and instrument travels with the request in
                // l_nDelayInterval.
                l_nDelayInterval = CCommonFunctions.GetDelay(f_stWebRequestStructure.l_nSegmentId, f_stWebRequestStructure.l_nInstrumentType);

                l_objDataWebServiceAPI.Url = CCommonFunctions.ConfigurationSettings("DataWebService");

                // The request is copied field by field because the service expects its own
                // tagInfoFeedRequestStructure type, which is separate from the TickerPlant_UI one
                // passed in.
                TickerPlant_UI.TPDataWebService.tagInfoFeedRequestStructure l_stWebRequestStructure = new TickerPlant_UI.TPDataWebService.tagInfoFeedRequestStructure();
                l_stWebRequestStructure.l_btUserId = f_stWebRequestStructure.l_btUserId;
                l_stWebRequestStructure.l_btUserKey = f_stWebRequestStructure.l_btUserKey;
                l_stWebRequestStructure.l_nInstrumentType = f_stWebRequestStructure.l_nInstrumentType;
                l_stWebRequestStructure.l_nMsgCode = f_stWebRequestStructure.l_nMsgCode;
                l_stWebRequestStructure.l_nSegmentId = f_stWebRequestStructure.l_nSegmentId;
                l_stWebRequestStructure.l_btFilterCriteria = f_stWebRequestStructure.l_btFilterCriteria;
                l_stWebRequestStructure.l_nDelayInterval = l_nDelayInterval;

                // The window decides the path. Two forms can download and open a file, and every
                // other case, including a null window, fetches a data set.
                if (f_objWindow != null)
                {
                    // For this form the whole filter criteria is both the request and the file
                    // path, and the file is always downloaded; no data set is produced.
                    if (((Form)f_objWindow).Name == "CFrmBSEAnnouncementsOnlineDetails")
                    {
                        String userId = "";
                        CUIFunctions.GetUserId(ref userId);
                        String l_strDownloadDest = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + userId + "\\" + "BSEAnnouncementsAttachments\\";

                        // The filter bytes are decoded as ASCII and treated as a path whose last
                        // segment becomes the local file name.
                        string strData = Encoding.ASCII.GetString(l_stWebRequestStructure.l_btFilterCriteria);

                        // GetExcelData returns the file bytes instead of the data set bytes that
                        // GetWELNORIXData returns.
                        l_objDataWebServiceAPI.GetExcelData(l_stWebRequestStructure, ref btByteArr);

                        byte[] buffer = null;
                        // With no bytes returned nothing is written or opened, and the method
                        // still returns below.
                        if (btByteArr != null)
                        {
                            buffer = DecompressData(btByteArr);
                            if (!Directory.Exists(l_strDownloadDest))
                            {
                                Directory.CreateDirectory(l_strDownloadDest);
                            }
                            DirectoryInfo dir = new DirectoryInfo(l_strDownloadDest);
                            FileInfo[] info = dir.GetFiles();
                            // Keeps the text after the last backslash, so "C:\a\b\notice.pdf"
                            // gives "notice.pdf". With no backslash, LastIndexOf gives -1 and the
                            // whole string is kept.
                            strData = strData.Substring(strData.LastIndexOf('\\') + 1);

                            // An existing file with the same name is deleted first, because
                            // FileMode.CreateNew below throws when the file already exists.
                            foreach (FileInfo file in info)
                            {
                                if (file.ToString() == strData)
                                {
                                    file.Delete();
                                }
                            }
                            System.IO.FileStream fileStrm = new System.IO.FileStream(l_strDownloadDest + "\\" + strData, System.IO.FileMode.CreateNew);
                            System.IO.BinaryWriter l_objBinWriter = new System.IO.BinaryWriter(fileStrm, Encoding.UTF8);
                            try
                            {
                                l_objBinWriter.Write(buffer);
                            }
                            catch (System.Exception l_objEx)
                            {
                                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface CFrmBSEAnnouncementsOnlineDetails  --- 1  failed", l_objEx.Message, 1);
                            }
                            finally
                            {
                                // Closing in finally releases the file even if the write fails, so
                                // a later download can replace it.
                                l_objBinWriter.Close();
                                fileStrm.Close();
                            }

                            try
                            {
                                // An empty name means nothing is started; this return skips the
                                // Process.Start step.
                                if (strData == "") return;
                                if (System.IO.File.Exists(l_strDownloadDest + strData))
                                {
                                    // Process.Start opens the downloaded file with whatever
                                    // program the shell associates with its extension.
                                    Process.Start(l_strDownloadDest + strData);
                                }
                            }
                            catch (System.Exception l_objEx)
                            {
                                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface CFrmBSEAnnouncementsOnlineDetails  --- 2 failed", l_objEx.Message, 1);
                            }

                        }
                        // This branch never fills f_objDataSet; the caller's value is left as
                        // passed.
                        return;
                    }
                    else
                    {

                        // Added this to differentiate Research report from other functionality.
                        // Added to open attachment on a double click based on Excel Data flag. 
                        if (((Form)f_objWindow).Name == "CFrmResearchReport")
                        {
                            String userId = "";
                            CUIFunctions.GetUserId(ref userId);
                            String l_strDownloadDest = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + userId + "\\" + "ResearchAttachments\\";

                            string strData = Encoding.ASCII.GetString(l_stWebRequestStructure.l_btFilterCriteria);

                            // The filter criteria is a '|'-separated list of key=value fields
                            // whose second-to-last field holds the excel flag. For
                            // "a=1|path=C:\r\x.pdf|flag=2|", Split gives four fields with the last
                            // one empty, so index Length-2 is "flag=2".
                            string[] arrData = strData.Split('|');
                            string strExcelFlag = arrData[arrData.Length - 2];

                            string[] arrExcelFlag = strExcelFlag.Split('=');
                            // The value after the first '=' must be numeric; otherwise
                            // Convert.ToInt32 throws and the outer catch logs it, with no request
                            // made.
                            int l_nExlFlg = Convert.ToInt32(arrExcelFlag[1]);

                            // Flag 2 downloads and opens an attachment. Any other value falls
                            // through to an ordinary data request, which fills f_objDataSet below.
                            if (l_nExlFlg == 2)
                            {
                                // Get the Attachment path
                                string strTemp = arrData[1];
                                // The attachment path is read from the second field, index 1,
                                // taking only the text between its first and second '='.
                                string[] arrTemp = strTemp.Split('=');

                                string strFilePath = arrTemp[1];

                                l_objDataWebServiceAPI.GetExcelData(l_stWebRequestStructure, ref btByteArr);

                                byte[] buffer = null;
                                if (btByteArr != null)
                                {
                                    buffer = DecompressData(btByteArr);
                                    if (!Directory.Exists(l_strDownloadDest))
                                    {
                                        Directory.CreateDirectory(l_strDownloadDest);
                                    }
                                    DirectoryInfo dir = new DirectoryInfo(l_strDownloadDest);
                                    FileInfo[] info = dir.GetFiles();
                                    // Reduced to the file name after the last backslash, as in the
                                    // BSE branch; the delete loop below clears a same-named file.
                                    strFilePath = strFilePath.Substring(strFilePath.LastIndexOf('\\') + 1);

                                    foreach (FileInfo file in info)
                                    {
                                        if (file.ToString() == strFilePath)
                                        {
                                            file.Delete();
                                        }
                                    }
                                    // opened below under this one name (under Mono a doubled separator names another file); an earlier copy is overwritten
                                    System.IO.FileStream fileStrm = new System.IO.FileStream(l_strDownloadDest + strFilePath, System.IO.FileMode.Create);
                                    System.IO.BinaryWriter l_objBinWriter = new System.IO.BinaryWriter(fileStrm, Encoding.UTF8);
                                    try
                                    {
                                        l_objBinWriter.Write(buffer);
                                    }
                                    catch (System.Exception l_objEx)
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface  --- 1  failed", l_objEx.Message, 1);
                                    }
                                    finally
                                    {
                                        l_objBinWriter.Close();
                                        fileStrm.Close();
                                    }

                                    try
                                    {
                                        if (strFilePath == "") return;
                                        if (System.IO.File.Exists(l_strDownloadDest + strFilePath))
                                        {
                                            Process.Start(l_strDownloadDest + strFilePath);
                                        }
                                    }
                                    catch (System.Exception l_objEx)
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface  --- 2 failed", l_objEx.Message, 1);
                                    }

                                }
                                // After an attachment download the method returns without creating
                                // a data set.
                                return;
                            }
                            else
                            {
                                // A non-attachment flag falls back to the normal data request and
                                // ends in the data set decoding below.
                                l_objDataWebServiceAPI.GetWELNORIXData(l_stWebRequestStructure, ref btByteArr);
                            }
                        }
                        else if (((Form)f_objWindow).Name == "CFrmDebtMoneyRBIReport")
                        {
                            // For now the RBI Report file needs to be downloaded in TEmp Folder of terminal
                            String l_strDownloadDest = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "TempRBIReport\\";

                            // Parsed the same way as the research branch: the second-to-last '|'
                            // field holds the flag, and field 1 holds the file path after its '='.
                            string strData = Encoding.ASCII.GetString(l_stWebRequestStructure.l_btFilterCriteria);

                            string[] arrData = strData.Split('|');
                            string strExcelFlag = arrData[arrData.Length - 2];

                            string[] arrExcelFlag = strExcelFlag.Split('=');
                            int l_nExlFlg = Convert.ToInt32(arrExcelFlag[1]);

                            if (l_nExlFlg == 2)
                            {
                                // Get the File name
                                string strTemp = arrData[1];
                                string[] arrTemp = strTemp.Split('=');

                                string strFilePath = arrTemp[1];

                                l_objDataWebServiceAPI.GetExcelData(l_stWebRequestStructure, ref btByteArr);

                                byte[] buffer = null;
                                if (btByteArr != null)
                                {
                                    buffer = DecompressData(btByteArr);
                                    if (!Directory.Exists(l_strDownloadDest))
                                    {
                                        Directory.CreateDirectory(l_strDownloadDest);
                                    }
                                    DirectoryInfo dir = new DirectoryInfo(l_strDownloadDest);
                                    FileInfo[] info = dir.GetFiles();
                                    // Only the file name is kept, and it is saved under
                                    // TempRBIReport beneath the application startup path with no
                                    // user folder.
                                    strFilePath = strFilePath.Substring(strFilePath.LastIndexOf('\\') + 1);

                                    foreach (FileInfo file in info)
                                    {
                                        if (file.ToString() == strFilePath)
                                        {
                                            file.Delete();
                                        }
                                    }
                                    // CreateNew relies on the delete loop above having removed any
                                    // same-named file.
                                    System.IO.FileStream fileStrm = new System.IO.FileStream(l_strDownloadDest + "\\" + strFilePath, System.IO.FileMode.CreateNew);
                                    System.IO.BinaryWriter l_objBinWriter = new System.IO.BinaryWriter(fileStrm, Encoding.UTF8);
                                    try
                                    {
                                        l_objBinWriter.Write(buffer);
                                    }
                                    catch (System.Exception l_objEx)
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface  --- 1  failed", l_objEx.Message, 1);
                                    }
                                    finally
                                    {
                                        l_objBinWriter.Close();
                                        fileStrm.Close();
                                    }

                                    try
                                    {
                                        if (strFilePath == "") return;
                                        if (System.IO.File.Exists(l_strDownloadDest + strFilePath))
                                        {
                                            Process.Start(l_strDownloadDest + strFilePath);
                                        }
                                    }
                                    catch (System.Exception l_objEx)
                                    {
                                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetMessageFromWebServiceInterface  --- 2 failed", l_objEx.Message, 1);
                                    }

                                }
                                // As in the other download branches, f_objDataSet is not set on
                                // this path.
                                return;
                            }
                            else
                            {
                                l_objDataWebServiceAPI.GetWELNORIXData(l_stWebRequestStructure, ref btByteArr);
                            }
                        }

                        else
                        {
                            l_objDataWebServiceAPI.GetWELNORIXData(l_stWebRequestStructure, ref btByteArr);
                        }
                    }
                }
                else
                {
                    // A null window always takes the plain data request.
                    l_objDataWebServiceAPI.GetWELNORIXData(l_stWebRequestStructure, ref btByteArr);
                }

                

                Int32 len = 0;
                // f_objDataSet is reset to an empty DataSet before decoding, so a null response
                // gives the caller an empty DataSet rather than its old one.
                f_objDataSet = new DataSet();
                if (btByteArr != null)
                {
                    // The decompressed length that comes back in len is not used here.
                    f_objDataSet = DecompressDataSet(btByteArr, out len);
                }
            }
            catch (System.Exception ex)
            {
                // Logs the message with the current thread's hash code and swallows the exception.
                // f_objDataSet then keeps whatever it held when the exception was thrown.
                CErrorLog.WriteLog("web service interface.cs", "GetMessageFromWebServiceInterface --- 3 ()", "Exception : " + ex.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
                // Dont throw the exception here. Gracefully ignore the exception.
            }
        }


      


        

        /// <summary>
        /// Fetches two version values through the shared data client and writes them into the ref
        /// arguments. It returns 0 on success and -1 on a proxy or service failure; an exception is
        /// returned as -1 or rethrown, depending on the calling thread.
        /// </summary>
        short GetLoginVersionInfoMaxTimeFromWebServiceInterface(ref int f_nLoginVersionInfo, ref int f_nVersionInfo)
        {

            try
            {

                if (l_objDataWebServiceAPI == null)
                {
                    l_objDataWebServiceAPI = new TickerPlant_UI.TPDataWebService.WELNORIXDataWebServiceAPI();
                }

                String strUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                String strPswd = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();

                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    // Same proxy host extraction as the other wrappers; an address with no colon
                    // throws into the outer catch, which applies the thread rule below.
                    int nIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                    string strRemoteAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, nIndex);
                    string l_strProxyAddressHttp = "http://" + strRemoteAddress + "/";
                    try
                    {
                        WebProxy objWebProxy = new WebProxy(l_strProxyAddressHttp, true);
                        if (CCommonFunctions.m_bDomainLoginEnabled)
                        {
                            objWebProxy.Credentials = CredentialCache.DefaultCredentials;
                        }
                        else
                        {
                            objWebProxy.Credentials = new NetworkCredential(strUserId, strPswd);
                        }

                        l_objDataWebServiceAPI.Proxy = objWebProxy;
                    }
                    catch (System.Exception l_objEx)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, " GetLoginVersionInfoMaxTimeFromWebServiceInterface  --- 2222 failed", l_objEx.Message, 1);
                        return -1;
                    }

                }
                // Uses the same "DataWebService" key as GetMessageFromWebServiceInterface, because
                // both configure the same shared client.
                l_objDataWebServiceAPI.Url = CCommonFunctions.ConfigurationSettings("DataWebService");

                if (-1 == l_objDataWebServiceAPI.GetLoginVersionInfoMaxTime(ref f_nLoginVersionInfo, ref f_nVersionInfo))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_WEBSERVICE_INTERFACE_FILENAME, "   --- 2222 failed", "GetLoginVersionInfoMaxTimeFromWebServiceInterface Failed.", (int)1);
                    return -1;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("web service interface.cs", "GetLoginVersionInfoMaxTimeFromWebServiceInterface --- 3 ()", "Exception : " + ex.Message + "  Thrd Id " + Thread.CurrentThread.GetHashCode(), 1);
                // Only the thread named "MAIN STA UI THRD" gets -1 back; on any other thread the
                // failure is rethrown so that thread's own handler sees it.
                if (Thread.CurrentThread.Name == "MAIN STA UI THRD")
                {
                    // Dont throw the exception here. Gracefully ignore the exception.
                    return -1;
                }
                else
                {
                    // The new exception carries the original message and the thread name, but the
                    // original exception is not attached as an inner exception.
                    throw new System.Exception("WebSrvc Call Fail Msg " + ex.Message + " Thread Name " + System.Threading.Thread.CurrentThread.Name);
                }
            }
            return 0;
        }

        /// <summary>
        /// Inflates a raw deflate buffer and deserializes the result as a binary-formatted DataSet.
        /// len receives the decompressed byte count; corrupt or non-DataSet data throws to the
        /// caller.
        /// </summary>
        public static DataSet DecompressDataSet(byte[] bytDs, out int len)
        {
            DataSet dsSerializeXML = new DataSet();

            // Copy the array to a MemoryStream and set the position to the beginning of the stream
            MemoryStream ms = new MemoryStream(bytDs);
            ms.Seek(0, SeekOrigin.Begin);

            // UnCompress the stream using the built-in DeflateStream class
            byte[] bytFile;
            // The true argument leaves the MemoryStream open after the DeflateStream is disposed.
            using (DeflateStream za = new DeflateStream(ms, CompressionMode.Decompress, true))
            {
                // ReadFullStream reads until the DeflateStream reports no more data, because a
                // single Read may return only part of it.
                bytFile = ReadFullStream(za);
                // Flush and close the wrapper stream
                za.Flush();
                za.Close();
            }

            MemoryStream objMemStream = new MemoryStream(bytFile);
            objMemStream.Seek(0, SeekOrigin.Begin);


            dsSerializeXML.RemotingFormat = SerializationFormat.Binary;
            BinaryFormatter Serializer = new BinaryFormatter();
            // len is measured on the decompressed bytes before deserializing; a 10,000-byte
            // payload inflating to 40,000 bytes gives len = 40,000.
            len = (int)objMemStream.Length;
            // The deserialized object replaces the DataSet created at the start, and no header
            // handler is passed.
            dsSerializeXML = (DataSet)Serializer.Deserialize(objMemStream, null);
            return dsSerializeXML;
        }



        /// <summary>
        /// Copies a stream into a byte array in 32 KB chunks until Read returns nothing, so the
        /// result holds everything the stream had left. An empty stream gives an empty array.
        /// </summary>
        public static byte[] ReadFullStream(Stream stream)
        {
            byte[] buffer = new byte[32768];
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    // Read may fill less than the buffer, so only the returned count is written
                    // each time.
                    int read = stream.Read(buffer, 0, buffer.Length);
                    // A zero return means end of stream; the collected bytes are returned as a new
                    // array before the MemoryStream is disposed.
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);

                }
            }

        }


       

        #endregion

    }
}
