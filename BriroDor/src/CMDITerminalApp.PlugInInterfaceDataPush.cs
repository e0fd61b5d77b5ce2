/*
 * Turns a plug-in feed request into broadcast requests, then gathers the per-scrip replies into a
 * single response. GetLorvaDexData maps each ISIN to a scrip key under m_objForSynch. It adds each
 * new key to the pending list m_objScripKeyArrayListDelBcastPlugInInterface, pushes a request key
 * on m_objRequestKeyStackPlugInInterface and sends the portfolio requests. Each reply arrives in
 * PushDataToPlugInInterface, which stores it in m_objMainKeyDataPlugInInterfaceHashTable and drops
 * its key from the pending list. When the list empties, ProcessDataForPlugInInterface pops the
 * request key, serializes the collected data with a marshalled header and queues it on the plug-in
 * thread. CancelEvent is reset before sending, and while it is signalled both push methods return
 * without doing anything.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using TickerPlant_Common;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 once the broadcast requests are sent. Every failure returns -1 and sets the
        /// message and code: 9 when masters are absent, a step fails or an exception is thrown, and
        /// 8 when no ISIN produced a key that is not already pending.
        /// </summary>
        private short GetLorvaDexData(tagInfoFeedPlugInInterfaceRequestStr f_strRequestStructure, out string f_strErrorMessage, out int f_nResponseCode)
        {
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "Process started...", CommonConstants.TERMINAL_TRACE_INFO);
            f_strErrorMessage = "";
            // 9 is preset so any return that does not set its own code still reports a failure.
            f_nResponseCode = 9;
            try
            {
                // The whole build runs under m_objForSynch. This is the lock that guards key
                // removal and the pending-count check in PushDataToPlugInInterface, so replies
                // cannot drain the pending list while this request is still adding keys.
                lock (m_objForSynch)
                {
                    // Masters are loaded only when both mapping tables are null or empty. If only
                    // the code-to-ISIN table is filled, loading is skipped and the ISIN lookups
                    // below find nothing.
                    if (m_objISINMappedWithFTPlugInInterfaceHashTable == null || m_objISINMappedWithFTPlugInInterfaceHashTable.Count == 0)
                    {
                        if (m_objFTMappedWithISINPlugInInterfaceHashTable == null || m_objFTMappedWithISINPlugInInterfaceHashTable.Count == 0)
                        {
                            if (-1 == ProcessISINCodeMaster())
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "ProcessISINCodeMaster() Failed, Scrip Masters may be absent", CommonConstants.TERMINAL_TRACE_INFO);
                                f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_MASTERS_ABSENT;
                                f_nResponseCode = 9;
                                return -1;
                            }
                        }                                                
                    }
                    
                    // A null InfoFeedISINKey array throws here. The catch block then turns that
                    // into -1 with code 9.
                    int nLen = f_strRequestStructure.InfoFeedISINKey.Length;
                    tagInfoFeedISINKey stIndexCode = new tagInfoFeedISINKey();
                    string strScripInfo = "", strScripKey = "", strPortfolioRequestInfo = "";
                    // The existence check writes this value by ref, and a 0 makes the loop skip
                    // the current ISIN.
                    int nReadTillLastRecord = 1;

                    tagInfoFeedRequestMessageHeader f_strInfoFeedMessageHeader = f_strRequestStructure.InfoFeedMessageHeader;
                    int nSegmentId = f_strInfoFeedMessageHeader.SegmentId;
                    int nInstrumentType = f_strInfoFeedMessageHeader.InstrumentType;
                    int nRequestType = f_strInfoFeedMessageHeader.RequestType;
                    // Holds the request strings to send. arrAddedScripKeys records only the keys
                    // this call added to the pending list, so a failed send can take back exactly
                    // those keys.
                    ArrayList arrPortfolioRequestInfo = new ArrayList();
                    ArrayList arrAddedScripKeys = new ArrayList();
                    for (int l_nLoopCounter = 0; l_nLoopCounter < nLen; l_nLoopCounter++)
                    {
                        stIndexCode = f_strRequestStructure.InfoFeedISINKey[l_nLoopCounter];
                        // A null ISIN, or one that is empty once trailing nulls are removed, is
                        // skipped without any error.
                        if (stIndexCode.ISINCode != null)
                        {
                            string l_strISINCode = CCommonFunctions.RemoveTrailingNullChar(stIndexCode.ISINCode);
                            if (l_strISINCode != "")
                            {
                                string strSeries = "";
                                strScripInfo = "";

                                switch(nSegmentId)
                                {
                                    case CommonConstants.TERMINAL_SEGMENT_BSE_CASH:
                                        if (l_strISINCode != "")
                                        {
                                            // For a new-feed request the ISIN is mapped to its
                                            // feed code through the ISIN table. For request type 3
                                            // the ISIN text is used directly as the code, so it
                                            // must be numeric: Convert.ToInt32 below throws on
                                            // anything else, and the whole request then fails with
                                            // code 9.
                                            if (nRequestType == CommonConstants.TERMINAL_REQUEST_FEED_TYPE_NEW)
                                            {
                                                if (m_objISINMappedWithFTPlugInInterfaceHashTable.Contains(l_strISINCode))
                                                    strScripInfo = m_objISINMappedWithFTPlugInInterfaceHashTable[l_strISINCode].ToString();
                                            } 
                                            else if (nRequestType == 3)
                                                strScripInfo = l_strISINCode;
                                        }
                                        // An ISIN with no mapping, or an unsupported request type,
                                        // leaves strScripInfo empty and the ISIN is skipped.
                                        if (strScripInfo == "")
                                            continue;

                                        // GetMsgCodeForPlugInInterface returns -1 unless the
                                        // segment and instrument type match one of its index
                                        // cases.
                                        int nMsgCode =  GetMsgCodeForPlugInInterface(nSegmentId, nInstrumentType, Convert.ToInt32(strScripInfo), ref strSeries);
                                        // The key has three parts: segment, instrument type and
                                        // code. For code 500325 it is "S|T|500325".
                                        strScripKey = nSegmentId.ToString() + "|" + nInstrumentType.ToString() + "|" + strScripInfo.Trim();

                                        // The existence callback decides whether this key is worth
                                        // requesting, and a 0 returned through nReadTillLastRecord
                                        // drops the ISIN.
                                        l_objWindow_m_eventCheckScripExistance(strScripKey, ref nReadTillLastRecord, nMsgCode);
                                        if (nReadTillLastRecord == 0)
                                            continue;

                                        // The request string is the key with the message code
                                        // inserted as the third field. For message code M,
                                        // "S|T|500325" becomes "S|T|M|500325".
                                        strPortfolioRequestInfo = nSegmentId.ToString() + "|" +
                                                                        nInstrumentType.ToString() + "|" +
                                                                        nMsgCode.ToString() + "|" +                                                                        
                                                                        strScripInfo.Trim();

                                        break;
                                    // This NSE branch mirrors the BSE one, except that here
                                    // request type 2, not 3, takes the ISIN text as the code.
                                    case CommonConstants.TERMINAL_SEGMENT_NSE_CASH:
                                        if (l_strISINCode != "")
                                        {
                                            if (nRequestType == CommonConstants.TERMINAL_REQUEST_FEED_TYPE_NEW)
                                            {
                                                if (m_objISINMappedWithFTPlugInInterfaceHashTable.Contains(l_strISINCode))
                                                    strScripInfo = m_objISINMappedWithFTPlugInInterfaceHashTable[l_strISINCode].ToString();
                                            }
                                            else if (nRequestType == 2)
                                                strScripInfo = l_strISINCode;
                                        }
                                        // Unmapped ISINs and other request types are skipped here
                                        // as well.
                                        if (strScripInfo == "")
                                            continue;
                                        nMsgCode = GetMsgCodeForPlugInInterface(nSegmentId, nInstrumentType, Convert.ToInt32(strScripInfo), ref strSeries);

                                        // New feed requests add the series and a trailing "N" to
                                        // the key. The key and the request carry the feed's NSE
                                        // equity instrument type (1), as its touchlines do, not
                                        // the plug-in's 2: code 2885 and series "EQ" give
                                        // "4|1|2885|EQ|N". Type 2 requests use the three-part form.
                                        if (nRequestType == CommonConstants.TERMINAL_REQUEST_FEED_TYPE_NEW )
                                        {
                                            strScripKey = nSegmentId.ToString() + "|" +
                                                              TickerPlant_NSE.TPSEGMENT_NSE.EQ.ToString() + "|" +
                                                              strScripInfo.Trim() + "|" +
                                                              strSeries + "|" +
                                                              "N";                                         
                                        }
                                        else if (nRequestType == 2)
                                        {
                                            strScripKey = nSegmentId.ToString() + "|" +
                                                              TickerPlant_NSE.TPSEGMENT_NSE.EQ.ToString() + "|" +
                                                              strScripInfo.Trim();
                                        }                                        

                                        // The check sees the five-part or three-part key,
                                        // whichever form was built above.
                                        l_objWindow_m_eventCheckScripExistance(strScripKey, ref nReadTillLastRecord, nMsgCode);
                                        if (nReadTillLastRecord == 0)
                                            continue;
                                        // The request string is the key with the message code
                                        // inserted after the instrument type. For message code M,
                                        // "4|1|2885|EQ|N" becomes "4|1|M|2885|EQ|N".
                                        if (nRequestType == CommonConstants.TERMINAL_REQUEST_FEED_TYPE_NEW)
                                        {
                                                strPortfolioRequestInfo = nSegmentId.ToString() + "|" +
                                                    TickerPlant_NSE.TPSEGMENT_NSE.EQ.ToString() + "|" +
                                                    nMsgCode.ToString() + "|" +
                                                    strScripInfo.Trim() + "|" +
                                                    strSeries + "|" +
                                                    "N";

                                        }
                                        else if (nRequestType == 2)
                                        {
                                            strPortfolioRequestInfo = nSegmentId.ToString() + "|" +
                                                                              TickerPlant_NSE.TPSEGMENT_NSE.EQ.ToString() + "|" +
                                                                              nMsgCode.ToString() + "|" +
                                                                              strScripInfo.Trim();
                                        }
                                      
                                        break;

                                    // For FIMMDA, the ISIN and request type yield a benchmark feed
                                    // code and symbol. A lookup failure, a zero code or an empty
                                    // symbol skips the ISIN.
                                    case CommonConstants.TERMINAL_SEGMENT_FIMMDA_CASH:
                                        {
                                            int nFTCode = 0;
                                            string strSymbol = "";
                                            if ((-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkFTCodeAndSymbol(l_strISINCode, nRequestType, ref nFTCode, ref strSymbol)) || nFTCode == 0 || strSymbol == "")
                                                continue;
                                            // The key-to-ISIN table is created on first use.
                                            if(m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable == null)
                                                m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable = new Hashtable();                                            

                                            // The key is segment, instrument type, code and
                                            // symbol, for example "S|T|1234|SYM".
                                            strScripKey = nSegmentId.ToString() + "|" +
                                                             nInstrumentType.ToString() + "|" +
                                                              nFTCode.ToString().Trim() + "|" +
                                                              strSymbol;

                                            // Where the other segments place a computed message
                                            // code, FIMMDA requests carry a fixed "1", which gives
                                            // "S|T|1|1234|SYM".
                                            strPortfolioRequestInfo = nSegmentId.ToString() + "|" +
                                                                      nInstrumentType.ToString() + "|" +
                                                                      "1" + "|" +
                                                                      nFTCode.ToString().Trim() + "|" +
                                                                      strSymbol;

                                            // If two ISINs map to the same key, the later ISIN
                                            // replaces the earlier one, so the last one wins.
                                            if (m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable.Contains(strScripKey))
                                                m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable[strScripKey] = l_strISINCode;
                                            else
                                                m_objFIMMDAKeyMappedWithISINPlugInInterfaceHashTable.Add(strScripKey, l_strISINCode);
                                        }
                                                                         
                                        break;
                                }
                                // A key that is already pending, whether from this request or from
                                // an earlier one still waiting for data, is not requested again
                                // and is not recorded in arrAddedScripKeys. If every ISIN hits
                                // such keys, the request ends with code 8.
                                if (!m_objScripKeyArrayListDelBcastPlugInInterface.Contains(strScripKey))
                                {
                                    arrPortfolioRequestInfo.Add(strPortfolioRequestInfo);
                                    m_objScripKeyArrayListDelBcastPlugInInterface.Add(strScripKey); 
                                    arrAddedScripKeys.Add(strScripKey);
                                }
                            }
                        }
                    }
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "No. of Broadcast = " + arrPortfolioRequestInfo.Count.ToString(), CommonConstants.TERMINAL_TRACE_INFO);
                    if (arrPortfolioRequestInfo.Count > 0)
                    {
                        // Resetting CancelEvent lets the push methods accept data again for this
                        // request.
                        CancelEvent.Reset();
                        // The request key is segment, instrument type and request type, such as
                        // "4|1|2". ProcessDataForPlugInInterface later splits it again, and
                        // FillOutputResponseStructure rebuilds the response header from it.
                        string strReqKey = nSegmentId.ToString() + "|" + nInstrumentType.ToString() + "|" + nRequestType.ToString();
                        // Records the keep-alive timestamp as the request time, with response time
                        // DateTime.MinValue and status 0. A stored request time is only ever moved
                        // forward.
                        if (-1 == UpdateResponseStatusOfRequest(strReqKey, m_objLastRequestSendKeepAlivePlugInInterfaceDateTime, DateTime.MinValue, 0))
                        {
                            f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                            f_nResponseCode = 9;
                            return -1;
                        }
                       
                        // The key is pushed only when it is not already on the stack, so repeated
                        // requests of the same kind share one entry. The flag tells the failure
                        // path whether this call owns the top entry.
                        bool bReqKeyPushed = !m_objRequestKeyStackPlugInInterface.Contains(strReqKey);
                        if (bReqKeyPushed)                            
                            m_objRequestKeyStackPlugInInterface.Push(strReqKey);
                        // The collected request strings are sent in one call, with an empty string
                        // as the second argument.
                        if (-1 == ProcessPortfolioInfo(arrPortfolioRequestInfo, ""))
                        {
                            // If sending fails, the stack entry pushed here is dropped and the
                            // scrip keys added here leave the pending list, so no response is ever
                            // built for this request.
                            if (bReqKeyPushed && m_objRequestKeyStackPlugInInterface.Count > 0 && m_objRequestKeyStackPlugInInterface.Peek().ToString() == strReqKey)                                
                                m_objRequestKeyStackPlugInInterface.Pop();
                            foreach (string strAddedKey in arrAddedScripKeys)
                                DeleteFromScripKeyArrayListDelBcastPlugInInterface(strAddedKey);
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "ProcessPortfolioInfo() Failed; Problem in Sending Broadcast Request", CommonConstants.TERMINAL_TRACE_INFO);
                            f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                            f_nResponseCode = 9;
                            return -1;
                        }                        
                    }
                    else
                    {
                        // Reached when no ISIN produced a new pending key. That happens when the
                        // list is empty, when every ISIN is unmapped or skipped, or when every key
                        // is already pending.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "ISIN List is blank", CommonConstants.TERMINAL_TRACE_INFO);
                        f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_INVALID_INPUT;
                        f_nResponseCode = 8;
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Conversion errors on non-numeric codes end up here along with any other
                // exception.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", ex.Message, CommonConstants.TERMINAL_TRACE_INFO);
                f_strErrorMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                f_nResponseCode = 9;
                return -1;
            }
            
            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetLorvaDexData()", "Process ended.", CommonConstants.TERMINAL_TRACE_INFO);
            return 0;
        }

        /// <summary>
        /// Returns -1 for any segment other than BSE or NSE and for any instrument type other than
        /// index. Only the NSE index path writes f_strSeries, through GetSeriesForFTCode.
        /// </summary>
        private int GetMsgCodeForPlugInInterface(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strSeries)
        {
            int nMsgCode = -1;
            switch (f_nSegmentId)
            {
                case CommonConstants.SEGMENT_BSE:
                    if (f_nInstrumentType == CommonConstants.INSTRUMENTTYPE_INDEX)
                    {
                        short nHasBSE500 = 0;
                        TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objBSEMasterData = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
                        // A failed BSE index master lookup is logged and leaves the result at -1.
                        if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(f_nFTCode, ref nHasBSE500, ref l_objBSEMasterData))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "GetMsgCode()", " GetMsgCode() Failed.", CommonConstants.TERMINAL_TRACE_INFO);
                        }
                        else
                        {
                            // When the master record has its BSE500 flag set to 1, the A500
                            // message code is used instead of the plain index code.
                            if (nHasBSE500 == 1)
                            {
                                nMsgCode = CommonConstants.MSGCODE_TERMINAL_BSE_INDEX_A500_ORREQSENT;
                            }
                            else
                            {
                                nMsgCode = CommonConstants.MSGCODE_TERMINAL_BSE_INDEX;
                            }
                        }
                    }
                    break;
                case CommonConstants.SEGMENT_NSE:
                    if (f_nInstrumentType == CommonConstants.INSTRUMENTTYPE_INDEX)
                    {
                        TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo m_objNSEEQIndexMasterInfo = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
                        // When the NSE index master lookup returns -1, the series lookup decides
                        // the code: a series found gives the plain index code and a failed lookup
                        // gives the N500 code. A found master record gives the N500 code.
                        if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref m_objNSEEQIndexMasterInfo))
                        {
                            if (-1 == m_objNSEDataInfo.GetSeriesForFTCode(f_nFTCode, ref f_strSeries))
                            {
                                nMsgCode = CommonConstants.MSGCODE_TERMINAL_NSE_INDEX_N500_ORREQSENT;
                            }
                            else
                            {
                                nMsgCode = CommonConstants.MSGCODE_TERMINAL_NSE_INDEX;
                            }
                        }
                        else
                        {
                            nMsgCode = CommonConstants.MSGCODE_TERMINAL_NSE_INDEX_N500_ORREQSENT;
                        }
                    }
                    break;
            }
            return nMsgCode;
        }

        /// <summary>
        /// Inserts or updates the timing and status entry for a request key under a lock on the
        /// hashtable, and returns -1 only if an exception is thrown. Response time and status are
        /// always overwritten. The request time is kept as the later of the stored and given
        /// values. For example, a stored 10:00 updated with DateTime.MinValue, a 10:05 response and
        /// status 1 keeps 10:00 as the request time.
        /// </summary>
        private short UpdateResponseStatusOfRequest(string f_strRequestKey, DateTime f_dtRequestTime, DateTime f_dtResponseTime, short f_nResponseStatus)
        {
            try
            {
                lock (m_objRequestResponsePlugInInterfaceHashTable)
                {
                    // For a key not yet stored this stays DateTime.MinValue, so any real request
                    // time passed in replaces it.
                    DateTime objRequestTime = new DateTime();
                    tagInfoFeedRequestResponseTimeAndStatusStr objRequestResponseTimeAndStatus = new tagInfoFeedRequestResponseTimeAndStatusStr(); ;
                    if (m_objRequestResponsePlugInInterfaceHashTable.Contains(f_strRequestKey))
                    {
                        objRequestResponseTimeAndStatus = (tagInfoFeedRequestResponseTimeAndStatusStr)m_objRequestResponsePlugInInterfaceHashTable[f_strRequestKey];
                        objRequestTime = objRequestResponseTimeAndStatus.RequestDateTime;
                    }
                    if (f_dtRequestTime > objRequestTime)  // If Last Request Time is greater than Recorded Request Time (in Hashtable), then update Last Request Time
                        objRequestTime = f_dtRequestTime;

                    objRequestResponseTimeAndStatus.RequestDateTime = objRequestTime;
                    objRequestResponseTimeAndStatus.ResponseDateTime = f_dtResponseTime;
                    objRequestResponseTimeAndStatus.ResponseStatus = f_nResponseStatus;

                    if (m_objRequestResponsePlugInInterfaceHashTable.Contains(f_strRequestKey))
                        m_objRequestResponsePlugInInterfaceHashTable[f_strRequestKey] = objRequestResponseTimeAndStatus;
                    else
                        m_objRequestResponsePlugInInterfaceHashTable.Add(f_strRequestKey, objRequestResponseTimeAndStatus);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "UpdateResponseStatusOfRequest()", ex.Message, CommonConstants.TERMINAL_TRACE_INFO);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Builds the response header from the request key. At least three key fields set the
        /// segment, instrument type and request type; with fewer they stay 0. Fixed-size byte
        /// fields are zero-padded ASCII. The output is assigned on both paths, and on an exception
        /// it may be only partly filled.
        /// </summary>
        private short FillOutputResponseStructure(string f_strRequestKey, out tagInfoFeedOutputResponseStr f_stOutputResponseStr)
        {
            tagInfoFeedOutputResponseStr l_objInfoFeedOutputResponseStr = new tagInfoFeedOutputResponseStr(); ;
            try
            {
                tagInfoFeedRequestMessageHeader l_stInfoRequestMessageHeader = new tagInfoFeedRequestMessageHeader();
                string[] strArr = f_strRequestKey.Split(CommonConstants.FEED_REQUEST_KEY_DELIMITER);
                if (strArr.Length > 2)
                {
                    l_stInfoRequestMessageHeader.SegmentId = Convert.ToInt32(strArr[0]);
                    l_stInfoRequestMessageHeader.InstrumentType = Convert.ToInt32(strArr[1]);
                    l_stInfoRequestMessageHeader.RequestType = Convert.ToInt32(strArr[2]);
                }
                // The version text is copied into a 20-byte field, and the remaining bytes stay
                // zero.
                l_stInfoRequestMessageHeader.VersionNo = new byte[20];
                byte[] btarr = System.Text.Encoding.ASCII.GetBytes("  9.0.1.0");
                Buffer.BlockCopy(btarr, 0, l_stInfoRequestMessageHeader.VersionNo, 0, btarr.Length);
                l_objInfoFeedOutputResponseStr.InfoFeedMessageHeader = l_stInfoRequestMessageHeader;
                
                // The user key is copied into a 50-byte field. A key longer than 50 ASCII bytes
                // makes BlockCopy throw, and the method then returns -1.
                if (m_strUserKey != "")
                {
                    l_objInfoFeedOutputResponseStr.UserKey = new byte[50];
                    byte[] btUserKey = System.Text.Encoding.ASCII.GetBytes(m_strUserKey);
                    Buffer.BlockCopy(btUserKey, 0, l_objInfoFeedOutputResponseStr.UserKey, 0, btUserKey.Length);
                }

                string strResponseMessage = "Success";
                // The "Success" message is written only when a user key is present; otherwise
                // ResponseMessage stays null.
                if (m_strUserKey != "")
                {
                    l_objInfoFeedOutputResponseStr.ResponseMessage = new byte[100];
                    byte[] btResponseMessage = System.Text.Encoding.ASCII.GetBytes(strResponseMessage);
                    Buffer.BlockCopy(btResponseMessage, 0, l_objInfoFeedOutputResponseStr.ResponseMessage, 0, btResponseMessage.Length);
                }
                f_stOutputResponseStr = l_objInfoFeedOutputResponseStr;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "FillOutputResponseStructure()", ex.Message, CommonConstants.TERMINAL_TRACE_INFO);
                f_stOutputResponseStr = l_objInfoFeedOutputResponseStr;
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Takes one reply for a pending key. Returns 0 without storing anything while CancelEvent
        /// is signalled. Returns -1 when building the final response fails or an exception is
        /// thrown; in the exception case a delete request for the key is still sent.
        /// </summary>
        public short PushDataToPlugInInterface(CGeneralMessage f_objGeneralMessage, string f_strKeyInfo)
        {
            try
            {
                if (CancelEvent.WaitOne(0, false))
                    return 0;
                // The segment of this message is the one used to build the DataSet if this reply
                // completes the request.
                int nSegmentId = f_objGeneralMessage.GetSegmentId();

                CPlugInInterfaceDataInfo l_objPlugInInterfaceDataInfo = new CPlugInInterfaceDataInfo();
                // The message is copied into a new info object, which replaces any earlier data
                // stored under the same key.
                l_objPlugInInterfaceDataInfo.CopyFrom(f_objGeneralMessage);
                UpdateMainKeyDataPlugInInterfaceHashTable(f_strKeyInfo, l_objPlugInInterfaceDataInfo);

                // The delete calls take arrays, so the single key is wrapped in one.
                string[] l_strSDRArray = new string[] { f_strKeyInfo };
                string[] l_strKeyArray = f_strKeyInfo.Split('|');

                // For keys starting with "4|1", the five-part "...|EQ|N" form goes to
                // SendBcastDeleteRequestToServer with 1, and the three-part form goes to
                // ProcessBCastIndicesDeleteReq with 2. Segment 4 keys with any other instrument
                // type send no delete, and all other segments use SendBcastDeleteRequestToServer.
                if (Convert.ToInt32(l_strKeyArray[0]) == 4)
                {
                    if (Convert.ToInt32(l_strKeyArray[1]) == 1)
                    {
                        if (l_strKeyArray.Length > 3)
                            SendBcastDeleteRequestToServer(l_strSDRArray, 1);
                        else
                            ProcessBCastIndicesDeleteReq(l_strSDRArray, 2);
                    }
                }
                else
                    SendBcastDeleteRequestToServer(l_strSDRArray, 1);

                // Removal and the emptiness test share one lock, so the count reflects the list
                // just after this key was removed.
                bool bAllKeysAnswered;
                lock (m_objForSynch)
                {
                    DeleteFromScripKeyArrayListDelBcastPlugInInterface(f_strKeyInfo);
                    bAllKeysAnswered = m_objScripKeyArrayListDelBcastPlugInInterface.Count == 0;
                }

                // When the last pending key has answered, the response is built. If that fails, a
                // task carrying no data, the failure text and status 9 is queued so the plug-in
                // still gets an answer.
                if (bAllKeysAnswered && (-1 == ProcessDataForPlugInInterface(nSegmentId)))
                {
                    string strMessage = TERMINAL_PLUGIN_RESPONSEMESSAGE_METHOD_FAILED;
                    byte[] btMessage = System.Text.Encoding.ASCII.GetBytes(strMessage);
                    int nStatus = 9;
                    m_objSingleTonPlugInInterfaceThread.AddTaskToThreadProcess(m_objPlugInInterfaceThreadCallback, null, null, btMessage, nStatus);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                string[] l_strSDRArray = new string[] { f_strKeyInfo };
                SendBcastDeleteRequestToServer(l_strSDRArray, 1);
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "PushDataToPlugInInterface()", ex.Message, CommonConstants.TERMINAL_TRACE_INFO);
                return -1;
            }
            
            return 0;

        }

        /// <summary>
        /// Passes the raw bytes straight to the plug-in thread. It does not touch the pending list,
        /// the request stack or the data table. An empty header array and an empty message are
        /// sent, with the message length in the status slot.
        /// </summary>
        public short PushByteDataToPlugInInterface(byte[] f_btMessage, int f_nMessageLen, string f_strKeyInfo)
        {
            try
            {
                if (CancelEvent.WaitOne(0, false))
                    return 0;
                byte[] btResponseData = new byte[0];
                string strResponseMessage = "";
                byte[] btResponseMessage = System.Text.Encoding.ASCII.GetBytes(strResponseMessage);
                m_objSingleTonPlugInInterfaceThread.AddTaskToThreadProcess(m_objPlugInInterfaceThreadCallback, btResponseData, f_btMessage, btResponseMessage, f_nMessageLen);
            }
            catch (Exception ex)
            {
                string[] l_strSDRArray = new string[] { f_strKeyInfo };
                SendBcastDeleteRequestToServer(l_strSDRArray, 1);
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "PushByteDataToPlugInInterface()", ex.Message, CommonConstants.TERMINAL_TRACE_INFO);
                return -1;
            }
            return 0;
        }



        /// <summary>
        /// Holds the data-table lock for the whole build, so
        /// UpdateMainKeyDataPlugInInterfaceHashTable and the clear wait until it finishes. Returns
        /// -1 on an empty stack, on any failed step, or on an exception, which is not logged.
        /// </summary>
        private short ProcessDataForPlugInInterface(int f_nSegmentId)
        {
            try
            {
                lock (m_objMainKeyDataPlugInInterfaceHashTable)
                {
                    DataSet l_objOutputResponse = null;
                    string l_strSeries = "";
                    string l_strKey = "";
                    string[] l_strDumparr;
                    // The request key is popped before any step that can fail, so a failure later
                    // in this method still consumes it.
                    if (m_objRequestKeyStackPlugInInterface.Count > 0)
                        l_strKey = m_objRequestKeyStackPlugInInterface.Pop().ToString();
                    else
                        return -1;
                    if (l_strKey != "")
                    {
                        l_strDumparr = l_strKey.Split(CommonConstants.FEED_REQUEST_KEY_DELIMITER);
                        if (l_strDumparr.Length > 1)
                            l_strSeries = l_strDumparr[2];
                    }
                    // The third field of a key built by GetLorvaDexData is the request type, so
                    // "4|1|2" passes 2 here. An empty key makes Convert.ToInt32 throw, and the
                    // method returns -1.
                    int l_nNoOfSeries = Convert.ToInt32(l_strSeries);

                    if (-1 == ProcessDataFromMainKeyDataPlugInInterfaceHashTable(ref l_objOutputResponse, f_nSegmentId, l_nNoOfSeries))
                        return -1;

                    tagInfoFeedOutputResponseStr l_objInfoFeedOutputResponseStr;
                    if (-1 == FillOutputResponseStructure(l_strKey, out l_objInfoFeedOutputResponseStr))
                        return -1;


                    // The header struct is marshalled into its fixed binary layout.
                    byte[] btMessage = StructToByteBuffer(l_objInfoFeedOutputResponseStr);
                    byte[] btData = null;
                    if ((-1 == CompressDataSet(l_objOutputResponse, ref btData)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessDataForPlugInInterface()", "CompressDataSet() Failed", CommonConstants.TERMINAL_TRACE_INFO);
                        return -1;
                    }
                    // The table is cleared only after its contents are serialized into btData, so
                    // the next request starts with no data.
                    ClearMainKeyDataPlugInInterfaceHashTable();

                    // Passing DateTime.MinValue keeps the stored request time. The response time
                    // becomes now and the status becomes 1.
                    if (-1 == UpdateResponseStatusOfRequest(l_strKey, DateTime.MinValue, DateTime.Now, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "ProcessDataForPlugInInterface()", "UpdateResponseStatusOfRequest() Failed", CommonConstants.TERMINAL_TRACE_INFO);
                        return -1;
                    }

                    string strResponseMessage = "";
                    byte[] btResponseMessage = System.Text.Encoding.ASCII.GetBytes(strResponseMessage);
                    int nStatus = 1;
                    // The queued task carries the header bytes, the serialized DataSet, an empty
                    // message and status 1.
                    m_objSingleTonPlugInInterfaceThread.AddTaskToThreadProcess(m_objPlugInInterfaceThreadCallback, btMessage, btData, btResponseMessage, nStatus);

                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// Reverses StructToByteBuffer: the bytes are copied to unmanaged memory and read back as
        /// StructureName, using its marshalling layout.
        /// </summary>
        public StructureName ByteBufferToStruct<StructureName>(byte[] data)
        {
            // Allocated unmanaged memory for the byte array.
            IntPtr buffer = Marshal.AllocHGlobal(data.Length);

            // Copy the managed byte array into the unmanaged array.
            Marshal.Copy(data, 0, buffer, data.Length);

            // Map the unmanaged memory to the StructureName
            StructureName result =
                (StructureName)Marshal.PtrToStructure(buffer, typeof(StructureName));

            // Free the unmanaged memory.
            Marshal.FreeHGlobal(buffer);

            return result;
        }
        /// <summary>
        /// Returns the marshalled bytes of a structure, with the size taken from Marshal.SizeOf, or
        /// null instead of throwing on any failure.
        /// </summary>
        public byte[] StructToByteBuffer(object o)
        {
            try
            {
                Int32 size = Marshal.SizeOf(o);
                // Both managed and unmanaged buffers required.
                IntPtr ptr = Marshal.AllocHGlobal(size);
                // Unmanaged copy.
                Marshal.StructureToPtr(o, ptr, false);
                // Managed byte array.
                byte[] bytes = new byte[size];
                // Copy from unmanaged to managed.
                Marshal.Copy(ptr, bytes, 0, size);
                // Free the unmanaged memory.
                Marshal.FreeHGlobal(ptr);
                return bytes;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 0 with the output set to a new array holding exactly the bytes the overload
        /// produced. The output is set to null first, so after an exception, which returns -1, it
        /// is null.
        /// </summary>
        private short CompressDataSet(DataSet f_dsUncompressed, ref byte[] f_btCompressedDataSet)
        {
            try
            {
                StringBuilder strData = new StringBuilder();
                byte[] btData = null;
                Int32 nUncompressedTotalBytes = 0;
                Int32 nCompressedTotalBytes = 0;

                f_btCompressedDataSet = null;
                btData = CompressDataSet(f_dsUncompressed);

                nUncompressedTotalBytes = btData.Length;
                nCompressedTotalBytes = nUncompressedTotalBytes;

                f_btCompressedDataSet = new byte[nCompressedTotalBytes];
                Buffer.BlockCopy(btData, 0, f_btCompressedDataSet, 0, nCompressedTotalBytes);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FEEDPLUGININTERFACE_TERMINAL_APP, "CompressDataSet()", ex.Message, CommonConstants.TERMINAL_TRACE_INFO);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Switches the DataSet to binary remoting format before BinaryFormatter serializes it,
        /// which also changes the caller's DataSet. The bytes returned are the serialized stream as
        /// produced.
        /// </summary>
        private byte[] CompressDataSet(DataSet ds)
        {
            ds.RemotingFormat = SerializationFormat.Binary;
            BinaryFormatter bFormatter = new BinaryFormatter();
            MemoryStream bstream = new MemoryStream();
            bFormatter.Serialize(bstream, ds);

            byte[] buffer = bstream.ToArray();

            MemoryStream objOutputStream = new MemoryStream();
            objOutputStream.Write(buffer, 0, buffer.Length);
            objOutputStream.Flush();
            objOutputStream.Close();
            return (byte[])buffer;
        }

        /// <summary>
        /// Encrypts with RijndaelManaged under its default mode and padding. The salt is the ASCII
        /// text of the user key's length, so a 12-character key gives the salt "12". The 32-byte
        /// key and 16-byte IV are two consecutive reads from one PasswordDeriveBytes over
        /// m_strUserKey, so they differ. On any failure, including a null user key, it logs a
        /// critical entry and returns null.
        /// </summary>
        public byte[] Encrypt(byte[] DataToBeEncrypted)
        {
            try
            {
                RijndaelManaged RijndaelKey = new RijndaelManaged();
                string crypto = m_strUserKey;
                byte[] encodedBytes = DataToBeEncrypted;
                byte[] IVKeyBytes = Encoding.ASCII.GetBytes(crypto.Length.ToString());
                PasswordDeriveBytes DeriveKey = new PasswordDeriveBytes(crypto, IVKeyBytes);
                ICryptoTransform encryptor = RijndaelKey.CreateEncryptor(DeriveKey.GetBytes(32), DeriveKey.GetBytes(16));

                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(encodedBytes, 0, encodedBytes.Length);
                cryptoStream.FlushFinalBlock();
                byte[] CipherBytes = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                byte[] EncryptedData = CipherBytes;
                return EncryptedData;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CommonFunctions.cs", "Encrypt()", ex.Message, CommonConstants.TERMINAL_TRACE_CRITICAL);
                return null;
            }
        }

        /// <summary>
        /// Takes the lock on m_objForSynch, the same lock under which GetLorvaDexData changes
        /// the list.
        /// </summary>
        private void DeleteFromScripKeyArrayListDelBcastPlugInInterface(string f_strKey)
        {
            // Removing a key that is absent does nothing. GetLorvaDexData checks Contains before
            // adding, so the list never holds duplicates, and one Remove is enough to clear a key.
            lock (m_objForSynch)
            {
                if (m_objScripKeyArrayListDelBcastPlugInInterface.Contains(f_strKey))
                    m_objScripKeyArrayListDelBcastPlugInInterface.Remove(f_strKey);
            }
        }

        #region Methods for Storing Scrip-wise data in Hashtable

        /// <summary>
        /// Inserts or replaces the data for a key, so a later reply for the same key overwrites the
        /// earlier one. It locks the table itself, which ProcessDataForPlugInInterface also locks
        /// while it builds a response.
        /// </summary>
        private void UpdateMainKeyDataPlugInInterfaceHashTable(string l_strKey, CPlugInInterfaceDataInfo f_objPlugInInterfaceDataInfo)
        {
            lock (m_objMainKeyDataPlugInInterfaceHashTable)
            {
                if (m_objMainKeyDataPlugInInterfaceHashTable.Contains(l_strKey))
                    m_objMainKeyDataPlugInInterfaceHashTable[l_strKey] = f_objPlugInInterfaceDataInfo;
                else
                    m_objMainKeyDataPlugInInterfaceHashTable.Add(l_strKey, f_objPlugInInterfaceDataInfo);
            }
        }

        /// <summary>
        /// Clears all stored data under the same lock that ProcessDataForPlugInInterface already
        /// holds when it calls this method.
        /// </summary>
        private void ClearMainKeyDataPlugInInterfaceHashTable()
        {
            lock (m_objMainKeyDataPlugInInterfaceHashTable)
            {
                m_objMainKeyDataPlugInInterfaceHashTable.Clear();
            }
        }

        #endregion 
    }
}
