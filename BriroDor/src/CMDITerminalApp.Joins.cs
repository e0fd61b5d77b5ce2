using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;
using TickerPlant_UI;
using VelviNor;

namespace BriroDor
{
    /// <summary>
    /// The methods that CMDITerminalApp calls: the joins
    /// between the main window, its child windows and the feed.
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Window events

        /// <summary>
        /// Attaches every event that a window raises for the main program (frmUIBase's events) to
        /// the main window's handler for it: web-service requests, maximise, z-order on activate and
        /// close, float and unfloat, save workspace, copy and cut, scrip-code lookups, linking and
        /// the "apply to" requests (market watch, bond view, chart, performance chart, get quote,
        /// time and sales, forex report detail, filtered profiles). Each handler is removed before
        /// it is added, so a window that a caller already wired by hand gets each handler once.
        /// Events that only one kind of window raises are wired by the caller.
        /// </summary>
        private void AttachUIFormEvents(frmUIBase f_objWindow)
        {
            if (null == f_objWindow)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AttachUIFormEvents()", "Window is null.", 1);
                return;
            }

            f_objWindow.GetWebServiceDataEvent -= GetMessageFromWebServiceInterface;
            f_objWindow.GetWebServiceDataEvent += GetMessageFromWebServiceInterface;

            f_objWindow.MaximizeWindowEvent -= ControlWindowSize;
            f_objWindow.MaximizeWindowEvent += ControlWindowSize;

            f_objWindow.m_eventOnZOrderChangeOnActivate -= AddOrUpdateMdiChildrenZOrderHash;
            f_objWindow.m_eventOnZOrderChangeOnActivate += AddOrUpdateMdiChildrenZOrderHash;
            f_objWindow.m_eventOnZOrderChangeOnClose -= GeneralWindow_MDIChildrenZOrderChangeEvent;
            f_objWindow.m_eventOnZOrderChangeOnClose += GeneralWindow_MDIChildrenZOrderChangeEvent;

            f_objWindow.m_eventFloatWindow -= GeneralWindow_MDIChildrenFloatedEvent;
            f_objWindow.m_eventFloatWindow += GeneralWindow_MDIChildrenFloatedEvent;
            f_objWindow.m_eventUnFloatWindow -= GeneralWindow_MDIChildrenUnFloatedEvent;
            f_objWindow.m_eventUnFloatWindow += GeneralWindow_MDIChildrenUnFloatedEvent;

            f_objWindow.m_eventProcessMenuItemSaveWorkSpace -= ProcessMenuItemSaveWorkSpace;
            f_objWindow.m_eventProcessMenuItemSaveWorkSpace += ProcessMenuItemSaveWorkSpace;

            f_objWindow.m_eventCopyObject -= CopyObject;
            f_objWindow.m_eventCopyObject += CopyObject;
            f_objWindow.m_eventCutObject -= CutObject;
            f_objWindow.m_eventCutObject += CutObject;

            f_objWindow.m_eventGetScripCode -= GetScripCode;
            f_objWindow.m_eventGetScripCode += GetScripCode;
            f_objWindow.m_eventCheckScripExistance -= l_objWindow_m_eventCheckScripExistance;
            f_objWindow.m_eventCheckScripExistance += l_objWindow_m_eventCheckScripExistance;
            f_objWindow.m_eventRowDoubleClick -= f_objfrmMarketWatch_m_eventRowDoubleClick;
            f_objWindow.m_eventRowDoubleClick += f_objfrmMarketWatch_m_eventRowDoubleClick;

            f_objWindow.m_eventLinked -= f_objfrm_m_eventBtnClickLinked;
            f_objWindow.m_eventLinked += f_objfrm_m_eventBtnClickLinked;
            f_objWindow.m_eventUnlinked -= f_objfrm_m_eventBtnClickUnlinked;
            f_objWindow.m_eventUnlinked += f_objfrm_m_eventBtnClickUnlinked;

            f_objWindow.m_eventApplyToMarketWatch -= ApplyToMarketWatch;
            f_objWindow.m_eventApplyToMarketWatch += ApplyToMarketWatch;
            f_objWindow.m_eventApplyToBondView -= ApplyToBondView;
            f_objWindow.m_eventApplyToBondView += ApplyToBondView;
            f_objWindow.m_eventApplyChart -= ApplyChart;
            f_objWindow.m_eventApplyChart += ApplyChart;
            f_objWindow.m_eventApplyPerformanceChart -= ApplyPerformanceChart;
            f_objWindow.m_eventApplyPerformanceChart += ApplyPerformanceChart;
            f_objWindow.m_eventApplygetQuote -= GetGetQuote;
            f_objWindow.m_eventApplygetQuote += GetGetQuote;
            f_objWindow.m_eventApplyTimeAndSales -= GetTimeAndSales;
            f_objWindow.m_eventApplyTimeAndSales += GetTimeAndSales;
            f_objWindow.m_eventOpenForexReportDetail -= GetForexReportDetail;
            f_objWindow.m_eventOpenForexReportDetail += GetForexReportDetail;
            f_objWindow.m_eventApplyFilteredProfileToMarketWatch -= ApplyFilteredProfileToMarketWatch;
            f_objWindow.m_eventApplyFilteredProfileToMarketWatch += ApplyFilteredProfileToMarketWatch;
            f_objWindow.m_eventApplyIndexWatchFilteredProfileToMarketWatch -= ApplyIndexWatchFilteredProfileToMarketWatch;
            f_objWindow.m_eventApplyIndexWatchFilteredProfileToMarketWatch += ApplyIndexWatchFilteredProfileToMarketWatch;
        }

        /// <summary>
        /// Handles a window's maximise request (MaximizeWindowEvent): the window keeps the Normal
        /// state and is stretched over the MDI client area, or over the screen's working area when
        /// it floats outside the main window.
        /// </summary>
        private void ControlWindowSize(object f_objWindow)
        {
            Form l_objForm = f_objWindow as Form;
            if (null == l_objForm)
            {
                return;
            }
            if (l_objForm.MdiParent == this)
            {
                foreach (Control l_objControl in this.Controls)
                {
                    if (l_objControl is MdiClient)
                    {
                        l_objForm.Location = new System.Drawing.Point(0, 0);
                        l_objForm.Size = l_objControl.ClientSize;
                        return;
                    }
                }
            }
            else
            {
                Rectangle l_objWorkingArea = Screen.FromControl(l_objForm).WorkingArea;
                l_objForm.Location = l_objWorkingArea.Location;
                l_objForm.Size = l_objWorkingArea.Size;
            }
        }

        /// <summary>
        /// Brings a window to the top of the z-order map. m_objMDIChildrenInZOrder is keyed by
        /// position from 1 to Count with no gaps, the highest key being the window activated last
        /// (the Window menu, the workspace file and its restore read it in that order). A window
        /// already in the map is taken out of its place, the later ones move down one key, and it is
        /// stored under the highest key; a new window is added after the others.
        /// </summary>
        private void AddOrUpdateMdiChildrenZOrderHash(object f_objWindow)
        {
            if (null == f_objWindow || null == m_objMDIChildrenInZOrder)
            {
                return;
            }
            int l_nIndex = 0;
            for (int l_nKey = 1; l_nKey <= m_objMDIChildrenInZOrder.Count; l_nKey++)
            {
                if (m_objMDIChildrenInZOrder[l_nKey] == f_objWindow)
                {
                    l_nIndex = l_nKey;
                    break;
                }
            }
            if (0 == l_nIndex)
            {
                m_objMDIChildrenInZOrder[m_objMDIChildrenInZOrder.Count + 1] = f_objWindow;
                return;
            }
            for (int l_nKey = l_nIndex; l_nKey < m_objMDIChildrenInZOrder.Count; l_nKey++)
            {
                m_objMDIChildrenInZOrder[l_nKey] = m_objMDIChildrenInZOrder[l_nKey + 1];
            }
            m_objMDIChildrenInZOrder[m_objMDIChildrenInZOrder.Count] = f_objWindow;
        }

        #endregion Window events

        #region Messages to the open windows

        /// <summary>
        /// Hands a message on to the open windows that are not on the market-watch pump
        /// (m_objMasterDelegateToPumpData, which SendMarketWatchDataToAllActiveWindows raises): the
        /// calculators, option chain and greeks windows, tick watch, bond windows, the forex matrix
        /// and the LME and warehouse reports, each through the pump delegate its windows joined when
        /// they opened, and the index watch tool bar's forex and commodity futures entries. Each window's ProcessMessage decides whether the message concerns it. A
        /// failing window is logged and the others still get the message.
        /// </summary>
        /// <returns>0 on success, -1 when the application is not initialised</returns>
        private short ProcessOtherWindowMessages(CGeneralMessage f_objGeneralMessage, int f_nOnlineFlag = 0)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Application is not initialised.", 1);
                return (-1);
            }
            if (null == f_objGeneralMessage)
            {
                return (0);
            }
            short l_nOnlineFlag = (short)f_nOnlineFlag;

            if (null != m_objMasterDelegateToPumpDataToTickWatch && -1 == m_objMasterDelegateToPumpDataToTickWatch(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Tick watch ProcessMessage() Failed.", 1);
            }
            // the option calculator takes the touchlines, not NSE F&O's open interest (as ProcessNSEFAOOpenInterestScrip hands it only to the OI windows)
            if (null != m_objMasterDelegateToPumpDataToOptionCalculator && !(f_objGeneralMessage is TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo) && -1 == m_objMasterDelegateToPumpDataToOptionCalculator(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Option calculator ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToOptionChain && -1 == m_objMasterDelegateToPumpDataToOptionChain(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Option chain ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToOptionGreeksChart && -1 == m_objMasterDelegateToPumpDataToOptionGreeksChart(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Option greeks chart ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToPivotPointCalculator && -1 == m_objMasterDelegateToPumpDataToPivotPointCalculator(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Pivot point calculator ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToBondCalculator && -1 == m_objMasterDelegateToPumpDataToBondCalculator(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Bond calculator ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToBondCalcView && -1 == m_objMasterDelegateToPumpDataToBondCalcView(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Bond calculator view ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToParityCalculator && -1 == m_objMasterDelegateToPumpDataToParityCalculator(f_objGeneralMessage))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Parity calculator ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToFWDCalculator && -1 == m_objMasterDelegateToPumpDataToFWDCalculator(f_objGeneralMessage))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "FWD rate calculator ProcessMessage() Failed.", 1);
            }
            if (null != m_objMasterDelegateToPumpDataToCrossCurrenyMatrix && -1 == m_objMasterDelegateToPumpDataToCrossCurrenyMatrix(f_objGeneralMessage))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Cross currency matrix ProcessMessage() Failed.", 1);
            }
            // the LME and warehouse reports read every message as an LME touchline: they take those alone
            bool l_bLMETouchline = f_objGeneralMessage is TickerPlant_LME.CTickerPlantLMETouchline;
            if (l_bLMETouchline && null != m_objMasterDelegateToPumpDataToWareHouseReportEvnt && -1 == m_objMasterDelegateToPumpDataToWareHouseReportEvnt(f_objGeneralMessage))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "Warehouse/LME report ProcessMessage() Failed.", 1);
            }
            if (l_bLMETouchline && null != m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt && -1 == m_objMasterDelegateToPumpDataToLMECashPriceeReportEvnt(f_objGeneralMessage))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "LME cash price report ProcessMessage() Failed.", 1);
            }
            if (l_bLMETouchline && null != m_objMasterDelegateToPumpDataToLMESummaryReportEvnt && -1 == m_objMasterDelegateToPumpDataToLMESummaryReportEvnt(f_objGeneralMessage))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "LME summary report ProcessMessage() Failed.", 1);
            }
            // the index watch tool bar's touchline entries (USDINR, GOLD, CRUDEOIL), whose snapshots its ProcessBCast hands
            // here with no window, while it shows (as SendIndicesDataToAllActiveWindows hands it the indices)
            int l_nSegmentId = f_objGeneralMessage.GetSegmentId();
            if (m_MenuItemIndexWatch.Checked && (EnumExchangeCode.MDEX_TPC == l_nSegmentId || EnumExchangeCode.MDEX_COMEX == l_nSegmentId || EnumExchangeCode.MDEX_NYMEX == l_nSegmentId)
                && -1 == IndexWatchToolBarProcessMessage(f_objGeneralMessage, l_nOnlineFlag))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessOtherWindowMessages()", "IndexWatchToolBarProcessMessage() Failed.", 1);
            }
            return (0);
        }

        #endregion Messages to the open windows

        #region Messages from the feed

        /// <summary>
        /// Handles one message that ProcessCommCliMultipleMessages cut from the feed buffer. A
        /// compressed block (ID_COMPRESS_BLKS in the high nibble of its first byte, the width code of
        /// its length field in the low nibble) is uncompressed and split again. Any other message is
        /// checked (CheckMessageIntegrity), its header read in host order, and then handed on by
        /// segment and code: the global segment carries the LBS and user logon responses and the
        /// administrator's messages; every other segment is a broadcast, converted into the part's
        /// message class and handed to CallBackOnMainThread, which stores it and pumps it to the
        /// open windows.
        /// </summary>
        /// <returns>0 on success (a message that no handler takes is logged and skipped), -1 on failure</returns>
        private short ProcessCommCliInterfaceMessage(byte[] f_btMessage, int f_nMessageLen)
        {
            if (null == f_btMessage || f_nMessageLen <= 0 || f_nMessageLen > f_btMessage.Length)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliInterfaceMessage()", "Invalid message length.", 1);
                return -1;
            }

            int l_nHighPart = f_btMessage[0] >> 4;
            int l_nLowPart = f_btMessage[0] & 0x0F;
            if (l_nHighPart == (int)CCompressBlockIds.ID_COMPRESS_BLKS)
            {
                return ProcessCompressedBlock(f_btMessage, f_nMessageLen, l_nLowPart);
            }

            if (-1 == CheckMessageIntegrity(f_btMessage, f_nMessageLen))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliInterfaceMessage()", "CheckMessageIntegrity() Failed.", 1);
                return -1;
            }

            tagInfoFeedMsgHeader l_stMsgHeader = new tagInfoFeedMsgHeader();
            if (f_nMessageLen < Marshal.SizeOf(typeof(tagInfoFeedMsgHeader)))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliInterfaceMessage()", "Message shorter than its header.", 1);
                return -1;
            }
            IntPtr l_objMessagePtr = Marshal.AllocCoTaskMem(f_nMessageLen);
            try
            {
                Marshal.Copy(f_btMessage, 0, l_objMessagePtr, f_nMessageLen);
                l_stMsgHeader = (tagInfoFeedMsgHeader)Marshal.PtrToStructure(l_objMessagePtr, typeof(tagInfoFeedMsgHeader));
            }
            finally
            {
                Marshal.FreeCoTaskMem(l_objMessagePtr);
            }
            int l_nSegmentId = IPAddress.NetworkToHostOrder(l_stMsgHeader.SegmentId);
            short l_nMsgCategory = IPAddress.NetworkToHostOrder(l_stMsgHeader.MsgCategory);
            int l_nInstrumentType = IPAddress.NetworkToHostOrder(l_stMsgHeader.InstrumentType);
            int l_nMsgCode = IPAddress.NetworkToHostOrder(l_stMsgHeader.MsgCode);

            if (l_nSegmentId == enumSegmentCode.feedGlobal)
            {
                switch (l_nMsgCode)
                {
                    case enumGlobal.LBS_USER_LOGONRESPONSE:
                        return ProcessLBSLogonResponse(f_btMessage, f_nMessageLen);
                    case enumGlobal.INFOFEED_USER_LOGONRESPONSE:
                        return ProcessUserLogOnResponse(f_btMessage, f_nMessageLen);
                    case enumGlobal.ADMINCLIENT_MESSAGE:
                        return ProcessAdminClientMessage(f_btMessage, f_nMessageLen);
                    default:
                        CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliInterfaceMessage()",
                            "Global message not handled: category " + l_nMsgCategory + " code " + l_nMsgCode + ".", 1);
                        return 0;
                }
            }

            CGeneralMessage l_objGeneralMessage = ConvertBroadcastMessage(f_btMessage, f_nMessageLen, l_nSegmentId, l_nInstrumentType, l_nMsgCode);
            if (null == l_objGeneralMessage)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCommCliInterfaceMessage()",
                    "Broadcast not handled: segment " + l_nSegmentId + " instrument " + l_nInstrumentType + " code " + l_nMsgCode + ".", 1);
                return 0;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<CGeneralMessage>(CallBackOnMainThread), l_objGeneralMessage);
            }
            else
            {
                CallBackOnMainThread(l_objGeneralMessage);
            }
            return 0;
        }

        /// <summary>
        /// A compressed block: after the first byte comes its length field (1, 2 or 4 bytes for
        /// width codes 1, 2 and 3, as GetlengthOfMessage reads it), then the compressed messages.
        /// They are uncompressed with the zlib component and split like any feed buffer.
        /// </summary>
        private short ProcessCompressedBlock(byte[] f_btMessage, int f_nMessageLen, int f_nLengthDataType)
        {
            int l_nLengthFieldSize;
            switch (f_nLengthDataType)
            {
                case 1: l_nLengthFieldSize = 1; break;
                case 2: l_nLengthFieldSize = 2; break;
                case 3: l_nLengthFieldSize = 4; break;
                default:
                    CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCompressedBlock()", "Invalid length field width " + f_nLengthDataType + ".", 1);
                    return -1;
            }
            int l_nDataLen = f_nMessageLen - 1 - l_nLengthFieldSize;
            if (l_nDataLen <= 0)
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCompressedBlock()", "Empty compressed block.", 1);
                return -1;
            }
            byte[] l_btCompressed = new byte[l_nDataLen];
            Buffer.BlockCopy(f_btMessage, 1 + l_nLengthFieldSize, l_btCompressed, 0, l_nDataLen);
            byte[] l_btUnCompressed = new byte[1024000];
            int l_nUnCompressedLen = l_btUnCompressed.Length;
            StringBuilder l_strStatus = new StringBuilder(512);
            if (-1 == m_objjZlib.UnCompressData(l_btCompressed, l_nDataLen, l_btUnCompressed, ref l_nUnCompressedLen, l_strStatus))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessCompressedBlock()", "UnCompressData() Failed: " + l_strStatus.ToString(), 1);
                return -1;
            }
            return ProcessCommCliMultipleMessages(l_btUnCompressed, l_nUnCompressedLen);
        }

        /// <summary>
        /// The load-balancing server's answer to ProcessLBSLogonRequest (it ends that request's wait,
        /// RequestTimeOut): on success it names the feed server, the LBS link is closed
        /// (CleanupCommCliInterface: a planned close, not the lost link that ResetCommCliInterfaceConnection
        /// handles with a reconnect) and opened to that address (GetRegistryValues with the remote address,
        /// InitialiseNetworkComponent), and the user logon request sent; on failure its reply text is
        /// shown and the connection closed.
        /// </summary>
        private short ProcessLBSLogonResponse(byte[] f_btMessage, int f_nMessageLen)
        {
            m_nRequestPending = 0;
            tagLBSUserLogonResponse l_stLBSUserLogonResponse = new tagLBSUserLogonResponse();
            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stLBSUserLogonResponse))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessLBSLogonResponse()", "ConvertNetworkToHostMsg() Failed.", 1);
                return -1;
            }
            if (0 != l_stLBSUserLogonResponse.ErrorCode)
            {
                string l_strReplyText = CCommonFunctions.RemoveTrailingNullChar(l_stLBSUserLogonResponse.ReplyText);
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessLBSLogonResponse()", "LBS logon failed: " + l_strReplyText, 1);
                AddStatusInListView(l_strReplyText);
                CTerminalMessageBox.Show(l_strReplyText);
                CloseRefusedConnection();
                return -1;
            }
            string l_strRemoteAddress = CCommonFunctions.RemoveTrailingNullChar(l_stLBSUserLogonResponse.ServerIPAddress).Trim()
                + ":" + l_stLBSUserLogonResponse.ServerPortNo.ToString();
            if (-1 == CleanupCommCliInterface())
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessLBSLogonResponse()", "CleanupCommCliInterface() Failed.", 1);
            }
            string l_strParameters = "";
            GetRegistryValues(false, l_strRemoteAddress, ref l_strParameters);
            if (-1 == InitialiseNetworkComponent(l_strParameters))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessLBSLogonResponse()", "InitialiseNetworkComponent() Failed for " + l_strRemoteAddress + ".", 1);
                AddStatusInListView("Communication Link Failure");
                CloseInitialiseForm();
                return -1;
            }
            return ProcessLogonRequest();
        }

        /// <summary>
        /// The feed server's answer to the user logon request: it is kept in
        /// m_stInfoFeedUserLogOnResponse (user id, privileges, server time), and a success
        /// (ErrorCode 0) runs PostLogonProcess; a refusal shows its reply text and closes the
        /// connection. It ends the logon request's wait (RequestTimeOut).
        /// </summary>
        private short ProcessUserLogOnResponse(byte[] f_btMessage, int f_nMessageLen)
        {
            m_nRequestPending = 0;
            tagInfoFeedUserLogOnResponse l_stUserLogOnResponse = new tagInfoFeedUserLogOnResponse();
            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stUserLogOnResponse))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessUserLogOnResponse()", "ConvertNetworkToHostMsg() Failed.", 1);
                return -1;
            }
            if (0 != l_stUserLogOnResponse.ErrorCode)
            {
                string l_strReplyText = CCommonFunctions.RemoveTrailingNullChar(l_stUserLogOnResponse.ReplyText);
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessUserLogOnResponse()", "Logon refused: " + l_strReplyText, 1);
                AddStatusInListView(l_strReplyText);
                CTerminalMessageBox.Show(l_strReplyText);
                CloseRefusedConnection();
                return -1;
            }
            m_stInfoFeedUserLogOnResponse = l_stUserLogOnResponse;
            PostLogonProcess();
            return 0;
        }

        /// <summary>
        /// A refused log-on: the link is closed as a planned close (CleanupCommCliInterface) and the link state reset,
        /// so that the next poll does not take it for a lost link (GetMessageFromCommCliInterface's "Communication Link
        /// Failure", which would replace the reply text in the status list) and no reconnection starts; the log-on
        /// stays undone (m_nLoginStatus 0) and the progress form of a first log-on is closed.
        /// </summary>
        private void CloseRefusedConnection()
        {
            if (-1 == CleanupCommCliInterface())
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "CloseRefusedConnection()", "CleanupCommCliInterface() Failed.", 1);
            }
            m_objCommCliInterfaceInfo.ResetClientInterfaceInfo();
            m_nLoginStatus = 0;
            CloseInitialiseForm();
        }

        /// <summary>
        /// A message the administrator sends to the user: shown in the status list.
        /// </summary>
        private short ProcessAdminClientMessage(byte[] f_btMessage, int f_nMessageLen)
        {
            tagAdminClientMessage l_stAdminClientMessage = new tagAdminClientMessage();
            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stAdminClientMessage))
            {
                CErrorLog.WriteLog(TERMINAL_COMMCLIINTERFACE_FILENAME, "ProcessAdminClientMessage()", "ConvertNetworkToHostMsg() Failed.", 1);
                return -1;
            }
            AddStatusInListView(CCommonFunctions.RemoveTrailingNullChar(l_stAdminClientMessage.Message));
            return 0;
        }

        /// <summary>
        /// A BSE or NSE equity price analysis broadcast (tagInfoFeedEQMultiPriceAnalysisInfo) as 042's
        /// CTickerPlantEQMultiPriceAnalysisInfo, which CallBackOnMainThread hands to the live toppers windows.
        /// </summary>
        private CGeneralMessage ConvertEQMultiPriceAnalysisInfo(byte[] f_btMessage, int f_nMessageLen)
        {
            tagInfoFeedEQMultiPriceAnalysisInfo l_stInfo = new tagInfoFeedEQMultiPriceAnalysisInfo();
            CTickerPlantEQMultiPriceAnalysisInfo l_objMessage = new CTickerPlantEQMultiPriceAnalysisInfo();
            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGlobalDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
            return l_objMessage;
        }

        // an equity intraday bulk deal (the event request of CMDITerminalApp.IntraDayBDealAndEventTracker.cs, CMDITerminalApp.CrossCurrencyMatrixIntraDayBDeal.cs: its VAS type, 80000, is the broadcast's code)
        private CGeneralMessage ConvertBlockDealInfo(byte[] f_btMessage, int f_nMessageLen)
        {
            tagInfoFeedBlockDealInfo l_stInfo = new tagInfoFeedBlockDealInfo();
            CTickerPlantBlockDealInfo l_objMessage = new CTickerPlantBlockDealInfo();
            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGlobalDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
            return l_objMessage;
        }

        // an F&O intraday bulk deal (CMDITerminalApp.CrossCurrencyMatrixIntraDayBDeal.cs ProcessFAOIntraDayBDealCntrlBCast: its VAS type, 80007, is the broadcast's code)
        private CGeneralMessage ConvertFAOBlockDealInfo(byte[] f_btMessage, int f_nMessageLen)
        {
            tagInfoFeedFAOBlockDealInfo l_stInfo = new tagInfoFeedFAOBlockDealInfo();
            CTickerPlantFAOBlockDealInfo l_objMessage = new CTickerPlantFAOBlockDealInfo();
            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGlobalDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
            return l_objMessage;
        }

        // a Market EYE event (CMDITerminalApp.IntraDayBDealAndEventTracker.cs ProcessEventTrackerCntrlBCast: its VAS type, the window's code mapped to 80000 and up, is the
        // broadcast's code) on any segment: equity, index or F&O by that code, as 042's converters take it (they give back the window's code);
        // an advance/declines event (CMDITerminalApp.EQAnalysisAndReportCntrlBCast.cs ProcessEQAdvanceDeclinesCntrlBCast, VAS type 80035) is an equity event
        private CGeneralMessage ConvertEventTrackerInfo(byte[] f_btMessage, int f_nMessageLen, int f_nMsgCode)
        {
            switch (f_nMsgCode)
            {
                case 80001: case 80002: case 80003: case 80004: case 80005: case 80006: case 80013: case 80036: case 80037:
                case 80038: case 80039: case 80041: case 80044: case 80045: case 80048: case 80049: case 80035:
                {
                    tagInfoFeedEquityEventInfo l_stInfo = new tagInfoFeedEquityEventInfo();
                    CTickerPlantEventTracker l_objMessage = new CTickerPlantEventTracker();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGlobalDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                case 80018: case 80019: case 80020: case 80021: case 80022: case 80023: case 80046: case 80047: case 80050: case 80051:
                {
                    tagInfoFeedEquityIndexEventInfo l_stInfo = new tagInfoFeedEquityIndexEventInfo();
                    CTickerPlantEventTrackerEquityIndex l_objMessage = new CTickerPlantEventTrackerEquityIndex();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGlobalDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                case 80008: case 80009: case 80016: case 80017: case 80030: case 80031: case 80052: case 80053: case 80054: case 80055:
                case 80056: case 80057: case 80058: case 80059: case 80060: case 80061: case 80062:
                {
                    tagInfoFeedFAOEventInfo l_stInfo = new tagInfoFeedFAOEventInfo();
                    CTickerPlantEventTrackerFAO l_objMessage = new CTickerPlantEventTrackerFAO();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGlobalDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
            }
            return null;
        }

        /// <summary>
        /// Converts a broadcast into the message class that CallBackOnMainThread takes for its
        /// segment, instrument type and code: the network-order structure is read
        /// (CNetworkToHostConversion) and filled into the class by the part's
        /// ConvertStructToClassInfo. Where a code has several layouts (the NSE market-depth
        /// touchlines), the message length picks the layout. Returns null for a message that no case
        /// takes or that fails to convert. The code is the feed's (the header's): for NSE equity and F&O and
        /// MCX the parts' wire codes (InfoFeedNSEEQMsgCode, InfoFeedNSEFAOMsgCode, CMCXConstants.INFOFEED_MCX_TOUCHLINE_MSG_CODE),
        /// for BSE, COMEX and NYMEX the feed's codes that CheckMessageIntegrity checks (CCommonTagConstants'
        /// TERMINAL_MSG_CODE_BSE and _NYMEX_FAO, CCOMEXConstants.INFOFEED_COMEX_TOUCHLINE_MSG_CODE), for CCIL and the
        /// contributors (their class codes are the feed's) 016's and 043's; the class's own code (as CallBackOnMainThread
        /// switches on it) is set by ConvertStructToClassInfo. The other segments still take the class codes, no file giving
        /// their wire codes.
        /// </summary>
        private CGeneralMessage ConvertBroadcastMessage(byte[] f_btMessage, int f_nMessageLen, int f_nSegmentId, int f_nInstrumentType, int f_nMsgCode)
        {
            CGeneralMessage l_objEvent = ConvertEventTrackerInfo(f_btMessage, f_nMessageLen, f_nMsgCode);
            if (null != l_objEvent)
            {
                return l_objEvent;
            }
            switch (f_nSegmentId)
            {
            case 4:
                switch (f_nInstrumentType)
                {
                    case 1:
                        switch (f_nMsgCode)
                        {
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEEQMsgCode.INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE:
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEEQMsgCode.INFOFEED_NSE_EQ_TOUCHLINE_MD5_MSG_CODE:
                            {
                                TickerPlant_NSE.CTickerPlantNSEEQTouchline l_objMessage = new TickerPlant_NSE.CTickerPlantNSEEQTouchline();
                                if (f_nMessageLen == Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEEQMD5Touchline)))
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEEQMD5Touchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEEQMD5Touchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                                if (f_nMessageLen == Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEEQMD20Touchline)))
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEEQMD20Touchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEEQMD20Touchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEEQTouchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEEQTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEEQMsgCode.INFOFEED_NSE_EQ_MULTIPLE_INDICES_BROADCAST_MSG_CODE:
                            {
                                TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast l_objMessage = new TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast();
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEEQMultipleIndicesBcast l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEEQMultipleIndicesBcast();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            // the equity price analysis broadcast (the live toppers' subscription, ProcessEQPriceAnalysisCntrlBCast):
                            // its codes as CheckMessageIntegrity takes them, one layout
                            case enumNSE.INFOFEED_MULTI_PA:
                            case enumNSE.INFOFEED_MULTI_PA_REGULAR:
                            case enumNSE.INFOFEED_MULTI_PA_INDEX:
                                return ConvertEQMultiPriceAnalysisInfo(f_btMessage, f_nMessageLen);
                            case eVASCBMessageType.MSG_VAS_TICKER_PLANT_TIME_INFO_BCAST:
                                return ConvertBlockDealInfo(f_btMessage, f_nMessageLen);
                        }
                        break;
                    case 2:
                        switch (f_nMsgCode)
                        {
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEFAOMsgCode.INFOFEED_NSEFAO_TOUCHLINE_MSG_CODE:
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEFAOMsgCode.INFOFEED_NSEFAO_TOUCHLINE_MD5_MSG_CODE:
                            {
                                TickerPlant_NSE.CTickerPlantNSEFAOTouchline l_objMessage = new TickerPlant_NSE.CTickerPlantNSEFAOTouchline();
                                if (f_nMessageLen == Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOMD5Touchline)))
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEFAOMD5Touchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEFAOMD5Touchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                                if (f_nMessageLen == Marshal.SizeOf(typeof(TickerPlant_NSE.tagInfoFeedNSEFAOMD20Touchline)))
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEFAOMD20Touchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEFAOMD20Touchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEFAOTouchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEFAOTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            case eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST:
                                return ConvertFAOBlockDealInfo(f_btMessage, f_nMessageLen);
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEFAOMsgCode.INFOFEED_NSEFAO_OPEN_INTEREST_INFO_MSG_CODE:
                            {
                                TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo l_objMessage = new TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo();
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEFAOOpenInterestInfo l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEFAOOpenInterestInfo();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClass(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            case (int)TickerPlant_NSE.CNSEConstants.InfoFeedNSEAOAdditionalMsgCode.INFOFEED_USER_NSE_FAO_ADDITIONAL_INFO_MSG_CODE:
                            {
                                // a contract's details: stored, so that the conversion of its touchlines above takes its symbol and
                                // previous open interest from them (CallBackOnMainThread has no case for the code)
                                TickerPlant_NSE.CTickerPlantNSEFAOAdditional l_objMessage = new TickerPlant_NSE.CTickerPlantNSEFAOAdditional();
                                TickerPlant_NSE.tagInfoFeedNSEFAOAdditionalInfo l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEFAOAdditionalInfo();
                                if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)
                                    || -1 == m_objNSEDataInfo.AddNSEFAOAdditionalInfo(l_objMessage)) return null;
                                return l_objMessage;
                            }
                        }
                        break;
                    case 4:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_NSE.CTickerPlantNSEWDMTouchline l_objMessage = new TickerPlant_NSE.CTickerPlantNSEWDMTouchline();
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEWDMTouchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEWDMTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 6:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_NSE.CTickerPlantNSEDEBTTouchline l_objMessage = new TickerPlant_NSE.CTickerPlantNSEDEBTTouchline();
                                {
                                    TickerPlant_NSE.tagInfoFeedNSEDEBTTouchline l_stInfo = new TickerPlant_NSE.tagInfoFeedNSEDEBTTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                }
                break;
            case 3:
                switch (f_nInstrumentType)
                {
                    case 1:
                        switch (f_nMsgCode)
                        {
                            case enumBSE.INFOFEED_BSEEQ_MULTI_PA:
                            case enumBSE.INFOFEED_BSEEQ_MULTI_PA_REGULAR:
                            case enumBSE.INFOFEED_BSEEQ_MULTI_PA_INDEX:
                                return ConvertEQMultiPriceAnalysisInfo(f_btMessage, f_nMessageLen);
                            case enumVasMessageType.eBSEEQIntradaydBDealCntrlBCastReq:
                                return ConvertBlockDealInfo(f_btMessage, f_nMessageLen);
                            case enumBSE.INFOFEED_BC_MARKETPICTURE:
                            {
                                TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo l_objMessage = new TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo();
                                {
                                    TickerPlant_BSE.tagInfoFeedBSEEQMarketPictureInfo l_stInfo = new TickerPlant_BSE.tagInfoFeedBSEEQMarketPictureInfo();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            case enumBSE.INFOFEED_BSEEQ_ADDITIONALINFO:
                            {
                                TickerPlant_BSE.CTickerPlantBSEEQAdditional l_objMessage = new TickerPlant_BSE.CTickerPlantBSEEQAdditional();
                                TickerPlant_BSE.tagInfoFeedBSEEQAdditionalInfo l_stInfo = new TickerPlant_BSE.tagInfoFeedBSEEQAdditionalInfo();
                                if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                return l_objMessage;
                            }
                            case 3:
                            {
                                TickerPlant_BSE.CTerminalBSEEQIndicesInfo l_objMessage = new TickerPlant_BSE.CTerminalBSEEQIndicesInfo();
                                {
                                    TickerPlant_BSE.tagInfoFeedBSEEQIndicesInfo l_stInfo = new TickerPlant_BSE.tagInfoFeedBSEEQIndicesInfo();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 4:
                        // a BSE announcement (the online window's subscription, ProcessBSEAnnouncementsCntrlBCast), which
                        // CallBackOnMainThread hands on as its class codes it (3)
                        if (f_nMsgCode == enumBSE.INFOFEED_BC_ANNOUNCEMENTS)
                        {
                            TickerPlant_BSE.CTerminalBSEAnnouncementMsg l_objMessage = new TickerPlant_BSE.CTerminalBSEAnnouncementMsg();
                            TickerPlant_BSE.tagInfoFeedBSEAnnouncementMsg l_stInfo = new TickerPlant_BSE.tagInfoFeedBSEAnnouncementMsg();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                        break;
                }
                break;
            case 9:
                switch (f_nInstrumentType)
                {
                    case 1:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline l_objMessage = new TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline();
                                {
                                    TickerPlant_NCDEX.tagInfoFeedNCDEXFAOTouchline l_stInfo = new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNCDEXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            case 3:
                            {
                                TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest l_objMessage = new TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest();
                                {
                                    TickerPlant_NCDEX.tagInfoFeedNCDEXOpenInterest l_stInfo = new TickerPlant_NCDEX.tagInfoFeedNCDEXOpenInterest();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNCDEXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 2:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline l_objMessage = new TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline();
                                {
                                    TickerPlant_NCDEX.tagInfoFeedNCDEXSpotPrice l_stInfo = new TickerPlant_NCDEX.tagInfoFeedNCDEXSpotPrice();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNCDEXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                }
                break;
            case 2:
                switch (f_nMsgCode)
                {
                    case eVASCBMessageType.MSG_VAS_FAO_TIME_INFO_BCAST:
                        return ConvertFAOBlockDealInfo(f_btMessage, f_nMessageLen);
                    case TickerPlant_MCX.CMCXConstants.INFOFEED_MCX_INDEX_MSG_CODE:
                    {
                        // an MCX index (the index watch tool bar's MCXCOMDEX), which CallBackOnMainThread hands on (its class code 2)
                        TickerPlant_MCX.CTickerPlantMCXIndex l_objMessage = new TickerPlant_MCX.CTickerPlantMCXIndex();
                        TickerPlant_MCX.tagInfoFeedMCXIndex l_stInfo = new TickerPlant_MCX.tagInfoFeedMCXIndex();
                        if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                        return l_objMessage;
                    }
                    case TickerPlant_MCX.CMCXConstants.INFOFEED_MCX_TOUCHLINE_MSG_CODE:
                    {
                        TickerPlant_MCX.CTickerPlantMCXTouchline l_objMessage = new TickerPlant_MCX.CTickerPlantMCXTouchline();
                        {
                            TickerPlant_MCX.tagInfoFeedMCXTouchline l_stInfo = new TickerPlant_MCX.tagInfoFeedMCXTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                    case (int)TickerPlant_MCX.CMCXConstants.TerminalMCXAdditionalMsgTypes.INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE:
                    {
                        // a scrip's details: stored, so that the conversion of its touchlines above takes its symbol and
                        // instrument from them (CallBackOnMainThread has no case for the code)
                        TickerPlant_MCX.CTickerPlantMCXFAOAdditional l_objMessage = new TickerPlant_MCX.CTickerPlantMCXFAOAdditional();
                        TickerPlant_MCX.tagInfoFeedMCXFAOAdditionalInfo l_stInfo = new TickerPlant_MCX.tagInfoFeedMCXFAOAdditionalInfo();
                        if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)
                            || -1 == m_objMCXDataInfo.AddMCXFAOAdditionalInfo(l_objMessage)) return null;
                        return l_objMessage;
                    }
                }
                break;
            case 5:
                switch (f_nMsgCode)
                {
                    case enumCOMEX.INFOFEED_TL:
                    {
                        TickerPlant_COMEX.CTickerPlantCOMEXTouchline l_objMessage = new TickerPlant_COMEX.CTickerPlantCOMEXTouchline();
                        {
                            TickerPlant_COMEX.tagInfoFeedCOMEXTouchline l_stInfo = new TickerPlant_COMEX.tagInfoFeedCOMEXTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objCOMEXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 7:
                // the LME metal touchline (COMDTY > LME Report's windows, the market watch's LME scrips)
                if (f_nInstrumentType == (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_METAL_INST && f_nMsgCode == enumLME.INFOFEED_TL)
                {
                    TickerPlant_LME.CTickerPlantLMETouchline l_objMessage = new TickerPlant_LME.CTickerPlantLMETouchline();
                    TickerPlant_LME.tagInfoFeedLMETouchline l_stInfo = new TickerPlant_LME.tagInfoFeedLMETouchline();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objLMEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            case 8:
                switch (f_nMsgCode)
                {
                    case enumNYMEX.INFOFEED_TL:
                    {
                        TickerPlant_NYMEX.CTickerPlantNYMEXTouchline l_objMessage = new TickerPlant_NYMEX.CTickerPlantNYMEXTouchline();
                        {
                            TickerPlant_NYMEX.tagInfoFeedNYMEXTouchline l_stInfo = new TickerPlant_NYMEX.tagInfoFeedNYMEXTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objNYMEXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 17:
                // the contributors' spot touchline (the index watch tool bar's USDINR, Forex Quote) and forward touchline (the
                // FWD rate calculator's tenors), one structure; its class code is the feed's (1, MSG_CODE_TOUCHLINE_DETAIL)
                if ((f_nInstrumentType == (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_SPOT || f_nInstrumentType == (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_FWD) && f_nMsgCode == TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL)
                {
                    TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline l_objMessage = new TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline();
                    TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTouchline l_stInfo = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXTouchline();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objTPContributorsDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            case 24:
                // CCIL's RBI NDS-OM touchline (the tool bar's 10Y G-sec yield)
                if (f_nInstrumentType == (int)TickerPlant_CCIL.CCCILConstants.InfoFeedCCILInstrumentTypes.INFOFEED_CCIL_RBI_NDS_OM_INST && f_nMsgCode == enumCCIL.INFOFEED_RBINDSOM_TL)
                {
                    TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline l_objMessage = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline();
                    TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMTouchline l_stInfo = new TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMTouchline();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objCCILDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            case 45:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_SGX.CTickerPlantSGXTouchline l_objMessage = new TickerPlant_SGX.CTickerPlantSGXTouchline();
                        {
                            TickerPlant_SGX.tagInfoFeedSGXTouchline l_stInfo = new TickerPlant_SGX.tagInfoFeedSGXTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == new TickerPlant_SGX.CSGXFAOTouchlineInfo().ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 46:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_ICE.CTickerPlantICEFuturesTouchline l_objMessage = new TickerPlant_ICE.CTickerPlantICEFuturesTouchline();
                        {
                            TickerPlant_ICE.tagInfoFeedICEFuturesTouchline l_stInfo = new TickerPlant_ICE.tagInfoFeedICEFuturesTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objICEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 48:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_CBOT.CTickerPlantCBOTTouchline l_objMessage = new TickerPlant_CBOT.CTickerPlantCBOTTouchline();
                        {
                            TickerPlant_CBOT.tagInfoFeedCBOTTouchline l_stInfo = new TickerPlant_CBOT.tagInfoFeedCBOTTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == new TickerPlant_CBOT.CCBOTTouchlineInfo().ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 49:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_CME.CTickerPlantCMETouchline l_objMessage = new TickerPlant_CME.CTickerPlantCMETouchline();
                        {
                            TickerPlant_CME.tagInfoFeedCMETouchline l_stInfo = new TickerPlant_CME.tagInfoFeedCMETouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objCMEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 50:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline l_objMessage = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline();
                        {
                            TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIATouchline l_stInfo = new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIATouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBURSAMALAYSIADataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 54:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_LIFFE.CTickerPlantLIFFETouchline l_objMessage = new TickerPlant_LIFFE.CTickerPlantLIFFETouchline();
                        {
                            TickerPlant_LIFFE.tagInfoFeedLIFFETouchline l_stInfo = new TickerPlant_LIFFE.tagInfoFeedLIFFETouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objLIFFEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 10:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_DGCX.CTickerPlantDGCXTouchline l_objMessage = new TickerPlant_DGCX.CTickerPlantDGCXTouchline();
                        {
                            TickerPlant_DGCX.tagInfoFeedDGCXFAOTouchline l_stInfo = new TickerPlant_DGCX.tagInfoFeedDGCXFAOTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objDGCXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                    case 7:
                    {
                        TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline l_objMessage = new TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline();
                        {
                            TickerPlant_DGCX.tagInfoFeedDGCXFNOTouchline l_stInfo = new TickerPlant_DGCX.tagInfoFeedDGCXFNOTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objDGCXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 55:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline l_objMessage = new TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline();
                        {
                            TickerPlant_GBOT.tagInfoFeedGBOTFAOTouchline l_stInfo = new TickerPlant_GBOT.tagInfoFeedGBOTFAOTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGBOTDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                    case 3:
                    {
                        TickerPlant_GBOT.CTickerPlantGBOTIndex l_objMessage = new TickerPlant_GBOT.CTickerPlantGBOTIndex();
                        {
                            TickerPlant_GBOT.tagInfoFeedGBOTIndex l_stInfo = new TickerPlant_GBOT.tagInfoFeedGBOTIndex();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objGBOTDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 36:
                switch (f_nMsgCode)
                {
                    case 4:
                    {
                        TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo l_objMessage = new TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo();
                        {
                            TickerPlant_USE.tagInfoFeedBCXFAOMarketPictureInfo l_stInfo = new TickerPlant_USE.tagInfoFeedBCXFAOMarketPictureInfo();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBCXFAODataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                    case 7:
                    {
                        TickerPlant_USE.CTickerPlantBCXFAOOpenInterestInfo l_objMessage = new TickerPlant_USE.CTickerPlantBCXFAOOpenInterestInfo();
                        {
                            TickerPlant_USE.tagInfoFeedBCXFAOOpenInterestBroadCastInfo l_stInfo = new TickerPlant_USE.tagInfoFeedBCXFAOOpenInterestBroadCastInfo();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBCXFAODataInfo.ConvertStructToClass(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 34:
                switch (f_nInstrumentType)
                {
                    case 1:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSETouchline l_objMessage = new TickerPlant_MCX_SE.CTickerPlantMCXSETouchline();
                                {
                                    TickerPlant_MCX_SE.tagInfoFeedMCXSETouchline l_stInfo = new TickerPlant_MCX_SE.tagInfoFeedMCXSETouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 2:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline l_objMessage = new TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline();
                                {
                                    TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDTouchline l_stInfo = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 3:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline l_objMessage = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline();
                                {
                                    TickerPlant_MCX_SE.tagInfoFeedMCXSEEQTouchline l_stInfo = new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                            case 2:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSEIndex l_objMessage = new TickerPlant_MCX_SE.CTickerPlantMCXSEIndex();
                                {
                                    TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex l_stInfo = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIndex();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 4:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline l_objMessage = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline();
                                {
                                    TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVTouchline l_stInfo = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                    case 5:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTTouchline l_objMessage = new TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTTouchline();
                                {
                                    TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTTouchline l_stInfo = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDEBTTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objMCXSEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                }
                break;
            case 12:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline l_objMessage = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline();
                        {
                            TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXTouchline l_stInfo = new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objIntlFOREXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 13:
                if (f_nMsgCode == enumPRECIOUSMETAL.INFOFEED_TL)
                {
                    TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline l_objMessage = new TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline();
                    TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalTouchline l_stInfo = new TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalTouchline();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objPRECIOUSMETALDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            case 38:
                switch (f_nInstrumentType)
                {
                    case 2:
                        switch (f_nMsgCode)
                        {
                            case 1:
                            {
                                TickerPlant_ECOIND.CTickerPlantECONDayTouchline l_objMessage = new TickerPlant_ECOIND.CTickerPlantECONDayTouchline();
                                {
                                    TickerPlant_ECOIND.tagInfoFeedECONDayTouchline l_stInfo = new TickerPlant_ECOIND.tagInfoFeedECONDayTouchline();
                                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == new TickerPlant_ECOIND.CECOINDTouchlineInfo().ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                                    return l_objMessage;
                                }
                            }
                        }
                        break;
                }
                break;
            case 60:
                switch (f_nMsgCode)
                {
                    case 100:
                    {
                        TickerPlant_ACE.CTickerPlantACETouchline l_objMessage = new TickerPlant_ACE.CTickerPlantACETouchline();
                        {
                            TickerPlant_ACE.tagInfoFeedACETouchline l_stInfo = new TickerPlant_ACE.tagInfoFeedACETouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objACEDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 40:
                switch (f_nMsgCode)
                {
                    case 1:
                    {
                        TickerPlant_NSEL.CTickerPlantNSELTouchline l_objMessage = new TickerPlant_NSEL.CTickerPlantNSELTouchline();
                        {
                            TickerPlant_NSEL.tagInfoFeedNSELTouchline l_stInfo = new TickerPlant_NSEL.tagInfoFeedNSELTouchline();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == new TickerPlant_NSEL.CNSELTouchlineInfo().ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            case 64:
                switch (f_nMsgCode)
                {
                    case 5:
                    {
                        TickerPlant_BSEINX.CTickerPlantBSEINXMarketPictureInfo l_objMessage = new TickerPlant_BSEINX.CTickerPlantBSEINXMarketPictureInfo();
                        {
                            TickerPlant_BSEINX.tagInfoFeedBSEINXMarketPictureInfo l_stInfo = new TickerPlant_BSEINX.tagInfoFeedBSEINXMarketPictureInfo();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBSEINXDataInfo.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                    case 8:
                    {
                        TickerPlant_BSEINX.CTickerPlantBSEINXOpenInterestInfo l_objMessage = new TickerPlant_BSEINX.CTickerPlantBSEINXOpenInterestInfo();
                        {
                            TickerPlant_BSEINX.tagInfoFeedBSEINXOpenInterestBroadCastInfo l_stInfo = new TickerPlant_BSEINX.tagInfoFeedBSEINXOpenInterestBroadCastInfo();
                            if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == m_objBSEINXDataInfo.ConvertStructToClass(l_stInfo, l_objMessage)) return null;
                            return l_objMessage;
                        }
                    }
                }
                break;
            // a news story (CMDITerminalApp.NorviNorAndNewsCntrlBCast.cs's news requests: ticker news segment 11, TPContents segment 44, CMOTS segment 62), read by the news windows' ProcessMessage
            case 11:
                if (1 == f_nMsgCode)
                {
                    TickerPlant_NorviNor.tagInfoFeedNorviNorMsg l_stInfo = new TickerPlant_NorviNor.tagInfoFeedNorviNorMsg();
                    TickerPlant_NorviNor.CNorviNorMsg l_objMessage = new TickerPlant_NorviNor.CNorviNorMsg();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == l_objMessage.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            case 44:
                if (1 == f_nMsgCode)
                {
                    TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsMsg l_stInfo = new TickerPlant_TPContentsNews.tagInfoFeedTPContentsNewsMsg();
                    TickerPlant_TPContentsNews.CTPContentsNewsMsg l_objMessage = new TickerPlant_TPContentsNews.CTPContentsNewsMsg();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == l_objMessage.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            case 62:
                if (1 == f_nMsgCode)
                {
                    TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsMsg l_stInfo = new TickerPlant_CMOTSNews.tagInfoFeedCMOTSNewsMsg();
                    TickerPlant_CMOTSNews.CTickerPlantCMOTSNewsMsg l_objMessage = new TickerPlant_CMOTSNews.CTickerPlantCMOTSNewsMsg();
                    if (-1 == m_objNetworkToHostConversion.ConvertNetworkToHostMsg(f_btMessage, f_nMessageLen, ref l_stInfo) || -1 == l_objMessage.ConvertStructToClassInfo(l_stInfo, l_objMessage)) return null;
                    return l_objMessage;
                }
                break;
            }
            return null;
        }

        #endregion Messages from the feed

        #region Status list, Excel and portfolio helpers

        /// <summary>Backing field of m_objEventDelegateToPumpDataToMWForMiniMaxi (CMDITerminalApp.CompanyShareDetailsAndExchangeKeys.cs): the market watches' maximise handlers.</summary>
        private m_objDelegateToPumpDataToMWForMiniMaxi i;

        /// <summary>Backing field of m_eventSetDataStatus (CMDITerminalApp.CompanyShareDetailsAndExchangeKeys.cs), raised with the masters' data status.</summary>
        private m_objSetDataStatus g;

        /// <summary>
        /// Adds a line to the status list at the bottom of the main window (start-up steps, link
        /// failures, logon replies). The newest line comes first, since the list shows only a few.
        /// Safe to call from a worker thread: the line is added on the window's thread.
        /// </summary>
        private void AddStatusInListView(string f_strStatus)
        {
            if (null == m_ListViewShowStatus || m_ListViewShowStatus.IsDisposed)
            {
                return;
            }
            if (m_ListViewShowStatus.InvokeRequired)
            {
                m_ListViewShowStatus.BeginInvoke(new Action<string>(AddStatusInListView), f_strStatus);
                return;
            }
            if (0 == m_ListViewShowStatus.Columns.Count)
            {
                m_ListViewShowStatus.Columns.Add("", Math.Max(m_ListViewShowStatus.ClientSize.Width, 200));
            }
            m_ListViewShowStatus.Items.Insert(0, new ListViewItem(f_strStatus ?? ""));
        }

        /// <summary>
        /// Sends one quote's touchline fields to the Excel sheets that asked for its key (RTD), in
        /// the form UpdateExcelOpenInterest uses: "flag@" then "key#Field=value|" for each field, the
        /// key being symbol|instrument|message code|rest with '|' written as '#'. Prices are scaled
        /// by the price multiplier as for the minute data (hundredths when the message gives none).
        /// The fields sent are kept per key, so that the first open-interest update for the key
        /// carries them too. Without a window list (a broadcast) it goes to the windows recorded
        /// for the key in m_objExcelRequestCollection.
        /// </summary>
        private short UpdateExcelData(CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, List<IntPtr> f_objWindowHandleArrayList, short f_nOnlineFlag)
        {
            if (!CUIFunctions.UseTPExcelRTDUtil || !CUIFunctions.ExportToExcelRTD)
            {
                return 0;
            }
            if (null == f_objMarketWatchDataInfo || null == f_strKeyInfo || null == m_objMasterPumpForExcel)
            {
                return -1;
            }
            try
            {
                string[] l_strKeyParts = f_strKeyInfo.Split('|');
                string l_strRest = "";
                for (int l_nPart = 2; l_nPart < l_strKeyParts.Length; l_nPart++)
                {
                    l_strRest = l_strRest + "|" + l_strKeyParts[l_nPart];
                }
                int l_nMsgCode = 0;
                GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId,
                    f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, f_objMarketWatchDataInfo.m_nMsgType, ref l_nMsgCode);
                string l_strRowId = l_strKeyParts[0] + "|" + (l_strKeyParts.Length > 1 ? l_strKeyParts[1] : "") + "|" + Convert.ToString(l_nMsgCode) + l_strRest;
                string l_strKey = l_strRowId;
                if (f_objMarketWatchDataInfo.m_nContractType > 0)
                {
                    GenerateExcelRowId(f_objMarketWatchDataInfo.m_nContractType, ref l_strRowId);
                }
                string l_strKeyValue = l_strRowId.Replace("|", "#");
                // the message's multiplier when it gives one, else prices in hundredths (as the market watch and the minute
                // data read them)
                double l_dMultiplier = 0 != f_objMarketWatchDataInfo.m_nPriceMultiplier ? f_objMarketWatchDataInfo.m_nPriceMultiplier : 0.01;

                System.Text.StringBuilder l_objData = new System.Text.StringBuilder();
                l_objData.Append(f_nOnlineFlag);
                l_objData.Append("@");
                l_objData.Append(l_strKeyValue + "#LTP=" + Math.Round(f_objMarketWatchDataInfo.m_nLastTradeRate * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#LTQ=" + Convert.ToString(f_objMarketWatchDataInfo.m_nLastTradedQty) + "|");
                l_objData.Append(l_strKeyValue + "#Open=" + Math.Round(f_objMarketWatchDataInfo.m_nOpenRate * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#High=" + Math.Round(f_objMarketWatchDataInfo.m_nHighRate * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#Low=" + Math.Round(f_objMarketWatchDataInfo.m_nLowRate * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#Close=" + Math.Round(f_objMarketWatchDataInfo.m_nPreviousCloseRate * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#ATP=" + Math.Round(f_objMarketWatchDataInfo.m_nAverageTradedPrice * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#Volume=" + Convert.ToString(f_objMarketWatchDataInfo.m_nTradedVolume) + "|");
                l_objData.Append(l_strKeyValue + "#NetChg=" + Math.Round(f_objMarketWatchDataInfo.m_nNetChange * l_dMultiplier, 4) + "|");
                l_objData.Append(l_strKeyValue + "#%Chg=" + Convert.ToString(f_objMarketWatchDataInfo.m_nPercentNetChange) + "|");
                if (null != f_objMarketWatchDataInfo.m_objBestBuySell && f_objMarketWatchDataInfo.m_objBestBuySell.Length > 0 && null != f_objMarketWatchDataInfo.m_objBestBuySell[0])
                {
                    l_objData.Append(l_strKeyValue + "#Bid=" + Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyRate * l_dMultiplier, 4) + "|");
                    l_objData.Append(l_strKeyValue + "#Bid Qty=" + Convert.ToString(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nBuyQty) + "|");
                    l_objData.Append(l_strKeyValue + "#Ask=" + Math.Round(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellRate * l_dMultiplier, 4) + "|");
                    l_objData.Append(l_strKeyValue + "#Ask Qty=" + Convert.ToString(f_objMarketWatchDataInfo.m_objBestBuySell[0].m_nSellQty) + "|");
                }
                l_objData.Append(l_strKeyValue + "#OI=" + Convert.ToString(f_objMarketWatchDataInfo.m_nOpenInterest) + "|");

                m_objOpenInterestTouchlinekey[l_strKey] = l_objData.ToString();
                l_objData.Remove(l_objData.Length - 1, 1);
                if (null == f_objWindowHandleArrayList)
                {
                    // a broadcast (the dispatch names no window): the sheets that asked for the key
                    f_objWindowHandleArrayList = m_objExcelRequestCollection[f_strKeyInfo] as List<IntPtr>;
                    if (null == f_objWindowHandleArrayList)
                    {
                        return 0;
                    }
                }
                m_objMasterPumpForExcel.Channels["MyDataStream"].Send(l_objData.ToString(), f_objWindowHandleArrayList);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "UpdateExcelData()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills f_objScripList with the records a near, next or far month portfolio entry stands
        /// for (f_objPortFolioInfo.m_nContractType 0 or more), from the data store of its segment:
        /// MCX-SX and NCX by instrument, the other derivative segments with the contract-type
        /// records they keep. A segment that keeps none
        /// is logged and fails.
        /// </summary>
        private short GetContractTypeRecords(CTickerPlantPortFolioInfo f_objPortFolioInfo, ref CLINKLIST f_objScripList)
        {
            if (null == f_objPortFolioInfo)
            {
                return -1;
            }
            if (null == f_objScripList)
            {
                f_objScripList = new CLINKLIST();
            }
            int l_nSegmentId = f_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            short l_nReturn;
            switch (l_nSegmentId)
            {
                case 2:
                    l_nReturn = m_objMCXDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 9:
                    l_nReturn = m_objNCDEXDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 10:
                    l_nReturn = m_objDGCXDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 34:
                    l_nReturn = m_objMCXSEDataInfo.GetContractTypeRecords(l_nInstrumentType, ref f_objScripList);
                    break;
                case 35:
                    l_nReturn = m_objNCXDataInfo.GetContractTypeRecords(l_nInstrumentType,
                        CCommonFunctions.RemoveTrailingNullChar(f_objPortFolioInfo.m_btInstrument), ref f_objScripList);
                    break;
                case 36:
                    l_nReturn = m_objBCXFAODataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 55:
                    l_nReturn = m_objGBOTDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 56:
                    l_nReturn = m_objBFXDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 60:
                    l_nReturn = m_objACEDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                case 64:
                    l_nReturn = m_objBSEINXDataInfo.GetContractTypeRecords(ref f_objScripList);
                    break;
                default:
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "GetContractTypeRecords()", "No contract type records for segment " + l_nSegmentId + ".", 1);
                    return -1;
            }
            if (-1 == l_nReturn)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "GetContractTypeRecords()", "Contract type records of segment " + l_nSegmentId + " Failed.", 1);
                return -1;
            }
            return 0;
        }

        #endregion Status list, Excel and portfolio helpers

        #region Quote windows and portfolios

        /// <summary>
        /// Loads the quote of f_strKey into a market depth window and subscribes its live updates
        /// (ProcessQuoteWindowInfo, CMDITerminalApp.ProcessQuoteWindowInfo.cs), with the window's own contract type.
        /// </summary>
        public short ProcessMarketDepthInfo(CFrmMarketDepth f_objMarketDepth, string f_strKey)
        {
            if (null == f_objMarketDepth)
            {
                return -1;
            }
            return ProcessQuoteWindowInfo(f_objMarketDepth, f_objMarketDepth.ContractTypeInfo, f_strKey);
        }

        /// <summary>
        /// Get Quote's request handler (m_eventProcessGetQuoteInfo, the menu, the workspace and the
        /// symbol search): loads the quote of f_strKey into the Get Quote window and subscribes its
        /// live updates, as ProcessMarketDepthInfo does for a depth window, with the Get Quote
        /// window's contract type. f_objDataInfo is the scrip record the symbol search found; the key
        /// already carries every field of it that the load needs.
        /// </summary>
        public short ProcessGetQuoteInfo(CFrmGetQuotes f_objFrmGetQuote, string f_strKey, object f_objDataInfo)
        {
            if (null == f_objFrmGetQuote || string.IsNullOrEmpty(f_strKey))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessGetQuoteInfo()", "No window or key.", 1);
                return -1;
            }
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ProcessGetQuoteInfo()", "Application not initialised.", 1);
                return -1;
            }
            return ProcessQuoteWindowInfo(f_objFrmGetQuote, f_objFrmGetQuote.ContractTypeInfo, f_strKey);
        }

        /// <summary>
        /// Fills a market watch with the scrips of the saved portfolio f_strPortfolioName (the DATA
        /// entries of Portfolio\Market Watch\&lt;name&gt;.pf), after CheckPortfolioIntegrity has
        /// checked that the window's subscription limit allows them. An empty name is a new, empty
        /// market watch.
        /// </summary>
        public short ProcessPortfolioInfo(CfrmMarketWatch f_objMarketWatch, string f_strPortfolioName)
        {
            if (null == f_objMarketWatch)
            {
                return -1;
            }
            if (string.IsNullOrEmpty(f_strPortfolioName))
            {
                return 0;
            }
            if (-1 == CheckPortfolioIntegrity(f_objMarketWatch, f_strPortfolioName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "CheckPortfolioIntegrity() Failed.", 1);
                return -1;
            }
            string l_strPortfolioPath = m_strPortFolioFilePath + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
            ArrayList l_objKeyCollection = new ArrayList();
            try
            {
                if (!System.IO.File.Exists(l_strPortfolioPath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "Profile XML Not Exist .", 1);
                    return 0;
                }
                System.Xml.XmlDocument l_objDocument = new System.Xml.XmlDocument();
                l_objDocument.XmlResolver = null;
                l_objDocument.LoadXml(System.IO.File.ReadAllText(l_strPortfolioPath));
                System.Xml.XmlNodeList l_objProfileNodes = l_objDocument.GetElementsByTagName(f_strPortfolioName);
                if (l_objProfileNodes.Count > 0)
                {
                    foreach (System.Xml.XmlNode l_objScripNode in l_objProfileNodes.Item(0))
                    {
                        if (l_objScripNode.Name == "DATA")
                        {
                            l_objKeyCollection.Add(l_objScripNode.InnerText);
                        }
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", l_objException.Message, 1);
                return -1;
            }
            short l_nResult = ProcessPortfolioKeys(f_objMarketWatch, l_objKeyCollection);
            // the rows are the saved portfolio's: nothing to save until the user changes them
            f_objMarketWatch.m_bPortfolioChanged = false;
            return l_nResult;
        }

        /// <summary>
        /// Fills a market watch with the scrips of a key collection (a predefined portfolio, the
        /// keys another window exported), after CheckPortfolioIntegrity has checked the window's
        /// subscription limit.
        /// </summary>
        public short ProcessPortfolioInfo(CfrmMarketWatch f_objMarketWatch, ArrayList f_objKeyCollection)
        {
            if (null == f_objMarketWatch || null == f_objKeyCollection)
            {
                return -1;
            }
            if (-1 == CheckPortfolioIntegrity(f_objMarketWatch, f_objKeyCollection))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "CheckPortfolioIntegrity() Failed.", 1);
                return -1;
            }
            return ProcessPortfolioKeys(f_objMarketWatch, f_objKeyCollection);
        }

        /// <summary>
        /// The keys that an Excel sheet (or the plug-in) asked for, with no window (portfolio key
        /// form): each key's current record is handed on (ProcessPortfolioForAttach without a
        /// window); f_strExcelKey names the sheet's request and is logged on failure. A sheet's
        /// quote request (the add-in's RTD "Add", the DDE server's advise: f_strExcelKey is the
        /// system key segment|instrument type|fields under which m_objExcelRequestCollection
        /// recorded the sheet) also has its scrip loaded and its broadcast subscribed as for a
        /// quote window (ProcessQuoteWindowInfo), so that its touchlines reach the sheet through
        /// the dispatch (PushDataToExcelRTD).
        /// </summary>
        public short ProcessPortfolioInfo(ArrayList f_objKeyCollection, string f_strExcelKey)
        {
            if (null == f_objKeyCollection || 0 == f_objKeyCollection.Count)
            {
                return 0;
            }
            string[] l_strFields = (f_strExcelKey ?? "").Split('|');
            int l_nField;
            if (null != m_objExcelRequestCollection && !string.IsNullOrEmpty(f_strExcelKey) && m_objExcelRequestCollection.ContainsKey(f_strExcelKey)
                && l_strFields.Length > 2 && int.TryParse(l_strFields[0], out l_nField) && int.TryParse(l_strFields[1], out l_nField))
            {
                if (-1 == ProcessQuoteWindowInfo(null, 0, f_strExcelKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessQuoteWindowInfo() Failed <" + f_strExcelKey + ">.", 1);
                }
            }
            // the alerts' and the plug-in's keys (no sheet: ProcessAlertInfo, GetLorvaDexData): each scrip loaded and subscribed
            // as for a quote window, under its scrip key (the key without its message code), so that its touchlines reach
            // them through the dispatch (SendTouchlineToAlertsAndPlugIn)
            for (int l_nKey = 0; string.IsNullOrEmpty(f_strExcelKey) && l_nKey < f_objKeyCollection.Count; l_nKey++)
            {
                string[] l_strParts = Convert.ToString(f_objKeyCollection[l_nKey]).Split('|');
                try
                {
                    if (l_strParts.Length > 3 && -1 == ProcessQuoteWindowInfo(null, 0, l_strParts[0] + "|" + l_strParts[1] + "|" + string.Join("|", l_strParts, 3, l_strParts.Length - 3)))
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessQuoteWindowInfo() Failed <" + f_objKeyCollection[l_nKey] + ">.", 1);
                }
                catch (Exception l_objException)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", l_objException.Message + " <" + f_objKeyCollection[l_nKey] + ">.", 1);
                }
            }
            if (-1 == ProcessPortfolioForAttach(null, f_objKeyCollection))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessPortfolioForAttach() Failed <" + f_strExcelKey + ">.", 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Loads each key of a portfolio (segment|exchange|data type|fields..., "Blank" rows and
        /// "N@@key" near/next/far keys included) into the market watch: ProcessPortfolioForAttach;
        /// then the rows' broadcasts are asked for, as for a window's rows (ProcessAddRequest, which
        /// takes a row's key without its data type).
        /// </summary>
        private short ProcessPortfolioKeys(CfrmMarketWatch f_objMarketWatch, ArrayList f_objKeyCollection)
        {
            if (-1 == ProcessPortfolioForAttach(f_objMarketWatch, f_objKeyCollection))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessPortfolioForAttach() Failed.", 1);
                return -1;
            }
            List<string> l_lstRowKeys = new List<string>();
            try
            {
                foreach (string l_strEntry in f_objKeyCollection)
                {
                    string l_strKey = l_strEntry;
                    int l_nContractType = 0;
                    SplitContractTypeFromKey(ref l_strKey, ref l_nContractType);
                    List<string> l_lstFields = new List<string>(l_strKey.Split('|'));
                    if (l_strKey.StartsWith("Blank") || l_lstFields.Count < 4)
                        continue;
                    l_lstFields.RemoveAt(2);
                    l_lstRowKeys.Add(string.Join("|", l_lstFields));
                }
                if (-1 == ProcessAddRequest(l_lstRowKeys.ToArray(), f_objMarketWatch, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", "ProcessAddRequest() Failed.", 1);
                    return -1;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPortfolioInfo()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>A saved key "N@@key" carries the contract type N (near, next, far month) before the key.</summary>
        private static void SplitContractTypeFromKey(ref string f_strKey, ref int f_nContractType)
        {
            if (f_strKey.Contains("@@"))
            {
                string[] l_strParts = f_strKey.Split(new string[] { "@@" }, StringSplitOptions.None);
                f_nContractType = Convert.ToInt32(l_strParts[0]);
                f_strKey = l_strParts[1];
            }
        }

        /// <summary>
        /// A chart asks for the data of its instrument (opening, workspace, symbol search, add
        /// request): the current record is loaded into it and its live updates subscribed.
        /// f_nMessageType is the chart's data type from its chart key; the record and the broadcast
        /// are the same for every type.
        /// </summary>
        private short ProcessSelectChartInfo(CFrmSelectChart f_objFrmSelectChart, string f_strKey, int f_nMessageType)
        {
            if (null == f_objFrmSelectChart || string.IsNullOrEmpty(f_strKey))
            {
                return -1;
            }
            int l_nContractType = 0;
            SplitContractTypeFromKey(ref f_strKey, ref l_nContractType);
            return ProcessQuoteWindowInfo(f_objFrmSelectChart, l_nContractType, f_strKey);
        }

        /// <summary>
        /// As ProcessSelectChartInfo for a performance chart, whose key joins the keys of its
        /// instruments with '-' (ApplyPerformanceChart): each one is loaded and subscribed.
        /// </summary>
        private short ProcessPerformanceChartInfo(CFrmPerformanceChart f_objFrmPerformanceChart, string f_strKey, int f_nMessageType)
        {
            if (null == f_objFrmPerformanceChart || string.IsNullOrEmpty(f_strKey))
            {
                return -1;
            }
            foreach (string l_strPartKey in f_strKey.Split('-'))
            {
                if (l_strPartKey.Trim() == "")
                {
                    continue;
                }
                if (-1 == ProcessQuoteWindowInfo(f_objFrmPerformanceChart, 0, l_strPartKey))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>As ProcessPerformanceChartInfo for a custom index chart.</summary>
        private short ProcessCustomIndexChartInfo(CFrmCustomIndexChart f_objFrmCustomIndexChart, string f_strKey, int f_nMessageType)
        {
            if (null == f_objFrmCustomIndexChart || string.IsNullOrEmpty(f_strKey))
            {
                return -1;
            }
            foreach (string l_strPartKey in f_strKey.Split('-'))
            {
                if (l_strPartKey.Trim() == "")
                {
                    continue;
                }
                if (-1 == ProcessQuoteWindowInfo(f_objFrmCustomIndexChart, 0, l_strPartKey))
                {
                    return -1;
                }
            }
            return 0;
        }

        #endregion Quote windows and portfolios

        #region Predefined portfolios of report windows

        /// <summary>
        /// A predefined equity index profile ("#NIFTY 50.prf") for the delivery report: resolved as
        /// ProcessPivotPointReportPredefinedPortFolio does (BSE, then NSE, then MCX-SX index lists),
        /// its segment key appended to f_objKeyArrayList and the window's portfolio search run.
        /// </summary>
        private short ProcessEQDeliveryReportPredefinedPortFolio(CFrmEQDeliveryReport f_objFrmEQDeliveryReport, String f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            CTickerPlantPortFolioInfo l_objPortfolioInfo = null;
            short l_nFound = ResolvePredefinedIndexPortfolio(f_strProfileName, ref f_objKeyArrayList, ref l_objPortfolioInfo);
            if (1 != l_nFound)
            {
                return l_nFound;
            }
            if (-1 == PredefinedPortFolioSearch(f_objFrmEQDeliveryReport, l_objPortfolioInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessEQDeliveryReportPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", 1);
                return -1;
            }
            return 0;
        }

        /// <summary>As ProcessEQDeliveryReportPredefinedPortFolio for the technical window.</summary>
        private short ProcessTechnicalPredefinedPortFolio(CFrmTechnical f_objFrmTechnical, String f_strProfileName, ref ArrayList f_objKeyArrayList)
        {
            CTickerPlantPortFolioInfo l_objPortfolioInfo = null;
            short l_nFound = ResolvePredefinedIndexPortfolio(f_strProfileName, ref f_objKeyArrayList, ref l_objPortfolioInfo);
            if (1 != l_nFound)
            {
                return l_nFound;
            }
            if (-1 == PredefinedPortFolioSearch(f_objFrmTechnical, l_objPortfolioInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ProcessTechnicalPredefinedPortFolio()", "PredefinedPortFolioSearch() Failed.", 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Turns a predefined index profile name into the portfolio search of that index: the '#'s
        /// and the extension are dropped and the name looked up in the BSE, NSE and MCX-SX index
        /// lists in that order (as the pivot-point report does). Returns 1 with the portfolio info
        /// when found, 0 when the name is in no list, -1 when a lookup fails.
        /// </summary>
        private short ResolvePredefinedIndexPortfolio(String f_strProfileName, ref ArrayList f_objKeyArrayList, ref CTickerPlantPortFolioInfo f_objPortfolioInfo)
        {
            ArrayList l_objBSEIndexNames = new ArrayList();
            ArrayList l_objNSEIndexNames = new ArrayList();
            ArrayList l_objMCXSEIndexNames = new ArrayList();
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(l_objBSEIndexNames)
                || -1 == m_objNSEDataInfo.GetNSEEQIndexNames(l_objNSEIndexNames)
                || -1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(l_objMCXSEIndexNames))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "ResolvePredefinedIndexPortfolio()", "Index names Failed .", 1);
                return -1;
            }
            string l_strIndexName = f_strProfileName.Replace("#", "");
            int l_nExtension = l_strIndexName.LastIndexOf('.');
            if (l_nExtension >= 0)
            {
                l_strIndexName = l_strIndexName.Substring(0, l_nExtension);
            }
            f_objPortfolioInfo = new CTickerPlantPortFolioInfo();
            if (l_objBSEIndexNames.Contains(l_strIndexName))
            {
                CTerminalGarnoTecMasterInfo l_objBSEIndexRecord = new CTerminalGarnoTecMasterInfo();
                if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_strIndexName, ref l_objBSEIndexRecord))
                {
                    return -1;
                }
                f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.BSE;
                f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CBSEDataInfo.BSEEQUITY_INSTRUMENT_TYPE.BSEEQINDEX;
                f_objPortfolioInfo.m_nIndexFTCode = l_objBSEIndexRecord.m_objTerminalGarnoTecMaster.m_nFTCode;
            }
            else if (l_objNSEIndexNames.Contains(l_strIndexName))
            {
                CTickerPlantNSEEQIndexMasterInfo l_objNSEIndexRecord = new CTickerPlantNSEEQIndexMasterInfo();
                if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_strIndexName, ref l_objNSEIndexRecord))
                {
                    return -1;
                }
                f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.NSE;
                f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.NSEEQINDEX;
                f_objPortfolioInfo.m_nIndexFTCode = l_objNSEIndexRecord.m_objIndexMasterRecord.m_nFTCode;
            }
            else if (l_objMCXSEIndexNames.Contains(l_strIndexName))
            {
                CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEIndexRecord = new CTickerPlantMCXSEEQIndexMasterInfo();
                if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_strIndexName, ref l_objMCXSEIndexRecord))
                {
                    return -1;
                }
                f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (int)CSegmentCodes.MCXSX;
                f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CSegmentCodes.MCXSXEQ;
                f_objPortfolioInfo.m_nIndexFTCode = Convert.ToInt32(l_objMCXSEIndexRecord.m_objIndexMasterRecord.m_nFTCode);
            }
            else
            {
                return 0;
            }
            f_objKeyArrayList.Add("" + f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId + '|' + f_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType);
            return 1;
        }

        #endregion Predefined portfolios of report windows

        #region Start-up and settings

        /// <summary>
        /// Reads AppSettings.dat (the file WriteAppSettings writes in m_strFolderPath): the skin
        /// style, the last login time and the auto-login choice. A missing file keeps the defaults.
        /// </summary>
        private short LoadAppSettings()
        {
            string l_strAppSettingsFileName = m_strFolderPath + "\\AppSettings.dat";
            try
            {
                if (!System.IO.File.Exists(l_strAppSettingsFileName))
                {
                    return 0;
                }
                System.Xml.XmlDocument l_objDocument = new System.Xml.XmlDocument();
                l_objDocument.XmlResolver = null;
                using (System.IO.FileStream l_objStream = new System.IO.FileStream(l_strAppSettingsFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    l_objDocument.Load(l_objStream);
                }
                System.Xml.XmlNodeList l_objNodes = l_objDocument.GetElementsByTagName("SKINSTYLE");
                if (l_objNodes.Count > 0 && l_objNodes.Item(0).InnerText.Trim() != "")
                {
                    m_strSkinStyle = l_objNodes.Item(0).InnerText.Trim();
                }
                l_objNodes = l_objDocument.GetElementsByTagName("LASTUPDATEDUSERLOGINTIME");
                if (l_objNodes.Count > 0)
                {
                    m_strLastUpdatedUserLoginTime = l_objNodes.Item(0).InnerText.Trim();
                }
                l_objNodes = l_objDocument.GetElementsByTagName("AUTOLOGIN");
                if (l_objNodes.Count > 0)
                {
                    CUIFunctions.AutoLoginEnabled = (l_objNodes.Item(0).InnerText.Trim() == "1");
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "LoadAppSettings()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Creates the tool strip panels round the main window (TerminalToolBar), puts the main menu
        /// on the top panel, creates and docks the tool strips (InitialiseTerminalToolStrips) and
        /// applies the skin that LoadAppSettings read.
        /// </summary>
        private short IntializeTerminalToolBar()
        {
            try
            {
                m_objLorvaDexToolBar = new TerminalToolBar(PanelType.TOP | PanelType.BOTTOM | PanelType.LEFT | PanelType.RIGHT, this);
                m_objLorvaDexToolBar.SkinStyle = m_strSkinStyle;
                if (null != m_MainMenu)
                {
                    m_objLorvaDexToolBar.m_objTopToolStripPanel.Controls.Add(m_MainMenu);
                }
                InitialiseTerminalToolStrips();
                m_objLorvaDexToolBar.SelectSkin();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "IntializeTerminalToolBar()", l_objException.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Windows' logon check of a domain user (advapi32), used by IsDomainPasswordValid for the
        /// proxy's domain password. Outside Windows the library is missing and the call throws.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        /// <summary>
        /// Hands the TP contributors' source list of one product (1 spot, 2 forward) from the
        /// masters to the windows' lookups in CUIFunctions.
        /// </summary>
        private short InitializeTPContributorSpotOtherInfo(int f_nInstType)
        {
            ArrayList l_objSourceList = new ArrayList();
            if (1 == f_nInstType)
            {
                if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotSourceList(ref l_objSourceList)
                    || -1 == CUIFunctions.SetTPContributorSpotSourceList(l_objSourceList))
                {
                    return -1;
                }
            }
            if (2 == f_nInstType)
            {
                if (-1 == m_objTPContributorsDataInfo.GetTPContributorFWDSourceList(ref l_objSourceList)
                    || -1 == CUIFunctions.SetTPContributorFWDSourceList(l_objSourceList))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Hands the international forex spot symbols (symbol to FT code, left and right symbol
        /// descriptions) from the masters to the windows' lookups in CUIFunctions.
        /// </summary>
        private short InitializeIntlForexSpotOtherInfo()
        {
            Hashtable l_objSymbolFTCode = new Hashtable();
            DataSet l_objLeftSymbols = new DataSet();
            DataSet l_objRightSymbols = new DataSet();
            m_objIntlFOREXDataInfo.GetSpotSymbolAndFTCodeInfo(ref l_objSymbolFTCode);
            m_objIntlFOREXDataInfo.GetLeftSpotSymbolDescriptionInfo(ref l_objLeftSymbols);
            m_objIntlFOREXDataInfo.GetRightSpotSymbolDescriptionInfo(ref l_objRightSymbols);
            CUIFunctions.SetIntlFOREXSpotSymbolAndFTCodeInfo(l_objSymbolFTCode);
            CUIFunctions.SetIntlFOREXSpotLeftSymbolInfo(l_objLeftSymbols);
            CUIFunctions.SetIntlFOREXSpotRightSymbolInfo(l_objRightSymbols);
            return 0;
        }


        /// <summary>
        /// Downloads the TP contributors' spot scrip masters, moves the downloaded records into the
        /// store and writes them out: the spot twin of ProcessTPContributorsFWDMasters (CMDITerminalApp.TPContributorsSpotAndFWDMasters.cs).
        /// </summary>
        private short ProcessTPContributorsSpotMasters()
        {
            if (-1 == ProcessTPContributersSpotScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsSpotMasters()", "ProcessTPContributersSpotScripMasters() failed", 1);
                return -1;
            }
            if (-1 == m_objTPContributorsDataInfo.AddOrUpdateTempToMainTPContributorsSpotScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsSpotMasters()", "AddOrUpdateTempToMainTPContributorsSpotScripFileInfo() failed", 1);
                return -1;
            }
            if (-1 == m_objTPContributorsDataInfo.WriteTPContributorsSpotScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsSpotMasters()", "WriteTPContributorsSpotScrip() failed", 1);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContributorsSpotMasters()", "SUCCESS", 1);
            return 0;
        }

        #endregion Start-up and settings

        #region Menu and timer handlers

        /// <summary>
        /// Turns the news pop-ups on or off (Alerts menu; also called with null arguments when a
        /// workspace restores its saved choice, after setting the check to the opposite).
        /// </summary>
        private void m_MenuItemSetPopupON_Click(object sender, EventArgs e)
        {
            m_MenuItemSetPopupON.Checked = !m_MenuItemSetPopupON.Checked;
            m_bShowNewsPopup = m_MenuItemSetPopupON.Checked;
        }

        /// <summary>
        /// Keeps the status bar's broadcast usage current while logged in: subscribed scrips plus
        /// the price-analysis windows' records, against the limit of the logon response.
        /// </summary>
        private void m_objBroadcastTimer_Tick(object sender, EventArgs e)
        {
            if (1 != m_nLoginStatus || null == m_objControlBCastMonitor)
            {
                return;
            }
            int l_nBCastCount = m_objControlBCastMonitor.GetTotalNoOfBcastscrip() + (m_nEQPriceAnalysisCount * m_nEQPriceAnalysisNoOfRecords);
            m_StatusLabelBroadcast.Text = l_nBCastCount.ToString() + " / "
                + m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nMaxBroadCastLimit.ToString();
        }


        /// <summary>
        /// File/toolbar "New Chart": opens a blank chart (an empty key, as the market watch's chart
        /// request does for one), in which the user then searches a symbol.
        /// </summary>
        private void m_MenuitemNewChart_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuitemNewChart_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (!m_MenuitemNewChart.Enabled)
            {
                return;
            }
            f_objfrmMarketWatch_m_eventCallSelectChart("", 0, 0, "", "NormalChart");
        }


        /// <summary>
        /// News → All News (or its first sub-item once predefined filters turn the menu into a
        /// submenu, CMDITerminalApp.PredefinedNewsFilterAndMFMenus.cs): the unfiltered news window of every source ("ALL", GetNewsSource), built
        /// and pumped as the DowJones/PTI news windows are (CMDITerminalApp.DebtNewsIndicesAndMFMenus.cs).
        /// </summary>
        private void m_MenuItemAllNews_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllNews_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemAllNews_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (!m_MenuItemNews.Visible || !m_MenuItemNews.Enabled || !m_MenuItemAllNews.Enabled)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            NorviNor.CFrmFilteredNewsBuzz l_objFrmAllNews = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse, m_objDataSetPredefinedFilter);
            l_objFrmAllNews.IndexName = "FrmFilterNewsBuzz";
            if (null == m_objMasterDelegateToPumpData)
            {
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(l_objFrmAllNews.ProcessMessage);
            }
            else
            {
                m_objMasterDelegateToPumpData += new m_objDelegateToPumpData(l_objFrmAllNews.ProcessMessage);
            }
            l_objFrmAllNews.NewsSource = "ALL";
            l_objFrmAllNews.MdiParent = this;
            if (null == m_objNewsDelegateToPumpDataSetEvent)
            {
                m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(l_objFrmAllNews.OnlineDataSet);
            }
            else
            {
                m_objNewsDelegateToPumpDataSetEvent += new m_objNewsDelegateToPumpDataSet(l_objFrmAllNews.OnlineDataSet);
            }
            AttachNewsEvents(l_objFrmAllNews);
            l_objFrmAllNews.Show();
        }

        /// <summary>
        /// News → Filter Manager: the same dialog a news window opens for its filters
        /// (f_objFrmFilteredNewsBuzz_m_eventNewsFilterManager), with no source or filter chosen.
        /// </summary>
        private void m_MenuItemFilterManager_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                return;
            }
            if (!m_MenuItemNews.Enabled || !m_MenuItemFilterManager.Enabled)
            {
                return;
            }
            f_objFrmFilteredNewsBuzz_m_eventNewsFilterManager("", "");
        }

        /// <summary>
        /// Tools → Premium Content: the research report window of the premium content group
        /// (CFrmResearchReport's GROUP_PREMIUM_CONTENT, 6), opened as the VALROTRA reports are (CMDITerminalApp.AdvanceDeclinesResearchReports.cs).
        /// </summary>
        private void m_MenuItemFTKMCResearchReportToolStrip_Click(object sender, EventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFTKMCResearchReportToolStrip_Click()", " Application not initialised.", 1);
                return;
            }
            if (0 == m_nLoginStatus)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemFTKMCResearchReportToolStrip_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            if (!m_MenuItemTools.Visible || !m_MenuItemTools.Enabled || !m_MenuItemFTKMCResearchReportToolStrip.Enabled)
            {
                return;
            }
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmResearchReport l_objFrmResearchReport = new CFrmResearchReport(6);
            l_objFrmResearchReport.m_eventGetTimeStamp += new CFrmResearchReport.m_objGetTimeStamp(m_objform_m_eventGetTimeStamp);
            l_objFrmResearchReport.m_eventGetProxyRegistryValues += new CFrmResearchReport.m_objGetProxyRegistryValues(GetProxyRegistryValues);
            l_objFrmResearchReport.StartPosition = FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmResearchReport);
            l_objFrmResearchReport.MdiParent = this;
            l_objFrmResearchReport.Show();
        }

        #endregion Menu and timer handlers
    }
}
