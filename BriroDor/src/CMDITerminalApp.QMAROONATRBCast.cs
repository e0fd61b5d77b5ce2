/*
 * Builds and sends, or withdraws, server-side condition requests for three chart studies: CMO
 * (withdraw only), AROON and ATR. Every method takes a pipe-separated key of numeric fields and
 * first asks m_objStrategyBCastMonitor how many registrations exist for that key. The add methods
 * build a request only when the reported count is zero, and the delete methods build one only when
 * it is non-zero. Each request is a fixed 50-slot message struct with one filled record, trimmed
 * to its real length, converted by m_objHostToNetworkConversion and sent to the segment manager
 * only if the connection is open. The add methods share the m_nQMIndexCode counter for new request
 * numbers and skip the count check while m_bIsQueryReconnectingReq is set.
 */
using System;
using System.Text; // For Encoding
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_QueryModule;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region ProcessQMDeleteBCastReqCMO

        /// <summary>
        /// ProcessQMDeleteBCastReqCMO, this method process the received condition type
        /// from the strategy form deletes memeber from strategy hash table.
        /// </summary>
        private short ProcessQMDeleteBCastReqCMO(string f_strKey)
        {
            // Each of these defaults is overwritten from the key before the message is built, so
            // the starting value of 1 for nNoOfBars never reaches the server; they are declared
            // outside the try only to share one scope.
            short nSegmentCode = 0;
            short nInstrumentTypeIndex = 0;
            short nMA1Index = 0;
            short nMA2Index = 0;
            short nPeriodIndex = 0;
            short nDataDurationPeriod = 0;
            short nCMOPeriod = 0;
            short nHighValue = 0;
            short nLowValue = 0;
            short nRStatementCondIndex = 0;
            short nFieldType = 0;
            short nOverBoughtSold = 0;
            short nzPercent = 0;
            short nUniqueRequestNo = 0;
            short nNoOfBars = 1;
            short nConditionType = 0;
            short nQueryIndicator = 0;

            // The try covers key parsing as well as sending, so a short or malformed key is logged
            // and reported as -1 instead of escaping to the caller.
            try
            {
                string strKey = f_strKey;
                short nNoOfCondInstances = 0;

                // The monitor updates its registration count for this key and reports the result
                // through nNoOfCondInstances; a -1 here aborts before any message is built, so no
                // server request goes out.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nNoOfCondInstances))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMO()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                if (nNoOfCondInstances == 0)
                {
                    // return 0, as this user only registered for a condition, so no delete request
                    // needs to be sent to the server, it needs to be sent only if he is the only
                    // registerd user for a condition.
                    return 0;
                }

                // The request number is taken from the monitor's record for this key, not from
                // m_nQMIndexCode, so the delete carries the number stored for the key rather than
                // a fresh one.
                nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // The CMO key must have at least 16 fields (indexes 0 to 15); fewer fields throw
                // IndexOutOfRangeException, and a field that is not an integer or lies outside
                // -32768..32767 makes Convert.ToInt16 throw; both are caught below.
                string[] strArrForKeyCode = strKey.Split('|');

                nSegmentCode = Convert.ToInt16(strArrForKeyCode[0]);
                nInstrumentTypeIndex = Convert.ToInt16(strArrForKeyCode[1]);
                nRStatementCondIndex = Convert.ToInt16(strArrForKeyCode[2]);
                nMA1Index = Convert.ToInt16(strArrForKeyCode[3]);
                nMA2Index = Convert.ToInt16(strArrForKeyCode[4]);
                nDataDurationPeriod = Convert.ToInt16(strArrForKeyCode[5]);
                nPeriodIndex = Convert.ToInt16(strArrForKeyCode[6]);
                nCMOPeriod = Convert.ToInt16(strArrForKeyCode[7]);
                // Indexes 9 and 10 are read before index 8, so the key order is segment,
                // instrument, contract, MA1, MA2, duration, period, CMO period, field type, high,
                // low, overbought/sold, z percent, condition type, query indicator, bars.
                nHighValue = Convert.ToInt16(strArrForKeyCode[9]);
                nLowValue = Convert.ToInt16(strArrForKeyCode[10]);
                nFieldType = Convert.ToInt16(strArrForKeyCode[8]);
                nOverBoughtSold = Convert.ToInt16(strArrForKeyCode[11]);
                nzPercent = Convert.ToInt16(strArrForKeyCode[12]);
                nConditionType = Convert.ToInt16(strArrForKeyCode[13]);
                nQueryIndicator = Convert.ToInt16(strArrForKeyCode[14]);
                nNoOfBars = Convert.ToInt16(strArrForKeyCode[15]);

                tagInfoFeedCMOCntrlBCastReqMsg CMOProfileReqMsg = new tagInfoFeedCMOCntrlBCastReqMsg();
                tagInfoFeedCMOProfileReq CMOProfileReq = new tagInfoFeedCMOProfileReq();

                // The length formula below counts exactly 50 record slots, so this array size and
                // the 50 in that formula must change together.
                CMOProfileReqMsg.CMOProfileReq = new tagInfoFeedCMOProfileReq[50];

                CMOProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                CMOProfileReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                CMOProfileReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentTypeIndex;
                CMOProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)MessageCodes.INFO_FEED_REQUEST_FOR_CMO_PROFILE_DELETE;

                CMOProfileReqMsg.NoOfRecords = 1;
                // The marshalled struct size includes all 50 slots, so 49 unused slots are
                // removed: with a 1,540-byte struct and 30-byte records the length is 1540 - 1500
                // + 1 * 30 = 70. Raising NoOfRecords adds one record size per record.
                CMOProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(CMOProfileReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedCMOProfileReq()) +
                                                                         CMOProfileReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedCMOProfileReq());

                // Encoding.ASCII turns any non-ASCII character in the user id into '?', and the
                // byte array is exactly as long as the string.
                CMOProfileReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                // The key's third field, read into nRStatementCondIndex, is sent as ContractType;
                // every other record field takes the value parsed from the key field of matching
                // meaning.
                CMOProfileReq.QueryIndicator = nQueryIndicator;
                CMOProfileReq.RequestedSegmentId = nSegmentCode;
                CMOProfileReq.RequestedInstrumentType = nInstrumentTypeIndex;
                CMOProfileReq.ContractType = nRStatementCondIndex;
                CMOProfileReq.MovingAvgType1 = nMA1Index;
                CMOProfileReq.MovingAvgType2 = nMA2Index;
                CMOProfileReq.DataDurationPeriod = nDataDurationPeriod;
                CMOProfileReq.Period = nPeriodIndex;
                CMOProfileReq.CMOPeriod = nCMOPeriod;
                CMOProfileReq.HighValue = nHighValue;
                CMOProfileReq.LowValue = nLowValue;
                CMOProfileReq.FieldType = nFieldType;
                CMOProfileReq.OverBoughtSold = nOverBoughtSold;
                CMOProfileReq.zPercent = nzPercent;
                CMOProfileReq.NoOfBars = nNoOfBars;
                CMOProfileReq.ConditionType = nConditionType;
                CMOProfileReq.UniqueRequestNo = nUniqueRequestNo;

                // The record goes into slot 0 only after all its fields are set, so the stored
                // record is complete whether the type is copied or referenced.
                CMOProfileReqMsg.CMOProfileReq[0] = CMOProfileReq;

                // The buffer is sized to the trimmed MsgLength, so conversion fills only the
                // header, user id, count and the single used record.
                byte[] NetworkMsg = new byte[CMOProfileReqMsg.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(CMOProfileReqMsg, ref NetworkMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMO()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }
                // When the connection is not open nothing is sent and the method still returns 0,
                // even though the monitor's count has already been updated above.
                int iReceiverId = (int)TPReceiverId.COMMCLI_SEGMENT_MANAGER;
                if ((int)CONNECTION_OPEN_STATUS.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(iReceiverId, NetworkMsg, NetworkMsg.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMO()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Only the exception message is logged; the caller sees the same -1 as for a
                // failed monitor, conversion or send step.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqCMO()", e.Message, 1);
                return -1;
            }
            // 0 covers a sent request, a closed connection and the early return when the count is
            // zero.
            return 0;
        }
        #endregion

        #region ProcessQMCntrlBCastReqAROON

        /// <summary>
        /// ProcessQMCntrlBCastReqAROON, this method process the received condition type from the 
        /// strategy form and formats a AROON Control Broadcast Request Message.
        /// </summary>
        private short ProcessQMCntrlBCastReqAROON(string f_strKey)
        {
            try
            {
                // A user without the advisory-settings privilege gets 0 with no registration and
                // no request, so the caller cannot tell this case from success.
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Modules.CHART_QUERY_SERVER, (int)QueryOptions.ADVISORY_SETTINGS))
                {
                    return 0;
                }

                short nSegmentCode = 0;
                short nInstrumentTypeIndex = 0;
                short nStudyType = 0;
                short nMAIndex = 0;
                short nMAPeriod = 0;
                short nDataDurationPeriod = 0;
                short nAROONPeriod = 0;
                short nzPercent = 0;
                short nUniqueRequestNo = 0;
                // nNoOfBars starts at 1 but is replaced from key field 12 whenever a request is
                // built; these locals are otherwise unused when the count check skips the request.
                short nNoOfBars = 1;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nRStatementCondIndex = 0;
                short nValue = 0;


                string strKey = f_strKey;
                short nRemainedCondInstances = 0;

                nRemainedCondInstances = 0;
                // While m_bIsQueryReconnectingReq is true the count check is skipped,
                // nRemainedCondInstances stays 0 and the request is always rebuilt and resent for
                // this key without changing the monitor's counts.
                if (false == m_bIsQueryReconnectingReq && 
                    (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nRemainedCondInstances)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqAROON()", " CheckAndAddCondInstances() Failed.", 1);
                    return -1;
                }

                // A non-zero count ends the method with 0 and sends nothing; only a zero count
                // leads to a server request.
                if (nRemainedCondInstances == 0)
                {
                    // The AROON key needs 13 fields (0 to 12) in the order segment, instrument,
                    // contract, study type, value, MA type, duration, MA period, AROON period, z
                    // percent, condition type, query indicator, bars; this differs from the ATR
                    // key order.
                    string[] strArrForKeyCode = strKey.Split('|');

                    nSegmentCode = Convert.ToInt16(strArrForKeyCode[0]);
                    nInstrumentTypeIndex = Convert.ToInt16(strArrForKeyCode[1]);
                    nRStatementCondIndex = Convert.ToInt16(strArrForKeyCode[2]);
                    nStudyType = Convert.ToInt16(strArrForKeyCode[3]);
                    nValue = Convert.ToInt16(strArrForKeyCode[4]);
                    nMAIndex = Convert.ToInt16(strArrForKeyCode[5]);
                    nDataDurationPeriod = Convert.ToInt16(strArrForKeyCode[6]);
                    nMAPeriod = Convert.ToInt16(strArrForKeyCode[7]);
                    nAROONPeriod = Convert.ToInt16(strArrForKeyCode[8]);
                    nzPercent = Convert.ToInt16(strArrForKeyCode[9]);
                    nConditionType = Convert.ToInt16(strArrForKeyCode[10]);
                    nQueryIndicator = Convert.ToInt16(strArrForKeyCode[11]);
                    nNoOfBars = Convert.ToInt16(strArrForKeyCode[12]);

                    // A key with no stored index gets a new number by pre-incrementing the shared
                    // counter, e.g. m_nQMIndexCode 7 becomes 8 and 8 is sent; a known key reuses
                    // its stored number. In C#'s default unchecked context the short counter wraps
                    // from 32767 to -32768.
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        nUniqueRequestNo = m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    tagInfoFeedAROONCntrlBCastReqMsg AROONProfileReqMsg = new tagInfoFeedAROONCntrlBCastReqMsg();
                    tagInfoFeedQMAROONProfileReq AROONProfileReq = new tagInfoFeedQMAROONProfileReq();

                    // As in the other builders, this 50-slot array must agree with the 50 used in
                    // the length formula below.
                    AROONProfileReqMsg.AROONProfileReq = new tagInfoFeedQMAROONProfileReq[50];
                    AROONProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    AROONProfileReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                    AROONProfileReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentTypeIndex;
                    AROONProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)MessageCodes.INFO_FEED_REQUEST_FOR_AROON_PROFILE;

                    AROONProfileReqMsg.NoOfRecords = 1;
                    // The same trimming as the CMO message applies: the full struct size minus 50
                    // AROON records plus one.
                    AROONProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(AROONProfileReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedQMAROONProfileReq()) +
                                                                     AROONProfileReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedQMAROONProfileReq());

                    AROONProfileReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    // nRStatementCondIndex again maps to ContractType, and nMAPeriod to
                    // MovAvgPeriod; field names differ from the local names but each value is
                    // taken from its key field unchanged.
                    AROONProfileReq.QueryIndicator = nQueryIndicator;
                    AROONProfileReq.RequestedSegmentId = nSegmentCode;
                    AROONProfileReq.RequestedInstrumentType = nInstrumentTypeIndex;
                    AROONProfileReq.ContractType = nRStatementCondIndex;
                    AROONProfileReq.StudyType = nStudyType;
                    AROONProfileReq.Value = nValue;
                    AROONProfileReq.MovingAvgType = nMAIndex;
                    AROONProfileReq.DataDurationPeriod = nDataDurationPeriod;
                    AROONProfileReq.MovAvgPeriod = nMAPeriod;
                    AROONProfileReq.AROONPeriod = nAROONPeriod;
                    AROONProfileReq.zPercent = nzPercent;
                    AROONProfileReq.NoOfBars = nNoOfBars;
                    AROONProfileReq.ConditionType = nConditionType;
                    AROONProfileReq.UniqueRequestNo = nUniqueRequestNo;

                    // Slot 0 is filled last so the record holds every value set above.
                    AROONProfileReqMsg.AROONProfileReq[0] = AROONProfileReq;

                    // Conversion output is bounded by the trimmed length, which covers one record.
                    byte[] NetworkMsg = new byte[AROONProfileReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(AROONProfileReqMsg, ref NetworkMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqAROON()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    // If the connection is closed the send is skipped but execution continues to
                    // the index bookkeeping below.
                    int iReceiverId = (int)TPReceiverId.COMMCLI_SEGMENT_MANAGER;
                    if ((int)CONNECTION_OPEN_STATUS.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(iReceiverId, NetworkMsg, NetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqAROON()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }
                    // The key is recorded with the current m_nQMIndexCode, which equals
                    // nUniqueRequestNo only when a new number was just allocated. This runs after
                    // any send, including when nothing was sent because the connection was closed.
                    // A failed conversion or send returns earlier, so the key is not recorded in
                    // those cases.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqAROON()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Parsing errors such as a missing key field end here with -1, after the monitor's
                // count may already have been increased.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqAROON()", e.Message, 1);
                return -1;
            }
            // 0 also covers the privilege-denied and non-zero-count paths.
            return 0;
        }
        #endregion

        #region ProcessQMDeleteBCastReqAROON

        /// <summary>
        /// ProcessQMDeleteBCastReqAROON, this method process the received condition type
        /// from the strategy form deletes memeber from strategy hash table.
        /// </summary>
        private short ProcessQMDeleteBCastReqAROON(string f_strKey)
        {
            // Defaults are replaced from the key before use; the delete path has no privilege
            // check, unlike the add path.
            short nSegmentCode = 0;
            short nInstrumentTypeIndex = 0;
            short nStudyType = 0;
            short nMAIndex = 0;
            short nMAPeriod = 0;
            short nDataDurationPeriod = 0;
            short nAROONPeriod = 0;
            short nzPercent = 0;
            short nUniqueRequestNo = 0;
            short nNoOfBars = 1;
            short nConditionType = 0;
            short nQueryIndicator = 0;
            short nRStatementCondIndex = 0;
            short nValue = 0;

            // Every step from the count update to the send is inside the try, so any exception is
            // logged and turned into -1.
            try
            {
                string strKey = f_strKey;
                short nNoOfCondInstances = 0;

                // A -1 from the monitor stops the delete before parsing or sending.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nNoOfCondInstances))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqAROON()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                if (nNoOfCondInstances == 0)
                {
                    // return 0, as this user only registered for a condition, so no delete request
                    // needs to be sent to the server, it needs to be sent only if he is the only
                    // registerd user for a condition.
                    return 0;
                }

                // The stored number for the key is used, so the delete carries the number the
                // monitor holds for it rather than a new counter value.
                nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // Delete keys use the same 13-field AROON layout as the add path; the values must
                // line up field for field with the add request.
                string[] strArrForKeyCode = strKey.Split('|');

                nSegmentCode = Convert.ToInt16(strArrForKeyCode[0]);
                nInstrumentTypeIndex = Convert.ToInt16(strArrForKeyCode[1]);
                nRStatementCondIndex = Convert.ToInt16(strArrForKeyCode[2]);
                nStudyType = Convert.ToInt16(strArrForKeyCode[3]);
                nValue = Convert.ToInt16(strArrForKeyCode[4]);
                nMAIndex = Convert.ToInt16(strArrForKeyCode[5]);
                nDataDurationPeriod = Convert.ToInt16(strArrForKeyCode[6]);
                nMAPeriod = Convert.ToInt16(strArrForKeyCode[7]);
                nAROONPeriod = Convert.ToInt16(strArrForKeyCode[8]);
                nzPercent = Convert.ToInt16(strArrForKeyCode[9]);
                nConditionType = Convert.ToInt16(strArrForKeyCode[10]);
                nQueryIndicator = Convert.ToInt16(strArrForKeyCode[11]);
                nNoOfBars = Convert.ToInt16(strArrForKeyCode[12]);

                // The message type is the same one the add path uses; only the message code below
                // marks it as a delete.
                tagInfoFeedAROONCntrlBCastReqMsg AROONProfileReqMsg = new tagInfoFeedAROONCntrlBCastReqMsg();
                tagInfoFeedQMAROONProfileReq AROONProfileReq = new tagInfoFeedQMAROONProfileReq();

                AROONProfileReqMsg.AROONProfileReq = new tagInfoFeedQMAROONProfileReq[50];
                AROONProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                AROONProfileReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                AROONProfileReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentTypeIndex;
                AROONProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)MessageCodes.INFO_FEED_REQUEST_FOR_AROON_PROFILE_DELETE;

                AROONProfileReqMsg.NoOfRecords = 1;
                // The length is trimmed exactly as for the add request, giving header plus one
                // AROON record.
                AROONProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(AROONProfileReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedQMAROONProfileReq()) +
                                                                 AROONProfileReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedQMAROONProfileReq());

                AROONProfileReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                // The record carries every parsed field, not just the request number.
                AROONProfileReq.QueryIndicator = nQueryIndicator;
                AROONProfileReq.RequestedSegmentId = nSegmentCode;
                AROONProfileReq.RequestedInstrumentType = nInstrumentTypeIndex;
                AROONProfileReq.ContractType = nRStatementCondIndex;
                AROONProfileReq.StudyType = nStudyType;
                AROONProfileReq.Value = nValue;
                AROONProfileReq.MovingAvgType = nMAIndex;
                AROONProfileReq.DataDurationPeriod = nDataDurationPeriod;
                AROONProfileReq.MovAvgPeriod = nMAPeriod;
                AROONProfileReq.AROONPeriod = nAROONPeriod;
                AROONProfileReq.zPercent = nzPercent;
                AROONProfileReq.NoOfBars = nNoOfBars;
                AROONProfileReq.ConditionType = nConditionType;
                AROONProfileReq.UniqueRequestNo = nUniqueRequestNo;

                // Slot 0 receives the completed record; slots 1 to 49 stay at their defaults and
                // fall outside MsgLength.
                AROONProfileReqMsg.AROONProfileReq[0] = AROONProfileReq;

                // A -1 from conversion stops the method before anything is sent.
                byte[] NetworkMsg = new byte[AROONProfileReqMsg.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(AROONProfileReqMsg, ref NetworkMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqAROON()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }
                // The delete is sent only on an open connection; otherwise it returns 0 with the
                // monitor's count already updated.
                int iReceiverId = (int)TPReceiverId.COMMCLI_SEGMENT_MANAGER;
                if ((int)CONNECTION_OPEN_STATUS.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(iReceiverId, NetworkMsg, NetworkMsg.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqAROON()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception e)
            {
                // The exception text is the only detail logged for a failed delete.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqAROON()", e.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion

        #region ProcessQMCntrlBCastReqATR

        /// <summary>
        /// ProcessQMCntrlBCastReqATR, this method process the received condition type from the 
        /// strategy form and formats a ATR Control Broadcast Request Message.
        /// </summary>
        private short ProcessQMCntrlBCastReqATR(string f_strKey)
        {
            try
            {
                // Without the advisory-settings privilege the ATR request is neither registered
                // nor sent, and 0 is returned.
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)Modules.CHART_QUERY_SERVER, (int)QueryOptions.ADVISORY_SETTINGS))
                {
                    return 0;
                }

                short nSegmentCode = 0;
                short nInstrumentTypeIndex = 0;
                short nStudyType = 0;
                short nMAIndex = 0;
                short nMAPeriod = 0;
                short nDataDurationPeriod = 0;
                short nATRPeriod = 0;
                short nHLIndex = 0;
                short nzPercent = 0;
                short nUniqueRequestNo = 0;
                // nNoOfBars and the other locals are replaced from the key when a request is
                // built; nBarConditionType exists only in the ATR layout.
                short nNoOfBars = 1;
                short nConditionType = 0;
                short nQueryIndicator = 0;
                short nRStatementCondIndex = 0;
                short nBarConditionType = 0;

                string strKey = f_strKey;
                short nRemainedCondInstances = 0;

                nRemainedCondInstances = 0;
                // Reconnecting skips the count check so nRemainedCondInstances stays 0 and the ATR
                // request is resent; otherwise a -1 from the monitor aborts with -1.
                if (false == m_bIsQueryReconnectingReq &&
                    (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref nRemainedCondInstances)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqATR()", " CheckAndAddCondInstances() Failed.", 1);
                    return -1;
                }

                // Only a zero count from the monitor, or a reconnect, leads to a server request.
                if (nRemainedCondInstances == 0)
                {
                    // The ATR key needs 14 fields (0 to 13): segment, instrument, contract, study
                    // type, MA type, MA period, duration, ATR period, HL index, z percent,
                    // condition type, query indicator, bars, bar condition type; MA period and
                    // duration sit at 5 and 6, not at 7 and 6 as in the AROON key.
                    string[] strArrForKeyCode = strKey.Split('|');

                    nSegmentCode = Convert.ToInt16(strArrForKeyCode[0]);
                    nInstrumentTypeIndex = Convert.ToInt16(strArrForKeyCode[1]);
                    nRStatementCondIndex = Convert.ToInt16(strArrForKeyCode[2]);
                    nStudyType = Convert.ToInt16(strArrForKeyCode[3]);
                    nMAIndex = Convert.ToInt16(strArrForKeyCode[4]);
                    nMAPeriod = Convert.ToInt16(strArrForKeyCode[5]);
                    nDataDurationPeriod = Convert.ToInt16(strArrForKeyCode[6]);
                    nATRPeriod = Convert.ToInt16(strArrForKeyCode[7]);
                    nHLIndex = Convert.ToInt16(strArrForKeyCode[8]);
                    nzPercent = Convert.ToInt16(strArrForKeyCode[9]);
                    nConditionType = Convert.ToInt16(strArrForKeyCode[10]);
                    nQueryIndicator = Convert.ToInt16(strArrForKeyCode[11]);
                    nNoOfBars = Convert.ToInt16(strArrForKeyCode[12]);
                    nBarConditionType = Convert.ToInt16(strArrForKeyCode[13]);

                    // A new key gets the next counter value, e.g. 12 becomes 13; a known key keeps
                    // its stored number.
                    if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey))
                    {
                        nUniqueRequestNo = m_nQMIndexCode = (short)(m_nQMIndexCode + 1);
                    }
                    else
                    {
                        nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
                    }

                    tagInfoFeedATRCntrlBCastReqMsg ATRProfileReqMsg = new tagInfoFeedATRCntrlBCastReqMsg();
                    tagInfoFeedATRProfileReq ATRProfileReq = new tagInfoFeedATRProfileReq();

                    // This 50-slot array must stay in step with the 50 in the length formula
                    // below.
                    ATRProfileReqMsg.ATRProfileReq = new tagInfoFeedATRProfileReq[50];
                    ATRProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                    ATRProfileReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                    ATRProfileReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentTypeIndex;
                    ATRProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)MessageCodes.INFO_FEED_REQUEST_FOR_ATR_PROFILE;

                    ATRProfileReqMsg.NoOfRecords = 1;
                    // The marshalled size minus 50 ATR records plus one gives the length actually
                    // sent.
                    ATRProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(ATRProfileReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedATRProfileReq()) +
                                                                    ATRProfileReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedATRProfileReq());

                    // The user id bytes are as long as m_strUserId, with non-ASCII characters
                    // replaced by '?'.
                    ATRProfileReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                    ATRProfileReq.QueryIndicator = nQueryIndicator;
                    ATRProfileReq.RequestedSegmentId = nSegmentCode;
                    ATRProfileReq.RequestedInstrumentType = nInstrumentTypeIndex;
                    ATRProfileReq.ContractType = nRStatementCondIndex;
                    ATRProfileReq.MovingAvgType = nMAIndex;
                    ATRProfileReq.MovingAvgPeriod = nMAPeriod;
                    // The HL index from key field 8 goes to MovingAvgFieldType, and z percent to
                    // ZpercentOfPeriod; the record's field names differ from the local names.
                    ATRProfileReq.DataDuarationPeriod = nDataDurationPeriod;
                    ATRProfileReq.ATRPeriod = nATRPeriod;
                    ATRProfileReq.MovingAvgFieldType = nHLIndex;
                    ATRProfileReq.ZpercentOfPeriod = nzPercent;
                    ATRProfileReq.NumberOfBars = nNoOfBars;
                    ATRProfileReq.ConditionType = nConditionType;
                    ATRProfileReq.UniqueRequestNo = nUniqueRequestNo;
                    ATRProfileReq.BarConditionType = nBarConditionType;
                    ATRProfileReq.StudyType = nStudyType;

                    // Slot 0 is assigned only once every field is set.
                    ATRProfileReqMsg.ATRProfileReq[0] = ATRProfileReq;

                    // The buffer covers the header, user id, count and one ATR record.
                    byte[] NetworkMsg = new byte[ATRProfileReqMsg.InfoFeedMsgHeader.MsgLength];
                    if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ATRProfileReqMsg, ref NetworkMsg))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqATR()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                        return -1;
                    }

                    // A closed connection skips the send without an error, and the method goes on
                    // to record the query index.
                    int iReceiverId = (int)TPReceiverId.COMMCLI_SEGMENT_MANAGER;
                    if ((int)CONNECTION_OPEN_STATUS.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                    {
                        if (-1 == SendMessageToCommCliInterface(iReceiverId, NetworkMsg, NetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqATR()", "SendMessageToCommCliInterface() Failed.", 1);
                            return -1;
                        }
                    }
                    // The current counter value is stored for the key; for a key that already had
                    // an index this is the shared counter, not the reused number sent above.
                    if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqATR()", " CheckAndAddQueryIndexHash() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any exception, including a bad key field, is logged and reported as -1.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqATR()", e.Message, 1);
                return -1;
            }
            // 0 covers success, a skipped request when the count is non-zero, and the
            // privilege-denied path.
            return 0;
        }
        #endregion

        #region ProcessQMDeleteBCastReqATR

        /// <summary>
        /// ProcessQMDeleteBCastReqATR, this method process the received condition type
        /// from the strategy form deletes memeber from strategy hash table.
        /// </summary>
        private short ProcessQMDeleteBCastReqATR(string f_strKey)
        {
            // The delete path reads the same 14-field ATR layout as the add path; these defaults
            // are replaced before use.
            short nSegmentCode = 0;
            short nInstrumentTypeIndex = 0;
            short nStudyType = 0;
            short nMAIndex = 0;
            short nMAPeriod = 0;
            short nDataDurationPeriod = 0;
            short nATRPeriod = 0;
            short nHLIndex = 0;
            short nzPercent = 0;
            short nUniqueRequestNo = 0;
            short nNoOfBars = 1;
            short nConditionType = 0;
            short nQueryIndicator = 0;
            short nRStatementCondIndex = 0;
            short nBarConditionType = 0;

            // The monitor update, parsing, conversion and send all sit inside the try.
            try
            {
                string strKey = f_strKey;
                short nNoOfCondInstances = 0;

                // The monitor reports the registration count for this key; -1 aborts before any
                // message is built.
                if (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey, ref nNoOfCondInstances))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqATR()", " CheckAndDeleteCondInstances() Failed.", 1);
                    return -1;
                }

                // Only a non-zero count goes on to build and send a server delete.
                if (nNoOfCondInstances == 0)
                {
                    // return 0, as this user only registered for a condition, so no delete request
                    // needs to be sent to the server, it needs to be sent only if he is the only
                    // registerd user for a condition.
                    return 0;
                }

                // The request number comes from the monitor's record for this key, so it matches
                // the number that was stored for it.
                nUniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

                // A key with fewer than 14 fields or a non-integer field throws here and is
                // reported as -1.
                string[] strArrForKeyCode = strKey.Split('|');

                nSegmentCode = Convert.ToInt16(strArrForKeyCode[0]);
                nInstrumentTypeIndex = Convert.ToInt16(strArrForKeyCode[1]);
                nRStatementCondIndex = Convert.ToInt16(strArrForKeyCode[2]);
                nStudyType = Convert.ToInt16(strArrForKeyCode[3]);
                nMAIndex = Convert.ToInt16(strArrForKeyCode[4]);
                nMAPeriod = Convert.ToInt16(strArrForKeyCode[5]);
                nDataDurationPeriod = Convert.ToInt16(strArrForKeyCode[6]);
                nATRPeriod = Convert.ToInt16(strArrForKeyCode[7]);
                nHLIndex = Convert.ToInt16(strArrForKeyCode[8]);
                nzPercent = Convert.ToInt16(strArrForKeyCode[9]);
                nConditionType = Convert.ToInt16(strArrForKeyCode[10]);
                nQueryIndicator = Convert.ToInt16(strArrForKeyCode[11]);
                nNoOfBars = Convert.ToInt16(strArrForKeyCode[12]);
                nBarConditionType = Convert.ToInt16(strArrForKeyCode[13]);


                // The ATR add message type is reused; the delete message code below tells the
                // server to remove the request.
                tagInfoFeedATRCntrlBCastReqMsg ATRProfileReqMsg = new tagInfoFeedATRCntrlBCastReqMsg();
                tagInfoFeedATRProfileReq ATRProfileReq = new tagInfoFeedATRProfileReq();

                ATRProfileReqMsg.ATRProfileReq = new tagInfoFeedATRProfileReq[50];
                ATRProfileReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();

                ATRProfileReqMsg.InfoFeedMsgHeader.SegmentId = nSegmentCode;
                ATRProfileReqMsg.InfoFeedMsgHeader.InstrumentType = nInstrumentTypeIndex;
                ATRProfileReqMsg.InfoFeedMsgHeader.MsgCode = (int)MessageCodes.INFO_FEED_REQUEST_FOR_ATR_PROFILE_DELETE;

                ATRProfileReqMsg.NoOfRecords = 1;
                // The length is trimmed to the header plus one ATR record, the same as the add
                // request.
                ATRProfileReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(ATRProfileReqMsg) - 50 * Marshal.SizeOf(new tagInfoFeedATRProfileReq()) +
                                                               ATRProfileReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedATRProfileReq());

                ATRProfileReqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);

                // Every parsed field is sent again, so the delete record matches the add record
                // field for field.
                ATRProfileReq.QueryIndicator = nQueryIndicator;
                ATRProfileReq.RequestedSegmentId = nSegmentCode;
                ATRProfileReq.RequestedInstrumentType = nInstrumentTypeIndex;
                ATRProfileReq.ContractType = nRStatementCondIndex;
                ATRProfileReq.MovingAvgType = nMAIndex;
                ATRProfileReq.MovingAvgPeriod = nMAPeriod;
                ATRProfileReq.DataDuarationPeriod = nDataDurationPeriod;
                ATRProfileReq.ATRPeriod = nATRPeriod;
                ATRProfileReq.MovingAvgFieldType = nHLIndex;
                ATRProfileReq.ZpercentOfPeriod = nzPercent;
                ATRProfileReq.NumberOfBars = nNoOfBars;
                ATRProfileReq.ConditionType = nConditionType;
                ATRProfileReq.UniqueRequestNo = nUniqueRequestNo;
                ATRProfileReq.BarConditionType = nBarConditionType;
                ATRProfileReq.StudyType = nStudyType;

                // Slot 0 holds the completed record; the other 49 slots lie beyond MsgLength.
                ATRProfileReqMsg.ATRProfileReq[0] = ATRProfileReq;

                // The buffer is exactly the trimmed length, so conversion writes only the used
                // part.
                byte[] NetworkMsg = new byte[ATRProfileReqMsg.InfoFeedMsgHeader.MsgLength];
                if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(ATRProfileReqMsg, ref NetworkMsg))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqATR()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                    return -1;
                }

                // The delete reaches the server only on an open connection; otherwise it returns 0
                // after the monitor update.
                int iReceiverId = (int)TPReceiverId.COMMCLI_SEGMENT_MANAGER;
                if ((int)CONNECTION_OPEN_STATUS.OPEN == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                {
                    if (-1 == SendMessageToCommCliInterface(iReceiverId, NetworkMsg, NetworkMsg.Length))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqATR()", "SendMessageToCommCliInterface() Failed.", 1);
                        return -1;
                    }
                }
            }
            catch (System.Exception e)
            {
                // The failure is logged under this method's name, and -1 is returned.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqATR()", e.Message, 1);
                return -1;
            }
            return 0;
        }
        #endregion
    }
}
