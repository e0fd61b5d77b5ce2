#region "Namespace"
using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_Tullett;
using TickerPlant_GlobalIndices;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_Insurance;
using TickerPlant_GeneralFeed;
using TickerPlant_ECOIND;
using TickerPlant_CCIL;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_MutualFund;
using TickerPlant_MoneyMarket;
using TickerPlant_TPContentsNews;
using TickerPlant_AgriWatch;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_SGX;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_NMCE;
using TickerPlant_DGCX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using System.Runtime.InteropServices;
using TickerPlant_QueryModule;
using TickerPlant_UI;
using TorveZo;
using TordaVia;
using SelveLor;
using DalvaRix;
using System.IO;
using VelviNor;

using NorviNor;
#endregion "Namespace"

#region "Terminal Application"
namespace BriroDor
{
    #region "CMDITerminalApp  Class"
    public partial class CMDITerminalApp : Form
    {
        #region "Constants"
        /// <summary>
        /// First argument to CErrorLog.WriteLog in the index broadcast functions below;
        /// ProcessQMDeleteBCastReqHV logs under TERMINAL_FILE_NAME_BROADCAST_APP instead.
        /// </summary>
        public const string TERMINAL_FILE_NAME_INDICES_BCAST_APP = "IndicesBCastApp.cs";
        #endregion "Constants"

        #region "Variables"
        #region "Private Variables"





        /// <summary>
        /// Sends a QMHV_DELETE_BCAST_REQ for the HV study named by f_strKey. The key needs at least
        /// 14 '|'-separated numeric fields: 0 segment, 1 instrument type, 2 contract type, 3 study
        /// type, 4 moving-average type, 5 moving-average period, 6 data duration, 7 HV period, 9
        /// moving-average field type, 10 z-percent, 11 condition type, 12 query indicator and 13
        /// number of bars. Returns 0 when nothing needed sending or the send went through, and -1
        /// on any failure.
        /// </summary>
        private short ProcessQMDeleteBCastReqHV(string f_strKey)
        {
            // A key that is too short, a non-numeric field or a value outside the short range
            // throws inside this try. The catch logs it and turns it into -1, so callers only ever
            // see the return code.
            try
            {
                short nSegmentId = 0;
                short nInstrumentType = 0;
                short nContractType = 0;
                short nStudyType = 0;
                short nMovingAvgType = 0;
                short nMovingAvgPeriod = 0;
                short nDataDurationPeriod = 0;
                short nHVPeriod = 0;
                short nMovingAvgFieldType = 0;
                short nzPercentOfPeriod = 0;
                short nQueryIndicator = 0;
                // Starts at 1 but is replaced by field 13 of the key before it is written into the
                // profile.
                short nNoOfBars = 1;

                string strKey = f_strKey;


                // Filled by CheckAndDeleteCondInstances. A zero result ends the method with 0 and
                // no message is sent.
                short nConditionType = 0;

                // Local condition instances are removed before anything is parsed or sent. A later
                // parse or send failure therefore still leaves them deleted on this side, with -1
                // returned.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nConditionType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqHV()", " CheckAndDeleteCondInstances() Failed.", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }

                // No condition type means no feed request goes out, yet the caller still gets
                // success.
                if (nConditionType == 0)
                {
                    return 0;
                }


                // The unique request number is read after the delete above and copied into
                // UniqueRequestNo of the single profile record.
                short nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // Split yields one string per field. With fewer than 14 fields, one of the indexes
                // below throws IndexOutOfRangeException, which the catch turns into -1.
                string[] sSubStr = strKey.Split('|');

                nSegmentId = System.Convert.ToInt16(sSubStr[0]);
                nInstrumentType = System.Convert.ToInt16(sSubStr[1]);
                nContractType = System.Convert.ToInt16(sSubStr[2]);

                nStudyType = System.Convert.ToInt16(sSubStr[3]);
                nMovingAvgType = System.Convert.ToInt16(sSubStr[4]);
                nMovingAvgPeriod = System.Convert.ToInt16(sSubStr[5]);
                nDataDurationPeriod = System.Convert.ToInt16(sSubStr[6]);
                nMovingAvgFieldType = System.Convert.ToInt16(sSubStr[9]);
                nHVPeriod = System.Convert.ToInt16(sSubStr[7]);
                System.Convert.ToInt16(sSubStr[8]);
                nzPercentOfPeriod = System.Convert.ToInt16(sSubStr[10]);
                // Overwrites the condition type returned by CheckAndDeleteCondInstances with the
                // value stored in the key. The monitor's value only decided whether to continue.
                nConditionType = System.Convert.ToInt16(sSubStr[11]);
                nQueryIndicator = System.Convert.ToInt16(sSubStr[12]);
                nNoOfBars = System.Convert.ToInt16(sSubStr[13]);
                // The message holds a fixed array of 50 HV profile slots. Only slot 0 is filled,
                // and only one slot is counted in the length below.
                tagInfoFeedHVCntrlBCastReqMsg structInfoFeedHVCntrlBCastReqMsg = new tagInfoFeedHVCntrlBCastReqMsg();
                tagInfoFeedHVProfileReq structInfoFeedHVProfileReq = new tagInfoFeedHVProfileReq();
                structInfoFeedHVCntrlBCastReqMsg.HVProfileReq = new tagInfoFeedHVProfileReq[50];
                structInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                structInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentId;
                structInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentType;
                structInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)Enum_TranCode.QMHV_DELETE_BCAST_REQ; // Terminal Specific Message
                structInfoFeedHVCntrlBCastReqMsg.NoOfRecords = 1;
                // Length is the whole marshalled message minus its 50 profile slots plus
                // NoOfRecords slots. With a marshalled size S and a slot size P, NoOfRecords 1
                // gives S - 50P + P = S - 49P bytes.
                structInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(structInfoFeedHVCntrlBCastReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedHVProfileReq())) + (structInfoFeedHVCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedHVProfileReq()));
                // Encoding.ASCII turns any non-ASCII character of m_strUserId into '?'.
                structInfoFeedHVCntrlBCastReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);
                structInfoFeedHVProfileReq.QueryIndicator = nQueryIndicator;
                structInfoFeedHVProfileReq.RequestedSegmentId = nSegmentId;
                structInfoFeedHVProfileReq.RequestedInstrumentType = nInstrumentType;
                structInfoFeedHVProfileReq.ContractType = nContractType;
                structInfoFeedHVProfileReq.MovingAvgType = nMovingAvgType;
                structInfoFeedHVProfileReq.MovingAvgPeriod = nMovingAvgPeriod;
                structInfoFeedHVProfileReq.DataDuarationPeriod = nDataDurationPeriod;
                structInfoFeedHVProfileReq.HVPeriod = nHVPeriod;
                structInfoFeedHVProfileReq.MovingAvgFieldType = nMovingAvgFieldType;
                structInfoFeedHVProfileReq.ZpercentOfPeriod = nzPercentOfPeriod;
                structInfoFeedHVProfileReq.NumberOfBars = nNoOfBars;
                structInfoFeedHVProfileReq.ConditionType = nConditionType;
                structInfoFeedHVProfileReq.UniqueRequestNo = nUniqueRequestNo;
                structInfoFeedHVProfileReq.StudyType = nStudyType;
                // Only the first of the 50 slots is populated, matching NoOfRecords = 1.
                structInfoFeedHVCntrlBCastReqMsg.HVProfileReq[0] = structInfoFeedHVProfileReq;
                // The buffer is sized from the computed MsgLength, not from the full marshalled
                // struct, and its whole length is handed to SendMessageToCommCliInterface.
                byte[] bufInfoFeedRequest = new byte[structInfoFeedHVCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                // Convert The Managed Structure To Network Copatable Byte Stream.
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg<tagInfoFeedHVCntrlBCastReqMsg>(structInfoFeedHVCntrlBCastReqMsg, ref bufInfoFeedRequest))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqHV()", "ConvertHostMsgToNetworkMsg() Failed.", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }

                // When the connection is not open, the send is skipped without logging and the
                // method still returns 0. Only a send attempted on an open connection that fails
                // returns -1.
                int nConnectionId = (int)Enum_ConnectionIds.REQUEST_INTERFACE;
                if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nConnectionId, bufInfoFeedRequest, bufInfoFeedRequest.Length)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqHV()", "SendMessageToCommCliInterface() Failed.", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqHV()", ex.Message, (short)Enum_ErrorLevel.HIGH);
                return -1;
            }
            return 0;
        }
        #endregion "Private Variables"

        #region "Public Variables"

        #endregion "Public Variables"
        #endregion "Variables"

        #region "Function"
        #region "Function ProcessIndicesBCastRequest()"
        /// <summary>
        /// Routes one index subscription to the builder for its segment and instrument type, always
        /// with Fixed_Scrip as the control broadcast type. A segment and instrument type pair with
        /// no branch falls through and returns 0 without sending. The first builder that returns -1
        /// is logged here and its -1 is passed up.
        /// </summary>
        public short ProcessIndicesBCastRequest(CIndicesSegment f_objIndicesSegment)
        {
            int nSegmentId = f_objIndicesSegment.m_nSegmentId;
            int nInstrumentType = f_objIndicesSegment.m_nInstrumentType;
            int nCode = f_objIndicesSegment.m_nFTCode;

            // BSE, MCXSE, NSEFAO and CSE each accept a single instrument type. MCXFAO and NCDEXFAO
            // choose between an index builder and a spot builder. Any other segment leaves the
            // switch untouched.
            switch (nSegmentId)
            {
                // BSE is handled only for IT_EQ; other BSE instrument types send nothing and
                // return 0.
                case (int)Enum_TickerPlant_Segments.BSE:
                    if (((int)Enum_BSEInstrumentTypes.IT_EQ == nInstrumentType))
                    {
                        if (-1 == ProcessBSEIndicesBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessBSEIndicesBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    break;
                // MCXSE is matched on IT_EQIDX.
                case (int)Enum_TickerPlant_Segments.MCXSE:
                    if (((int)Enum_MCXSEInstrumentTypes.IT_EQIDX == nInstrumentType))
                    {
                        if (-1 == ProcessMCXSEIndicesBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessMCXSEIndicesBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    break;
                // IT_IDXFUT goes to the index-futures builder and IT_IDXSPOT to the spot-index
                // builder. Both of those builders put segment MCXFAO in their message header.
                case (int)Enum_TickerPlant_Segments.MCXFAO:
                    if ((int)Enum_MCXInstrumentTypes.IT_IDXFUT == nInstrumentType)
                    {
                        if (-1 == ProcessMCXFAOIndexBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessMCXFAOIndexBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    else if ((int)Enum_MCXInstrumentTypes.IT_IDXSPOT == nInstrumentType)
                    {
                        if (-1 == ProcessMCXSpotIndexBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessMCXSpotIndexBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    break;
                // NCDEXFAO splits the same way, on IT_INDEX versus IT_SPOT.
                case (int)Enum_TickerPlant_Segments.NCDEXFAO:
                    if ((int)Enum_NCDEXInstrumentTypes.IT_INDEX == nInstrumentType)
                    {
                        if (-1 == ProcessNCDEXFAOIndexBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessNCDEXFAOIndexBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    else if ((int)Enum_NCDEXInstrumentTypes.IT_SPOT == nInstrumentType)
                    {
                        if (-1 == ProcessNCDEXSpotIndexBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessNCDEXSpotIndexBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    break;
                // NSEFAO is matched with the NSE IT_EQ instrument type.
                case (int)Enum_TickerPlant_Segments.NSEFAO:
                    if (((int)Enum_NSEInstrumentTypes.IT_EQ == nInstrumentType))
                    {
                        if (-1 == ProcessNSEEQIndicesBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessNSEEQIndicesBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    break;
                // CSE is matched on IT_INDEX.
                case (int)Enum_TickerPlant_Segments.CSE:
                    if (((int)Enum_CSEInstrumentTypes.IT_INDEX == nInstrumentType))
                    {
                        if (-1 == ProcessCSEEQIndexBCastRequest(f_objIndicesSegment, (short)Enum_ControlBCastType.Fixed_Scrip))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessIndicesBCastRequest()", "ProcessCSEEQIndicesBCastRequest() Failed .", (short)TickerPlant_Common.Enum_ErrorLevel.HIGH);
                            return -1;
                        }
                    }
                    break;
            }
            // Also reached for an unmatched segment or instrument type, so 0 does not prove that a
            // request was sent.
            return 0;
        }
        #endregion "Function ProcessIndicesBCastRequest()"

        #region "Function ProcessBSEIndicesBCastRequest()"
        /// <summary>
        /// Builds and sends a REQUEST_INDICES_BSE_BCAST message for the index in
        /// f_objIndicesSegment. f_nControlBCastType is handed to the control monitor and, when it
        /// is MARKETWATCH, also drives the market-watch counter. Returns 0 on success or when the
        /// user lacks the privileges, and -1 when key creation, the master lookup, conversion or an
        /// attempted send fails.
        /// </summary>
        public short ProcessBSEIndicesBCastRequest(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {
            // The request is skipped only when both the BSE equity and the BSE indices privileges
            // are denied; either one alone is enough to proceed.
            if ((0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CUserPrivilegesInfo.USER_CATEGORY_EQUITY, CUserPrivilegesInfo.USER_PRIVILEGES_EQUITY_BSE)) &&
               (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CUserPrivilegesInfo.USER_CATEGORY_EQUITY , CUserPrivilegesInfo.USER_PRIVILEGES_EQUITY_INDICES_BSE)))
            {
                return 0;
            }
            int nCounter = 0;
            int nRecordCounter = 0;
            int nRecordsRefined = 0;
            
            short nRequestBCast = 0;

            // One message object serves every batch. Its header and 50-slot array are set up only
            // while nRecordsRefined is 0, and later batches overwrite slots from index 0 while
            // keeping the first header.
            tagInfoFeedBSEEQIndicesCntrlBCastReqMsg structInfoFeedBSEIndicesCntrlBCastReqMsg = new  tagInfoFeedBSEEQIndicesCntrlBCastReqMsg();

            // The local m_nPosCounter is the number of records to process. At 1 the loop body runs
            // once, so a call handles a single index.
            int m_nPosCounter = 1;
            for (nCounter = 0; nCounter < m_nPosCounter; nCounter++)
            {
                if (nRecordsRefined == 0)
                {
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)Enum_BSEInstrumentTypes.IT_EQ;
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)Enum_TickerPlant_Segments.BSE;
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)Enum_TranCode.REQUEST_INDICES_BSE_BCAST; // Terminal Specific Message
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq = new tagInfoFeedBSEEQIndicesProfileReq[50];
                }
                // CreateKey fills strKey from the segment, instrument type and FT code. The
                // trimmed key is what the control monitor is checked and updated with below.
                string strKey = "";
                CTerminalGarnoTecMasterInfo objTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();


                CTerminalBSEEQIndicesInfo objTerminalBSEEQIndicesInfo = new CTerminalBSEEQIndicesInfo();
                
                // Create The Key For The IndicesData.
                if (-1 == CBSEEQIndicesInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEIndicesBCastRequest()", "CBSEEQIndicesInfo.CreateKey() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // The master record supplies the FT code placed in the message. A failed lookup
                // returns -1 before the control monitor or the market-watch counter is touched.
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(f_objIndicesSegment.m_nFTCode, ref nRequestBCast, ref objTerminalGarnoTecMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEIndicesBCastRequest()", "GetBSEEQIndexMasterRecord() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // For market-watch requests, m_nBCastSentForMarketWatch grows only when
                // IsKeyExistForFixedBCast returns 0 for the key. This check runs before the key is
                // registered below.
                if (f_nControlBCastType == (short)Enum_ControlBCastType.MARKETWATCH)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                short nBcastSent = 0;
                // Registers the key with this broadcast type and REQUEST_BSE. The FT code is added
                // to the batch only when nBcastSent comes back 0; any other value leaves this
                // record out.
                m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (short)Enum_BCastRequestType.REQUEST_BSE, ref nBcastSent);
                if (0 == nBcastSent)
                {
                    // nRecordCounter is the next free slot. The flush at 20 records keeps it below
                    // the 50-slot array size.
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.BSEEQIndicesProfileReq[nRecordCounter].FTCode = (int)objTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_nFTCode;
                    nRecordCounter++;                    
                }
                nRecordsRefined++;
                // A batch is flushed once it holds 20 records or once the last record has been
                // processed. The flush runs even when nRecordCounter is 0, so a message with
                // NoOfRecords 0 is still built and sent when the monitor returned a nonzero
                // nBcastSent.
                if ((nRecordCounter >= 20) || (nRecordsRefined >= m_nPosCounter))
                {
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.NoOfRecords = nRecordCounter;
                    // Length is the marshalled size of tagInfoFeedBSEEQCntrlBCastReqMsg minus its
                    // 50 tagInfoFeedBSEEQProfileReq slots, plus NoOfRecords such slots. With one
                    // record that is the fixed part plus one slot; with zero records it is the
                    // fixed part alone.
                    structInfoFeedBSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(new tagInfoFeedBSEEQCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedBSEEQProfileReq())) + (structInfoFeedBSEIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedBSEEQProfileReq()));

                    byte[] bufInfoFeedRequest = new byte[structInfoFeedBSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    // Convert The Managed Structure To Network Compatible Byte Stream.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg<tagInfoFeedBSEEQIndicesCntrlBCastReqMsg>(structInfoFeedBSEIndicesCntrlBCastReqMsg, ref bufInfoFeedRequest))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEIndicesBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    int nConnectionId = (int) Enum_ConnectionIds.REQUEST_INTERFACE;
                    // A closed connection skips the send and the method still returns 0. Only a
                    // failed send on an open connection returns -1.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nConnectionId, bufInfoFeedRequest, bufInfoFeedRequest.Length)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessBSEIndicesBCastRequest()", "SendMessageToCommCliInterface() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    // Waits 500 ms only when more records remain to be processed, so nothing waits
                    // after the final batch.
                    if (m_nPosCounter > nRecordsRefined)
                    {
                        System.Threading.Thread.Sleep(500);
                    }		
                    // Resets the slot index so the next batch refills the array from slot 0.
                    nRecordCounter = 0;
                }
            }			
            return 0;
        }
        #endregion "Function ProcessBSEIndicesBCastRequest()"

        #region "Function ProcessMCXSEIndicesBCastRequest()"
        /// <summary>
        /// Same batching flow as the BSE builder, for MCXSE equity indices. The key comes from
        /// CMCXSE_EQIndexMasterInfo.CreateKey, the master record from m_objMCXSEDataInfo, the
        /// request type is REQUEST_MCXSE and the message code is REQUEST_INDICES_MCXSE_BCAST.
        /// </summary>
        public short ProcessMCXSEIndicesBCastRequest(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {
            // Only the MCXSE commodity index privilege is checked. Without it the method returns
            // 0, and nothing is registered or sent.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CUserPrivilegesInfo.USER_CATEGORY_COMMODITY, CUserPrivilegesInfo.USER_PRIVILEGES_COMM_INDEX_MCXSE))
            {
                return 0;
            }
            int nCounter = 0;
            int nRecordCounter = 0;
            int nRecordsRefined = 0;

            // Reused across batches; the header and the 50-slot array are initialised only before
            // the first record.
            tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg structInfoFeedMCXSEIndicesCntrlBCastReqMsg = new tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg();

            int m_nPosCounter = 1;
            for (nCounter = 0; nCounter < m_nPosCounter; nCounter++)
            {
                if (nRecordsRefined == 0)
                {
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)Enum_MCXSEInstrumentTypes.IT_EQIDX;
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)Enum_TickerPlant_Segments.MCXSE;
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)Enum_TranCode.REQUEST_INDICES_MCXSE_BCAST; // Terminal Specific Message
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq = new tagInfoFeedMCXSEEQIndicesProfileReq[50];
                }
                string strKey = "";
                CTickerPlantMCXSEEQIndexMasterInfo objTPMCXSEEQIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();


                CTickerPlantMCXSEIndex objTPMCXSEIndex = new CTickerPlantMCXSEIndex();

                // Create The Key For The IndicesData.
                if (-1 == CMCXSE_EQIndexMasterInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesBCastRequest()", "CMCXSEEQIndexInfo.CreateKey Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // The lookup uses the segment, instrument type and FT code. A failure returns -1
                // before the monitor is updated, so the market-watch counter stays unchanged.
                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref objTPMCXSEEQIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesBCastRequest()", "GetMCXSEIndexMasterRecord() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // Counts a market-watch request only when the key is not already held as a fixed
                // broadcast.
                if (f_nControlBCastType == (short)Enum_ControlBCastType.MARKETWATCH)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                short nBcastSent = 0;
                // Registered under REQUEST_MCXSE. A 0 in nBcastSent adds the FT code to the
                // current batch.
                m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (short)Enum_BCastRequestType.REQUEST_MCXSE, ref nBcastSent);
                if (0 == nBcastSent)
                {
                    // The FT code sent comes from the master record fetched above, not from
                    // f_objIndicesSegment.
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.MCXSEEQIndicesProfileReq[nRecordCounter].FTCode = (int) objTPMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                    nRecordCounter++;
                }     
                nRecordsRefined++;
                // Flush rule as in the BSE builder: at 20 records or after the last record, even
                // when no record was collected.
                if ((nRecordCounter >= 20) || (nRecordsRefined >= m_nPosCounter))
                {
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.NoOfRecords = nRecordCounter;
                    // Length is the fixed part of tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg
                    // without its 50 slots, plus NoOfRecords slots of
                    // tagInfoFeedMCXSEEQIndicesProfileReq. For example, one record gives the fixed
                    // part plus one slot.
                    structInfoFeedMCXSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(new tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedMCXSEEQIndicesProfileReq())) + (structInfoFeedMCXSEIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedMCXSEEQIndicesProfileReq()));

                    byte[] bufInfoFeedRequest = new byte[structInfoFeedMCXSEIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    // Convert The Managed Structure To Network Compatible Byte Stream.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg<tagInfoFeedMCXSEEQIndicesCntrlBCastReqMsg>(structInfoFeedMCXSEIndicesCntrlBCastReqMsg, ref bufInfoFeedRequest))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    int nConnectionId = (int) Enum_ConnectionIds.REQUEST_INTERFACE;
                    // A closed connection skips the send without error and ends in 0.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nConnectionId, bufInfoFeedRequest, bufInfoFeedRequest.Length)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSEEQIndicesBCastRequest()", "SendMessageToCommCliInterface() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    // 500 ms pause, only between batches while records remain.
                    if (m_nPosCounter > nRecordsRefined)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    // The next batch starts writing at slot 0 again.
                    nRecordCounter = 0;
                }
            }
            return 0;
        }
        #endregion "Function ProcessMCXSEIndicesBCastRequest()"

        #region "Function ProcessMCXFAOIndexBCastRequest()"
        /// <summary>
        /// Builds REQUEST_INDICES_MCXFAO_BCAST messages for MCX index futures on segment MCXFAO.
        /// The key comes from CMCXIndexInfo.CreateKey and the master lookup from m_objMCXDataInfo,
        /// and the method follows the same register-batch-flush steps as the BSE builder.
        /// </summary>
        public short ProcessMCXFAOIndexBCastRequest(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {
            // Gated by the MCX commodity derivative privilege. Without it the method returns 0 and
            // sends nothing.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CUserPrivilegesInfo.USER_CATEGORY_COMMODITY, CUserPrivilegesInfo.USER_PRIVILEGES_COMM_DERIVATIVE_MCX))
            {
                return 0;
            }
            int nCounter = 0;
            int nRecordCounter = 0;
            int nRecordsRefined = 0;

            tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg structInfoFeedMCXIndicesCntrlBCastReqMsg = new tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg();

            int m_nPosCounter = 1;
            for (nCounter = 0; nCounter < m_nPosCounter; nCounter++)
            {
                if (nRecordsRefined == 0)
                {
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)Enum_MCXInstrumentTypes.IT_IDXFUT;
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)Enum_TickerPlant_Segments.MCXFAO;
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)Enum_TranCode.REQUEST_INDICES_MCXFAO_BCAST; // Terminal Specific Message
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq = new tagInfoFeedMCXFAOIndicesProfileReq[50];
                }
                string strKey = "";
                CTerminalMCXIndexMasterInfo objTerminalMCXIndexMasterInfo = new CTerminalMCXIndexMasterInfo();


                CTickerPlantMCXIndex objTPMCXIndex = new CTickerPlantMCXIndex();

                // Create The Key For The IndicesData.
                if (-1 == CMCXIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexBCastRequest()", "CMCXIndexInfo.CreateKey() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // A failed lookup returns -1. The FT code placed in the message below is taken
                // from f_objIndicesSegment rather than from this record.
                if (-1 == m_objMCXDataInfo.GetMCXIndexMasterRecord(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref objTerminalMCXIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexBCastRequest()", "GetMCXIndexMasterRecord() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // The market-watch counter rises only for keys that IsKeyExistForFixedBCast does
                // not report as fixed broadcasts.
                if (f_nControlBCastType == (short)Enum_ControlBCastType.MARKETWATCH)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                short nBcastSent = 0;
                // Registered under REQUEST_MCXFAO with the given broadcast type. A 0 in nBcastSent
                // adds the record to the batch.
                m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (short)Enum_BCastRequestType.REQUEST_MCXFAO, ref nBcastSent);
                if (0 == nBcastSent)
                {
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.MCXFAOIndicesProfileReq[nRecordCounter].FTCode = (int) f_objIndicesSegment.m_nFTCode;
                    nRecordCounter++;
                }      
                nRecordsRefined++;
                // Flushes at 20 records or after the last record, whether or not any record was
                // added.
                if ((nRecordCounter >= 20) || (nRecordsRefined >= m_nPosCounter))
                {
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.NoOfRecords = nRecordCounter;
                    // Length is the fixed part of tagInfoFeedMCXFAOCntrlBCastReqMsg without its 50
                    // tagInfoFeedMCXFAOProfileReq slots, plus NoOfRecords such slots.
                    structInfoFeedMCXIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(new tagInfoFeedMCXFAOCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedMCXFAOProfileReq())) + (structInfoFeedMCXIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedMCXFAOProfileReq()));

                    byte[] bufInfoFeedRequest = new byte[structInfoFeedMCXIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    // Convert The Managed Structure To Network Compatible Byte Stream.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg<tagInfoFeedMCXFAOIndicesCntrlBCastReqMsg>(structInfoFeedMCXIndicesCntrlBCastReqMsg, ref bufInfoFeedRequest))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    int nConnectionId = (int)Enum_ConnectionIds.REQUEST_INTERFACE;
                    // The send is attempted only while the connection reports open. A closed
                    // connection still leads to 0.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nConnectionId, bufInfoFeedRequest, bufInfoFeedRequest.Length)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXFAOIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    // Waits 500 ms only if more records remain after this batch.
                    if (m_nPosCounter > nRecordsRefined)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    nRecordCounter = 0;
                }
            }
            return 0;
        }
        #endregion "Function ProcessMCXFAOIndexBCastRequest()"

        #region "Function ProcessMCXSpotIndexBCastRequest()"
        /// <summary>
        /// Spot-index counterpart of ProcessMCXFAOIndexBCastRequest, using the same key builder and
        /// master lookup and the same FT code source. Its header carries IT_IDXSPOT on segment
        /// MCXFAO with code REQUEST_INDICES_MCXSPOT_BCAST, and it is gated by the MCX commodity
        /// cash privilege. It registers under REQUEST_MCXFAO, as the futures builder does, and
        /// waits 100 ms rather than 500 ms between batches.
        /// </summary>
        public short ProcessMCXSpotIndexBCastRequest(CIndicesSegment f_objIndicesSegment, short f_nControlBCastType)
        {
            // Without the MCX commodity cash privilege the method returns 0, and nothing is
            // registered or sent.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CUserPrivilegesInfo.USER_CATEGORY_COMMODITY, CUserPrivilegesInfo.USER_PRIVILEGES_COMM_CASH_MCX))
            {
                return 0;
            }
            int nCounter = 0;
            int nRecordCounter = 0;
            int nRecordsRefined = 0;

            tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg structInfoFeedMCXSpotIndicesCntrlBCastReqMsg = new tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg();

            int m_nPosCounter = 1;
            for (nCounter = 0; nCounter < m_nPosCounter; nCounter++)
            {
                if (nRecordsRefined == 0)
                {
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)Enum_MCXInstrumentTypes.IT_IDXSPOT;
                    // The segment stays MCXFAO; only the instrument type and message code set spot
                    // requests apart from index-futures requests.
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (short)Enum_TickerPlant_Segments.MCXFAO;
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)Enum_TranCode.REQUEST_INDICES_MCXSPOT_BCAST; // Terminal Specific Message
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq = new tagInfoFeedMCXSpotIndicesProfileReq[50];
                }
                string strKey = "";
                CTerminalMCXIndexMasterInfo objTerminalMCXIndexMasterInfo = new CTerminalMCXIndexMasterInfo();


                CTickerPlantMCXIndex objTPMCXIndex = new CTickerPlantMCXIndex();

                // Create The Key For The IndicesData.
                if (-1 == CMCXIndexInfo.CreateKey(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexBCastRequest()", "CMCXIndexInfo.CreateKey() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                // A failed lookup returns -1 before the market-watch counter or the control
                // monitor is touched.
                if (-1 == m_objMCXDataInfo.GetMCXIndexMasterRecord(f_objIndicesSegment.m_nSegmentId, f_objIndicesSegment.m_nInstrumentType, f_objIndicesSegment.m_nFTCode, ref objTerminalMCXIndexMasterInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexBCastRequest()", "GetMCXIndexMasterRecord() Failed .", (short)Enum_ErrorLevel.HIGH);
                    return -1;
                }
                if (f_nControlBCastType == (short)Enum_ControlBCastType.MARKETWATCH)
                {
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
                    {
                        m_nBCastSentForMarketWatch++;
                    }
                }
                short nBcastSent = 0;
                // Uses REQUEST_MCXFAO as the request type, so spot and futures index registrations
                // share that request type in the control monitor.
                m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, (short)Enum_BCastRequestType.REQUEST_MCXFAO, ref nBcastSent);
                if (0 == nBcastSent)
                {
                    // The FT code comes straight from f_objIndicesSegment.
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.MCXSpotIndicesProfileReq[nRecordCounter].FTCode = (int) f_objIndicesSegment.m_nFTCode;
                    nRecordCounter++;
                }       
                nRecordsRefined++;
                // Flushes at 20 records or after the last record, even with NoOfRecords 0.
                if ((nRecordCounter >= 20) || (nRecordsRefined >= m_nPosCounter))
                {
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords = nRecordCounter;
                    // Length is the fixed part of tagInfoFeedMCXSpotCntrlBCastReqMsg without its
                    // 50 tagInfoFeedMCXSpotProfileReq slots, plus NoOfRecords such slots. One
                    // record gives the fixed part plus one slot.
                    structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = (Marshal.SizeOf(new tagInfoFeedMCXSpotCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedMCXSpotProfileReq())) + (structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedMCXSpotProfileReq()));

                    byte[] bufInfoFeedRequest = new byte[structInfoFeedMCXSpotIndicesCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                    // Convert The Managed Structure To Network Compatible Byte Stream.
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg<tagInfoFeedMCXSpotIndicesCntrlBCastReqMsg>(structInfoFeedMCXSpotIndicesCntrlBCastReqMsg, ref bufInfoFeedRequest))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    int nConnectionId = (int)Enum_ConnectionIds.REQUEST_INTERFACE;
                    // A failed send on an open connection returns -1. A closed connection skips
                    // the send and the method returns 0.
                    if ((1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) && (-1 == SendMessageToCommCliInterface(nConnectionId, bufInfoFeedRequest, bufInfoFeedRequest.Length)))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_INDICES_BCAST_APP, "ProcessMCXSpotIndexBCastRequest()", "SendMessageToCommCliInterface() Failed .", (short)Enum_ErrorLevel.HIGH);
                        return -1;
                    }
                    // The pause here is 100 ms, shorter than the 500 ms used by the other
                    // builders, and it happens only when more records remain.
                    if (m_nPosCounter > nRecordsRefined)
                    {
                        System.Threading.Thread.Sleep(100);
                    }	
                    nRecordCounter = 0;
                }
            }
            // 0 covers both a sent message and a send skipped because the connection was not open.
            return 0;
        }
        #endregion "Function ProcessMCXSpotIndexBCastRequest()"        

#endregion "Function"
    }
    #endregion "CMDITerminalApp  Class"
}
#endregion "Terminal Application"
