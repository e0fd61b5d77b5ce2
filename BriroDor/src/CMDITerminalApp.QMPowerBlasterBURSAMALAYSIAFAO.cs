/*
 * Builds binary control-broadcast request messages and passes them to the communication client
 * interface. The query-module methods each send at most one single-record request for a
 * pipe-delimited key. They use m_objStrategyBCastMonitor's instance counts to decide whether a
 * request goes out, and reuse the unique request number it stores for that key. The Bursa Malaysia
 * commodity FAO methods walk a list of items and ask m_objControlBCastMonitor whether each key is
 * new or was removed for the last time. They pack the qualifying items into messages of up to 20
 * records and send one when a batch fills or the list ends. Every path fills a fixed 50-slot
 * struct, trims the header length to the records actually used, and converts it with
 * m_objHostToNetworkConversion. It sends under code 100 only while the connection status is 1, and
 * the shared m_nBCast counters pause the loops for 100 ms after every 20 items queued.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Resources;
using System.Reflection;
using System.Threading;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_QueryModule;

using TickerPlant_UI;

using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_AgriWatch;
using TickerPlant_FBIL;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_LME;

//used for News Refernece
using NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_BSEINX;
using TickerPlant_NCX;
using TickerPlant_NSEL;
using TorveZo;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_LIFFE;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DGCX;
using TickerPlant_SGX;
using TickerPlant_ICEX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_SMX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CMOTSNews;
using TordaVia;
using SelveLor;

using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_TPContributors;
using DalvaRix;

using VelviNor;

using Tickerplant_SpreadSymbol;
using Microsoft.Win32;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// When true, ProcessQMCntrlBCastReqPowerBlaster skips CheckAndAddCondInstances, so
        /// nCondInstances stays 0 and the request is built and sent again without touching the
        /// monitor's instance count.
        /// </summary>
        public bool m_bIsQueryReconnectingReq;
        /// <summary>
        /// Running counter for new UniqueRequestNo values. It is pre-incremented before use, so a
        /// value of 5 gives the next unseen key the number 6 and leaves the field at 6.
        /// </summary>
        public short m_nQMIndexCode;

        /// <summary>
        /// Keeps, per query key, the condition-instance count and the unique request number, which
        /// the subscribe and delete paths here read and update.
        /// </summary>
        private CStrategyBCastMonitor m_objStrategyBCastMonitor;


        /// <summary>
        /// Holds the Bursa Malaysia touchline and additional detail records. The delete path
        /// removes an item's records here once the monitor reports the item's final removal.
        /// </summary>
        private CBURSAMALAYSIADataInfo m_objBURSAMALAYSIADataInfo;


        #region Query Module

        /// <summary>
        /// Sends a delete request (message code 10257) for one OPM query key, which must have seven
        /// pipe-separated numeric fields: segment, instrument, contract, study type, duration,
        /// condition type and query indicator. A key with fewer fields, or a field that is not a
        /// number or does not fit in a short, throws inside the try block. The exception is logged
        /// and the method returns -1, as it does for any monitor, conversion or send failure; it
        /// returns 0 otherwise, including when nothing is sent.
        /// </summary>
        private short ProcessQMDeleteBCastReqOPM(string f_strKey)
        {
            short nSegmentCode = 0;
            short nInstrumentCode = 0;
            short nStudyTypeCode = 0;
            short nDataDurationPeriod = 0;
            short nConditionTypeCode = 0;
            short nQueryIndicator = 0;
            short nQueryIndexCode = 0;
            string strKey;
            short nCondInstances;
            short nContractCode = 0;

            tagInfoFeedOPMCntrlBCastReqMsg objInfoFeedOPMCntrlBCastReqMsg;
            tagInfoFeedOPMProfileReq objInfoFeedOPMProfileReq;
            byte[] pbyNetworkMessage;
            int nMsgCode;

            try
            {
                strKey = f_strKey;
                nCondInstances = 0;

                // The monitor updates its instance count for the key and reports the count through
                // nCondInstances; a -1 result stops the method before anything is built.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCondInstances))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOPM()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                // A reported count of zero ends the call with success and no network message, so a
                // delete request is only built when the monitor reports a nonzero count.
                if (0 == nCondInstances)
                {
                    return 0;
                }

                // The request number comes from the monitor rather than from m_nQMIndexCode, so
                // the delete carries the number already stored for this key.
                nQueryIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // For a key such as "1|2|0|3|5|1|1" the fields become segment 1, instrument 2,
                // contract 0, study 3, duration 5, condition 1 and indicator 1.
                string[] strTemp = strKey.Split('|');

                nSegmentCode = Convert.ToInt16(strTemp[0]);
                nInstrumentCode = Convert.ToInt16(strTemp[1]);
                nContractCode = Convert.ToInt16(strTemp[2]);
                nStudyTypeCode = Convert.ToInt16(strTemp[3]);
                nDataDurationPeriod = Convert.ToInt16(strTemp[4]);
                nConditionTypeCode = Convert.ToInt16(strTemp[5]);
                nQueryIndicator = Convert.ToInt16(strTemp[6]);

                objInfoFeedOPMCntrlBCastReqMsg = new tagInfoFeedOPMCntrlBCastReqMsg();
                objInfoFeedOPMProfileReq = new tagInfoFeedOPMProfileReq();

                // The struct marshals with a fixed array of 50 profile records, so the array must
                // exist at full size even though only slot 0 is filled.
                objInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq = new tagInfoFeedOPMProfileReq[50];

                objInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                objInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                objInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentCode;

                objInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10257;
                objInfoFeedOPMCntrlBCastReqMsg.NoOfRecords = 1;
                // The header length drops the 49 unused slots: full struct size minus 50 records
                // plus NoOfRecords records. If the struct marshals to 1200 bytes and each record
                // to 20, the length is 1200 - 1000 + 20 = 220.
                objInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedOPMCntrlBCastReqMsg) - 50 * Marshal.SizeOf(objInfoFeedOPMProfileReq) + objInfoFeedOPMCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedOPMProfileReq);
                objInfoFeedOPMCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                // The profile record is filled completely before it is stored in slot 0, so slot 0
                // holds every field set here.
                objInfoFeedOPMProfileReq.QueryIndicator = nQueryIndicator;
                objInfoFeedOPMProfileReq.RequestedSegmentId = nSegmentCode;
                objInfoFeedOPMProfileReq.RequestedInstrumentType = nInstrumentCode;
                objInfoFeedOPMProfileReq.ContractType = nContractCode;
                objInfoFeedOPMProfileReq.StudyType = nStudyTypeCode;
                objInfoFeedOPMProfileReq.DataDurationPeriod = nDataDurationPeriod;
                objInfoFeedOPMProfileReq.ConditionType = nConditionTypeCode;
                objInfoFeedOPMProfileReq.UniqueRequestNo = nQueryIndexCode;

                objInfoFeedOPMCntrlBCastReqMsg.OPMProfileReq[0] = objInfoFeedOPMProfileReq;

                // The buffer is sized to the trimmed length, so the conversion writes the header,
                // user id and one record, but none of the empty slots.
                pbyNetworkMessage = new byte[objInfoFeedOPMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedOPMCntrlBCastReqMsg, ref pbyNetworkMessage))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOPM()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                // 100 is the code handed to SendMessageToCommCliInterface; the feed's own message
                // code travels inside the header.
                nMsgCode = 100;
                // If the connection status is not 1, the built message is dropped and the method
                // still returns 0.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(nMsgCode, pbyNetworkMessage, pbyNetworkMessage.Length))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOPM()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOPM()", ex.Message, 1);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Sends a PowerBlaster subscribe request (message code 10258) for one seven-field query
        /// key, then records the key's request number in the monitor. Users without privilege (19,
        /// 14) get a return of 0 and nothing is sent. Parse, monitor, conversion and send failures
        /// are logged and return -1.
        /// </summary>
        private short ProcessQMCntrlBCastReqPowerBlaster(string f_strKey)
        {
            try
            {
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) == 0)
                {
                    return 0;
                }

                short nSegmentCode = 0;
                short nInstrumentCode = 0;
                short nStudyTypeCode = 0;
                short nDataDurationPeriod = 0;
                short nConditionTypeCode = 0;
                short nQueryIndicator = 0;
                short nQueryIndexCode = 0;
                string strKey;
                short nCondInstances;
                short nContractCode = 0;

                strKey = f_strKey;
                nCondInstances = 0;

                // On a reconnect pass the monitor is not consulted, so every key passed in is sent
                // again with its existing count left as it was.
                if (false == m_bIsQueryReconnectingReq)
                {
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nCondInstances))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerBlaster()", " CheckAndAddCondInstances() Failed.", 1);
                        return -1;
                    }
                }

                // Only a reported count of zero leads to a message; any other count returns 0 with
                // nothing sent and no index recorded.
                if (0 == nCondInstances)
                {
                    string[] strTemp = strKey.Split('|');

                    nSegmentCode = Convert.ToInt16(strTemp[0]);
                    nInstrumentCode = Convert.ToInt16(strTemp[1]);
                    nContractCode = Convert.ToInt16(strTemp[2]);
                    nStudyTypeCode = Convert.ToInt16(strTemp[3]);
                    nDataDurationPeriod = Convert.ToInt16(strTemp[4]);
                    nConditionTypeCode = Convert.ToInt16(strTemp[5]);
                    nQueryIndicator = Convert.ToInt16(strTemp[6]);

                    // A key with no stored index gets a fresh number from the counter. A known key
                    // reuses its stored number, so repeated subscriptions to one key keep the same
                    // UniqueRequestNo.
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        nQueryIndexCode = ++m_nQMIndexCode;
                    }
                    else
                    {
                        nQueryIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    tagInfoFeedPowerBlasterCntrlBCastReqMsg objInfoFeedPowerBlasterCntrlBCastReqMsg;
                    objInfoFeedPowerBlasterCntrlBCastReqMsg = new tagInfoFeedPowerBlasterCntrlBCastReqMsg();

                    tagInfoFeedPowerBlasterProfileReq objInfoFeedPowerBlasterProfileReq;
                    objInfoFeedPowerBlasterProfileReq = new tagInfoFeedPowerBlasterProfileReq();

                    objInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq = new tagInfoFeedPowerBlasterProfileReq[50];

                    objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                    objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentCode;

                    objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10258;

                    objInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords = 1;
                    // Same trimming as the OPM path: one PowerBlaster record is counted in place
                    // of the 50-slot array.
                    objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPowerBlasterCntrlBCastReqMsg) - 50 * Marshal.SizeOf(objInfoFeedPowerBlasterProfileReq) + objInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedPowerBlasterProfileReq);
                    objInfoFeedPowerBlasterCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    objInfoFeedPowerBlasterProfileReq.QueryIndicator = nQueryIndicator;
                    objInfoFeedPowerBlasterProfileReq.RequestedSegmentId = nSegmentCode;
                    objInfoFeedPowerBlasterProfileReq.RequestedInstrumentType = nInstrumentCode;
                    objInfoFeedPowerBlasterProfileReq.ContractType = nContractCode;
                    objInfoFeedPowerBlasterProfileReq.StudyType = nStudyTypeCode;
                    objInfoFeedPowerBlasterProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    objInfoFeedPowerBlasterProfileReq.ConditionType = nConditionTypeCode;
                    objInfoFeedPowerBlasterProfileReq.UniqueRequestNo = nQueryIndexCode;

                    objInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[0] = objInfoFeedPowerBlasterProfileReq;

                    byte[] pbyNetworkMessage;
                    pbyNetworkMessage = new byte[objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPowerBlasterCntrlBCastReqMsg, ref pbyNetworkMessage))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerBlaster()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    int nMsgCode = 100;
                    // When the connection is closed, the send is skipped but execution continues,
                    // so the query index below is still recorded.
                    if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(nMsgCode, pbyNetworkMessage, pbyNetworkMessage.Length))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerBlaster()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }

                    // The key is recorded with the current value of m_nQMIndexCode, which equals
                    // nQueryIndexCode only when this call drew a new number.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerBlaster()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerBlaster()", ex.Message, 1);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Sends a PowerBlaster delete request (message code 10259) for one seven-field key. It
        /// follows the OPM delete steps with the PowerBlaster structs: the monitor updates the
        /// count first, and a count of zero ends the call with 0 and nothing sent.
        /// </summary>
        private short ProcessQMDeleteBCastReqPowerBlaster(string f_strKey)
        {
            short nSegmentCode = 0;
            short nInstrumentCode = 0;
            short nStudyTypeCode = 0;
            short nDataDurationPeriod = 0;
            short nConditionTypeCode = 0;
            short nQueryIndicator = 0;
            short nQueryIndexCode = 0;
            string strKey;
            short nCondInstances;
            short nContractCode = 0;

            try
            {
                strKey = f_strKey;
                nCondInstances = 0;

                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nCondInstances))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerBlaster()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                if (0 == nCondInstances)
                {
                    return 0;
                }

                // The stored request number for the key is read before parsing, so the delete
                // names the same number used when the key was subscribed.
                nQueryIndexCode = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                string[] strTemp = strKey.Split('|');

                nSegmentCode = Convert.ToInt16(strTemp[0]);
                nInstrumentCode = Convert.ToInt16(strTemp[1]);
                nContractCode = Convert.ToInt16(strTemp[2]);
                nStudyTypeCode = Convert.ToInt16(strTemp[3]);
                nDataDurationPeriod = Convert.ToInt16(strTemp[4]);
                nConditionTypeCode = Convert.ToInt16(strTemp[5]);
                nQueryIndicator = Convert.ToInt16(strTemp[6]);

                tagInfoFeedPowerBlasterCntrlBCastReqMsg objInfoFeedPowerBlasterCntrlBCastReqMsg;
                objInfoFeedPowerBlasterCntrlBCastReqMsg = new tagInfoFeedPowerBlasterCntrlBCastReqMsg();

                tagInfoFeedPowerBlasterProfileReq objInfoFeedPowerBlasterProfileReq;
                objInfoFeedPowerBlasterProfileReq = new tagInfoFeedPowerBlasterProfileReq();

                objInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq = new tagInfoFeedPowerBlasterProfileReq[50];

                objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentCode;

                objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10259;

                objInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords = 1;
                // The header length counts the fixed part plus exactly one record, as in the
                // subscribe path.
                objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPowerBlasterCntrlBCastReqMsg) - 50 * Marshal.SizeOf(objInfoFeedPowerBlasterProfileReq) + objInfoFeedPowerBlasterCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedPowerBlasterProfileReq);
                objInfoFeedPowerBlasterCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                objInfoFeedPowerBlasterProfileReq.QueryIndicator = nQueryIndicator;
                objInfoFeedPowerBlasterProfileReq.RequestedSegmentId = nSegmentCode;
                objInfoFeedPowerBlasterProfileReq.RequestedInstrumentType = nInstrumentCode;
                objInfoFeedPowerBlasterProfileReq.ContractType = nContractCode;
                objInfoFeedPowerBlasterProfileReq.StudyType = nStudyTypeCode;
                objInfoFeedPowerBlasterProfileReq.DataDurationPeriod = nDataDurationPeriod;
                objInfoFeedPowerBlasterProfileReq.ConditionType = nConditionTypeCode;
                objInfoFeedPowerBlasterProfileReq.UniqueRequestNo = nQueryIndexCode;

                objInfoFeedPowerBlasterCntrlBCastReqMsg.PowerBlasterProfileReq[0] = objInfoFeedPowerBlasterProfileReq;

                byte[] pbyNetworkMessage;
                pbyNetworkMessage = new byte[objInfoFeedPowerBlasterCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPowerBlasterCntrlBCastReqMsg, ref pbyNetworkMessage))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerBlaster()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                int nMsgCode = 100;
                // A closed connection means the built request is discarded and the method returns
                // 0.
                if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(nMsgCode, pbyNetworkMessage, pbyNetworkMessage.Length))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerBlaster()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerBlaster()", ex.Message, 1);
                return -1;
            }

            return 0;
        }

        #endregion Query Module

        /// <summary>
        /// Sends Bursa Malaysia commodity FAO touchline subscribe requests (message code 10156,
        /// segment 50) for a list of profile records, in messages of up to 20 records. There is no
        /// try/catch here, so a list element of another type throws an InvalidCastException that
        /// propagates to the caller. A CreateKey, monitor, conversion or send failure returns -1 at
        /// once; batches already sent stay sent, and the remaining items are not processed.
        /// </summary>
        private short ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast(ArrayList f_objBURSAMALAYSIACOMMODITYFAOTouchlineProfileData, short f_nControlBCastType)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1) == 0)
            {
                return 0;
            }

            int nTotalCount;
            int nMsgsCount;
            int nTotalCQSItems;
            nTotalCQSItems = f_objBURSAMALAYSIACOMMODITYFAOTouchlineProfileData.Count;

            short nIsKeyExist = 0;
            nMsgsCount = 0;
            nTotalCount = 0;

            TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg;
            objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg = new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();

            TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData;
            String strKey;
            byte[] pbyNetworkMessage;
            int nMsgCode;
            foreach (object stObject in f_objBURSAMALAYSIACOMMODITYFAOTouchlineProfileData)
            {
                // The shared processed-items counter is bumped per item, so the throttle below can
                // tell whether more work remains across the whole broadcast.
                m_nBCastProcessedItems++;
                objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData = (TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq)stObject;

                // At the start of each batch the header and a fresh 50-slot array are created, so
                // records from an earlier batch do not carry into the next message.
                if (nMsgsCount == 0)
                {
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.InfoFeedMsgHeader.InstrumentType = (short)TickerPlant_Common.CInstrumentType.FIRST;
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.InfoFeedMsgHeader.SegmentId = 50;
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.InfoFeedMsgHeader.MsgCode = 10156;
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.BURSAMALAYSIAProfileReq = new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq[50];
                }

                strKey = "";
                // The key is built from segment 50, the FIRST instrument type, the item's FTCode
                // and ExchangeSymbol, and is trimmed before every monitor call.
                if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(
                                                                50,
                                                                (short)TickerPlant_Common.CInstrumentType.FIRST,
                                                                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData.FTCode,
                                                                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData.ExchangeSymbol,
                                                                ref strKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,
                                                            "ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast()",
                                                            "CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey() Failed",
                                                            1);
                    return -1;
                }

                //FIXED CONTROL BROADCAST
                if (f_nControlBCastType == 1)
                {
                    // For fixed control broadcasts, a key the monitor does not yet hold as fixed
                    // raises the market-watch count. This check runs before
                    // CheckAndAddScripInstances is called for the key.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }

                nIsKeyExist = 0;
                // The monitor registers the instance and reports through nIsKeyExist whether the
                // key was already present. Only a 0 result puts the item into the outgoing batch.
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(),
                                                                        f_nControlBCastType, 
                                                                        (short)TickerPlant_Common.CInstrumentType.FIRST,
                                                                        ref nIsKeyExist))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast()", " CheckAndAddScripInstances() Failed.", 1);
                    return -1;
                }

                if (0 == nIsKeyExist)
                {
                    // ExchangeSymbol gets a fresh 21-byte buffer and the source bytes are copied
                    // to its start. A source longer than 21 bytes makes Buffer.BlockCopy throw an
                    // ArgumentException, which leaves this method uncaught.
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.BURSAMALAYSIAProfileReq[nMsgsCount].ExchangeSymbol = new byte[21];
                    objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.BURSAMALAYSIAProfileReq[nMsgsCount].FTCode = objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData.FTCode;
                    Buffer.BlockCopy(objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData.ExchangeSymbol, 0, objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.BURSAMALAYSIAProfileReq[nMsgsCount].ExchangeSymbol, 0, objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestData.ExchangeSymbol.Length);
                    nMsgsCount++;

                    m_nBCastSentItems++;
                }

                nTotalCount++;

                // A message goes out when 20 records are queued or the last item has been seen.
                // For 45 new items this gives messages of 20, 20 and 5 records. If the final batch
                // is empty because every key already existed, nothing is sent but the batch count
                // is still reset.
                if (nMsgsCount >= 20 || nTotalCount >= nTotalCQSItems)
                {
                    if (nMsgsCount > 0)
                    {
                        objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.NoOfRecords = nMsgsCount;
                        // The length uses the marshalled type sizes: the fixed part plus
                        // NoOfRecords records, leaving out the 50 - NoOfRecords unused slots.
                        objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq)) + objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq));

                        pbyNetworkMessage = new byte[objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBURSAMALAYSIACOMMODITYFAOTouchlineControlBCastRequestMsg, ref pbyNetworkMessage))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        nMsgCode = 100;

                        // With the connection closed the batch is dropped, but the monitor has
                        // already counted its keys and the loop continues.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nMsgCode, pbyNetworkMessage, pbyNetworkMessage.Length))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }

                    nMsgsCount = 0;
                }

                // While more items remain in the overall broadcast, every 20 queued items cause a
                // 100 ms pause and a reset of the sent counter. No pause follows the last item.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    //Sleep after sending BCastMsgsLimit
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Sends Bursa Malaysia commodity FAO delete requests (message code 10157, segment 50) for
        /// a list of keys, in messages of up to 20 records. A null list is logged and returns -1,
        /// and a user without privilege (50, 1) gets 0 with nothing sent. For each key the monitor
        /// reports as fully removed, the stored touchline and additional records are deleted before
        /// its batch is sent. Those deletions stay in effect even if a later conversion or send
        /// fails.
        /// </summary>
        private short ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest(ArrayList f_objBURSAMALAYSIACOMMODITYFAOArrayList, short f_nControlBCastType)
        {
            if (f_objBURSAMALAYSIACOMMODITYFAOArrayList == null)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest()", "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest() Failed.", 1);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1) == 0)
            {
                return 0;
            }

            short nDelFlag;
            int nTotalSize;
            int nMsgCount;
            int nTotalCount;
            int nIndex;

            TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg objBSECOMControlBCastRequestDelMsg;
            objBSECOMControlBCastRequestDelMsg = new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();

            nTotalCount = 0;
            nMsgCount = 0;
            nTotalSize = f_objBURSAMALAYSIACOMMODITYFAOArrayList.Count;

            for (nIndex = 0; nIndex < nTotalSize; nIndex++)
            {
                // The list is indexed with nTotalCount, which is incremented once per pass just
                // like nIndex, so both always point at the same element.
                string strKey = f_objBURSAMALAYSIACOMMODITYFAOArrayList[nTotalCount].ToString();
                
                // Only fields 2 and 3 of the split key are used later, as the FTCode and the
                // exchange symbol, so the key must have at least four pipe-separated fields.
                string[] strKeyArr = strKey.Split('|');
                m_nBCastProcessedItems++;

                if (nMsgCount == 0)
                {
                    // Unlike the subscribe path, a new message object is created for each batch,
                    // along with its header and 50-slot array.
                    objBSECOMControlBCastRequestDelMsg = new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg();
                    objBSECOMControlBCastRequestDelMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objBSECOMControlBCastRequestDelMsg.InfoFeedMsgHeader.InstrumentType = (short)TickerPlant_Common.CInstrumentType.FIRST;
                    objBSECOMControlBCastRequestDelMsg.InfoFeedMsgHeader.SegmentId = 50;
                    objBSECOMControlBCastRequestDelMsg.InfoFeedMsgHeader.MsgCode = 10157;
                    objBSECOMControlBCastRequestDelMsg.BURSAMALAYSIAProfileReq = new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq[50];
                }

                if (f_nControlBCastType == 1)
                {
                    // For fixed broadcasts the market-watch count is lowered when the monitor
                    // reports this as the key's last fixed instance. This check runs before
                    // CheckAndDeleteScripInstances is called.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strKey))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                nDelFlag = 0;
                // The monitor removes one instance and sets nDelFlag to 1 when the key is to be
                // deleted, which is the only case that adds a record to the message.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strKey,
                                                                            f_nControlBCastType,
                                                                            ref nDelFlag))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                    return -1;
                }

                if (nDelFlag == 1)
                {
                    // For a key whose third field is 1234 and fourth is XYZ, the record gets
                    // FTCode 1234 and the ASCII bytes of XYZ. A non-numeric third field throws a
                    // FormatException that propagates, since there is no try/catch here.
                    int nCode = Convert.ToInt32(strKeyArr[2]);
                    byte[] pbySymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArr[3]);

                    // The symbol bytes are copied into a fresh 21-byte field; a symbol longer than
                    // 21 bytes makes Buffer.BlockCopy throw.
                    objBSECOMControlBCastRequestDelMsg.BURSAMALAYSIAProfileReq[nMsgCount].ExchangeSymbol = new byte[21];
                    objBSECOMControlBCastRequestDelMsg.BURSAMALAYSIAProfileReq[nMsgCount].FTCode = nCode;                                       
                    Buffer.BlockCopy(pbySymbol, 0, objBSECOMControlBCastRequestDelMsg.BURSAMALAYSIAProfileReq[nMsgCount].ExchangeSymbol, 0, pbySymbol.Length);
                    
                    //Remove db records after last delete control broadcast message.
                    m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIACOMMODITYFAOTouchlineRecord(nCode, pbySymbol);

                    //Remove Additional Detail of CommodityFAO symbols
                    m_objBURSAMALAYSIADataInfo.DeleteBURSAMALAYSIAAdditionalRecord(50,
                                                                                (short)TickerPlant_Common.CInstrumentType.FIRST,
                                                                                Convert.ToInt32(strKeyArr[2]),
                                                                                System.Text.Encoding.ASCII.GetBytes(strKeyArr[3]));
                    // The batch position advances only after the record and both data deletions
                    // are done, so the next key fills the following slot.
                    nMsgCount++;

                    m_nBCastSentItems++;
                }

                nTotalCount++;

                // Flushing follows the same rule as the subscribe path: at 20 records or at the
                // last key, sending only a non-empty batch and always resetting the batch count.
                if (nMsgCount >= 20 || nTotalCount >= nTotalSize)
                {
                    if (nMsgCount > 0)
                    {
                        objBSECOMControlBCastRequestDelMsg.NoOfRecords = nMsgCount;
                        // The message length keeps the fixed part and NoOfRecords profile records,
                        // dropping the unused slots of the 50-slot array.
                        objBSECOMControlBCastRequestDelMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIACntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq)) + objBSECOMControlBCastRequestDelMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq));

                        byte[] pbyNetworkMessage = new byte[objBSECOMControlBCastRequestDelMsg.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBSECOMControlBCastRequestDelMsg, ref pbyNetworkMessage))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        int nMsgCode = 100;

                        // A closed connection skips the send but does not undo the monitor update
                        // or the data-record deletions for this batch.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nMsgCode, pbyNetworkMessage, pbyNetworkMessage.Length))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBURSAMALAYSIACOMMODITYFAODelBcastRequest()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }

                    nMsgCount = 0;
                }

                // The shared total and processed counters decide whether more items follow; if so,
                // every 20 queued deletions trigger a 100 ms pause and a reset of the sent
                // counter.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    //Sleep after sending BCastMsgsLimit
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }

            return 0;
        }
    }
}
