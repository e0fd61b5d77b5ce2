/*
 * Sends a plug-in feed request to the data web service without waiting for it, and passes the
 * returned data to the plug-in worker thread. GetMessageFromDataWebServicePlugInInterface checks
 * the login state, creates the service client on first use, applies an optional proxy, copies the
 * request fields into the service's own request type and starts the asynchronous call. When the
 * call finishes, the completion handler inflates the compressed payload and hands it to
 * ProcessDataForPlugInInterfaceMutualFund. That method takes the key on top of the shared request
 * key stack, builds a header for it, records the response time and queues header and data on the
 * worker thread.
 */
#region Using directives
using System;
using System.Collections;
using System.IO;
using TickerPlant_UI;
using System.Web.Services.Protocols;
using TickerPlant_UI.TPDataWebService;
using TickerPlant_Common;
#endregion Using directives

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Public declarations
        #endregion Public declarations
        #region Private declarations
        /// <summary>
        /// Returned with response code 3 when the login status is zero.
        /// </summary>
        private const string TERMINAL_PLUGIN_RESPONSEMESSAGE_USER_NOT_LOGGED_IN = "User Not logged in";

        /// <summary>
        /// Proxy settings used when a request is sent; a blank remote address means the service is
        /// called directly.
        /// </summary>
        TickerPlant_Common.tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;

        /// <summary>
        /// Worker that receives each header and data pair, together with the callback below.
        /// </summary>
        private SingleTonPlugInInterfaceThread m_objSingleTonPlugInInterfaceThread;
        private PlugInInterfaceThreadCallback m_objPlugInInterfaceThreadCallback;

        /// <summary>
        /// Created on the first request and reused afterwards, so the completion handler is
        /// attached only once.
        /// </summary>
        private WELNORIXDataWebServiceAPI m_objDataWebServiceForPlugInInterface;
        #endregion Private declarations

        #region Application functions

        #region GetMessageFromDataWebServicePlugInInterface
        /// <summary>
        /// Returns 0 once the asynchronous call has started and -1 on any failure, with a message
        /// and code in the out parameters. A 0 does not mean data arrived, because the result comes
        /// later through the completion handler.
        /// </summary>
        private short GetMessageFromDataWebServicePlugInInterface(TickerPlant_UI.tagInfoFeedRequestStructure f_stWebRequestStructure, out string f_strErrorMessage, out int f_nResponseCode)
        {
            f_strErrorMessage = "";
            f_nResponseCode = 0;
            if (m_nLoginStatus == 0)
            {
                f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_USER_NOT_LOGGED_IN; //"User Not logged in";
                f_nResponseCode = 3;
                return -1;
            }
            try
            {
                // The handler is subscribed only when the client is created; subscribing on every
                // call would run it several times per completion.
                if (m_objDataWebServiceForPlugInInterface == null)
                {
                    m_objDataWebServiceForPlugInInterface = new WELNORIXDataWebServiceAPI();
                    m_objDataWebServiceForPlugInInterface.GetWELNORIXDataCompleted += new GetWELNORIXDataCompletedEventHandler(m_objDataWebServiceForPlugInInterface_GetTPILDataCompleted);
                }

                string strProxyUserId = m_stProxyRegistryValuesStructure.ProxyUserIdRegistryValue.Trim();
                string strProxyPwd = m_stProxyRegistryValuesStructure.ProxyUserPasswordRegistryValue.Trim();
                //check whether proxy required or not.
                if (m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Trim() != "")
                {
                    int nRemoteIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.LastIndexOf(':');
                    if (nRemoteIndex < 0)
                    {
                        // With no colon the whole value is used as the host.
                        nRemoteIndex = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Length;
                    }
                    string proxyServerAddress = m_stProxyRegistryValuesStructure.ProxyRemoteAddressRegistryValue.Substring(0, nRemoteIndex);
                    string strProxyUrl = "http://" + proxyServerAddress + "/";
                    try
                    {
                        // The true argument makes local addresses bypass the proxy.
                        System.Net.WebProxy myProxy = new System.Net.WebProxy(strProxyUrl, true);
                        myProxy.Credentials = new System.Net.NetworkCredential(strProxyUserId, strProxyPwd);
                        m_objDataWebServiceForPlugInInterface.Proxy = myProxy;
                    }
                    catch (Exception ex)
                    {
                        // A proxy setup failure ends the request with code 9 before any call is
                        // made.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, " GetMessageFromDataWebServicePlugInInterface Proxy failed", ex.Message, 36);
                        f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED; //"Method failed";
                        f_nResponseCode = 9;
                        return -1;
                    }
                }
                //call the data web service
                TickerPlant_UI.TPDataWebService.tagInfoFeedRequestStructure objWebServiceStruc = new TickerPlant_UI.TPDataWebService.tagInfoFeedRequestStructure();
                // The URL is read from configuration on every request, so a changed setting
                // applies to the next call.
                m_objDataWebServiceForPlugInInterface.Url = TickerPlant_Common.CCommonFunctions.ConfigurationSettings("DataWebService");
                objWebServiceStruc.l_btUserId = f_stWebRequestStructure.l_btUserId;
                objWebServiceStruc.l_btUserKey = f_stWebRequestStructure.l_btUserKey;
                objWebServiceStruc.l_nInstrumentType = f_stWebRequestStructure.l_nInstrumentType;
                objWebServiceStruc.l_nMsgCode = f_stWebRequestStructure.l_nMsgCode;
                objWebServiceStruc.l_nSegmentId = f_stWebRequestStructure.l_nSegmentId;
                objWebServiceStruc.l_btFilterCriteria = f_stWebRequestStructure.l_btFilterCriteria;

                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetMessageFromDataWebServicePlugInInterface()", " Before DataWebService called", 36);
                // Returns at once; the data arrives in
                // m_objDataWebServiceForPlugInInterface_GetTPILDataCompleted.
                m_objDataWebServiceForPlugInInterface.GetWELNORIXDataAsync(objWebServiceStruc, null);

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetMessageFromDataWebServicePlugInInterface()", ex.Message, 36);
                f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED; // "Method failed";
                f_nResponseCode = 9;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Runs when the asynchronous call completes. A null payload is ignored, and any exception
        /// is logged here rather than passed on.
        /// </summary>
        private void m_objDataWebServiceForPlugInInterface_GetTPILDataCompleted(object sender, GetWELNORIXDataCompletedEventArgs e)
        {
            try
            {
                
                if (e.f_btDataSetWELNORIXData != null)
                {
                    int n = 0;
                    
                    // The payload is raw deflate data; it is read from the start, and the deflate
                    // stream is told to leave this memory stream open when it closes.
                    MemoryStream m = new MemoryStream(e.f_btDataSetWELNORIXData);
                    m.Seek(0, SeekOrigin.Begin);
                    byte[] r;
                    using (System.IO.Compression.DeflateStream df = new System.IO.Compression.DeflateStream(m, System.IO.Compression.CompressionMode.Decompress, true))
                    {
                        r = ReadFullStream(df);
                        df.Flush();
                        df.Close();
                    }
                    // The row count for the log comes from passing the same compressed bytes to
                    // DecompressDataSet and counting the rows of its first table.
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "m_objDataWebServiceForPlugInInterface_GetTPILDataCompleted", "DataWebService Result = " + DecompressDataSet(e.f_btDataSetWELNORIXData, out n).Tables[0].Rows.Count.ToString(), 36);
                    // The inflated bytes, not the DataSet, are what get forwarded to the plug-in.
                    ProcessDataForPlugInInterfaceMutualFund(r);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "m_objDataWebServiceForPlugInInterface_GetTPILDataCompleted()", "m_objDataWebServiceForPlugInInterface_GetTPILDataCompleted() Failed " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message), 36);

            }
        }
        #endregion GetMessageFromDataWebServicePlugInInterface


        #region ProcessDataForPlugInInterfaceMutualFund
        /// <summary>
        /// Returns 0 when the data was queued or a cancel was pending. It returns -1 when there is
        /// no pending key, the header cannot be built, the status update fails or an exception
        /// occurs.
        /// </summary>
        public short ProcessDataForPlugInInterfaceMutualFund(byte[] f_btResponseData)
        {
            try
            {
                // Checks the cancel event without blocking. When it is set, all pending keys are
                // discarded, so responses arriving later find an empty stack and are dropped.
                if (CancelEvent.WaitOne(0, false))
                {
                    m_objRequestKeyStackPlugInInterface.Clear();
                    return 0;
                }
                string strKey = "";
                // The response is paired with whichever key is on top of the stack when it is
                // processed.
                if (m_objRequestKeyStackPlugInInterface.Count > 0)
                {
                    strKey = m_objRequestKeyStackPlugInInterface.Pop().ToString();
                }
                else
                {
                    // With no pending request key, the response has nothing to belong to and is
                    // not forwarded.
                    return -1;
                }

                tagInfoFeedOutputResponseStr stOutputResponseForPlugInterface;
                if (-1 == this.FillOutputResponseStructure(strKey, out stOutputResponseForPlugInterface))
                {
                    return -1;
                }
                Byte[] arbHeaderData = null;
                arbHeaderData = this.StructToByteBuffer(stOutputResponseForPlugInterface);
                // Records the response time against the key. Returning on failure keeps the same
                // data from being forwarded again.
                if (-1 == UpdateResponseStatusOfRequest(strKey, DateTime.MinValue, DateTime.Now, 1)) //Response get updated
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessDataForPlugInInterfaceMutualFund()", "UpdateResponseStatusOfRequest() Failed", 36);
                    return -1; //to avoid repeated data to frw we have to return -1 here.
                }
                
                string strUserPassWord = "";
                Byte[] arbPassWord = System.Text.Encoding.ASCII.GetBytes(strUserPassWord);
                int nIsAuthenticable = 1;

                // Queues the header, the inflated response bytes, the encoded password and the
                // flag value 1 for the worker thread, which calls back through the stored
                // callback.
                m_objSingleTonPlugInInterfaceThread.AddTaskToThreadProcess(m_objPlugInInterfaceThreadCallback,arbHeaderData,f_btResponseData,arbPassWord,nIsAuthenticable);
                
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as -1; nothing has been queued in that
                // case.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessDataForPlugInInterfaceMutualFund()", ex.Message, 36);
                return -1;
            }
            return 0;
        }
        #endregion ProcessDataForPlugInInterfaceMutualFund
        
        #endregion Application functions
    }
}
