/*
 * Turns scrip lookups and control-broadcast lists for the FIMMDA benchmark index and the Tullett
 * money-market and FX option segments into two kinds of output: touchline messages for UI windows,
 * and batched profile or delete requests for the comm client. The two touchline methods read a
 * stored touchline record, fill it from scrip master details where it is missing, and pass the
 * result to a matching window, or to ProcessOtherWindowMessages when no window is given. The three
 * control-broadcast methods walk a list and ask m_objControlBCastMonitor about each item. They
 * pack up to 20 records per request, convert each request to network form and send it while the
 * connection is open. They share the counters m_nBCastProcessedItems, m_nBCastSentItems,
 * m_nBCastSentForMarketWatch and m_nBCastTotalItemsToBeProcess, which track and pace the work
 * across calls. Every method returns 0 on success or when the user lacks the privilege, and -1
 * after logging a critical error.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Collections;
using System.Runtime.InteropServices;
using System.Data;
using System.Threading;
using System.Data.SqlClient;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_ICE;
using TickerPlant_GlobalIndices;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using VelviNor;
using NorviNor;
using DalvaRix;
namespace BriroDor
{
	public partial class CMDITerminalApp : Form
    {
        #region FIMMDA BroadCast

        /// <summary>
        /// Builds a FIMMDA benchmark index touchline for one FTCode and symbol, then delivers it to
        /// the given window or, when the window is null, to ProcessOtherWindowMessages. Returns 0
        /// when the privilege is denied, -1 when the scrip lookup, a window's ProcessMessage or the
        /// fallback fails, and 0 otherwise.
        /// </summary>
        public short ProcessFIMMDABenchmarkIndexTouchLineScrip( IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btSymbol )
		{
                // The privilege check runs before any lookup, so an unprivileged user gets 0 with
                // no message and no log entry; a caller cannot tell this apart from a successful
                // delivery.
                if ( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed ( ( int )E_TickerPlantSegmentID.SEGMENTID_FIMMDA, 
					 ( int )TickerPlant_FIMMDA.E_FIMMDAMessageCode.MSGCODE_FIMMDA_BENCH_MARK_TOUCHLINE_REQUEST ) == 0 )
                {
                    return 0;
                }


                // Both objects start empty. The touchline is filled in place by
                // GetFIMMDABenchmarkIndexTouchlineRecord, and the scrip info is filled by
                // reference.
                TickerPlant_FIMMDA.CTickerPlantFIMMDATouchline objFIMMDATouchline = new TickerPlant_FIMMDA.CTickerPlantFIMMDATouchline();

			    TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo objFIMMDAScripInfo = new TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo();

			    // Scrip details are required even when a stored touchline exists, because the
			    // short description, the ISIN and possibly the maturity date below always come
			    // from them.
			    if ( -1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(f_nFTCode, f_btSymbol, ref objFIMMDAScripInfo) )
                {
                    CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexTouchLineScrip()","" +
                     " GetFIMMDABenchmarkIndexScripInfo() Failed." ,( short ) E_ErrorLevel.EL_CRITICAL );
					
                    return -1;
                }

			// A result of -1 means no stored touchline was found. Instead of failing, the header
			// and static fields are then filled from the scrip details.
			if ( -1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexTouchlineRecord( f_nFTCode, f_btSymbol, objFIMMDATouchline ) )
			{
                objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nSegmentId = 
                  objFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

                objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = 
                    objFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                // The privilege check used the request code; the message built here carries the
                // response code in its header.
                objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 
                  ( int )TickerPlant_FIMMDA.E_FIMMDAMessageCode.MSGCODE_FIMMDA_BENCH_MARK_TOUCHLINE_RESPONSE;

                // The length is taken from the scrip message header as it stands; it is not
                // computed for the touchline type.
                objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objFIMMDAScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

				objFIMMDATouchline.m_nFTCode = objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode;

                // Fixed byte counts (26, 101, 11 and 11) copy whole fields. BlockCopy throws if
                // either the source or the target array is shorter than the count, so both sets of
                // buffers must be at least that long.
                Buffer.BlockCopy (objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0,
							 objFIMMDATouchline.m_btSymbol, 0, 26);

                Buffer.BlockCopy (objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription,
							  0, objFIMMDATouchline.m_btSymbolDescription, 0, 101);

                Buffer.BlockCopy (objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName ,
							 0, objFIMMDATouchline.m_btIndexName, 0, 11);


                Buffer.BlockCopy (objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btTenor,
							  0, objFIMMDATouchline.m_btTenor, 0, 11);

				// Numeric fields are copied as stored; no scaling by m_nPriceMultiplier takes
				// place here.
				objFIMMDATouchline.m_nMaturityDate = objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate;
				objFIMMDATouchline.m_nCouponRate = objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nCouponRate;
				objFIMMDATouchline.m_nPriceMultiplier = objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier;
				objFIMMDATouchline.m_nLastUpdateTime = objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime;
			}

			// These two copies run whether or not a stored record was found, so the short
			// description and the ISIN always come from the scrip master.
			Buffer.BlockCopy(objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription,
							  0, objFIMMDATouchline.m_btSymbolShortDescription, 0, 26);


			Buffer.BlockCopy(objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btISIN,
							  0, objFIMMDATouchline.m_btISIN, 0, 51);

			// Fills in a stored record that has no maturity date. A stored value of 0 takes the
			// scrip's maturity date; any nonzero stored value is kept.
			if(objFIMMDATouchline.m_nMaturityDate == 0)
				objFIMMDATouchline.m_nMaturityDate = objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate;

			// The touchline is upcast to the shared message type, so each window's ProcessMessage
			// receives the same object.
			CGeneralMessage objGeneralMessage = objFIMMDATouchline;

			// With a target window, its name is compared against eight window types in turn:
			// market depth, market watch, get quote, select chart, performance chart, custom index
			// chart, bond calculator and bond calculator view. A name that matches none of them
			// gets nothing, and the method still returns 0.
			if(f_objGeneralUIWindow != null)
			{
				if(f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					// The cast depends on the name check: a window reporting the market depth name
					// must really be a CFrmMarketDepth, or the cast throws InvalidCastException.
					CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					
					// Any window that reports -1 stops the method with -1 right after its log
					// entry; none of the later name checks run.
					if(-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,"ProcessFIMMDABenchmarkIndexTouchLineScrip()",
							"ProcessMessage() for Market Depth Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
						return -1;
					}
				}

				// The checks are separate ifs, not else-ifs, so each comparison runs even after an
				// earlier branch has handled the message.
				if(f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					
					if(-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,"ProcessFIMMDABenchmarkIndexTouchLineScrip()",
							"ProcessMessage() for Market Watch Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
						return -1;
					}
				}

				if(f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
					
					if(-1 == objFrmGetQuotes.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,
							"ProcessFIMMDABenchmarkIndexTouchLineScrip()",
							"ProcessMessage() for Get Quote Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
						return -1;
					}
				}

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
					
                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,"ProcessFIMMDABenchmarkIndexTouchLineScrip()"
                            ," ProcessMessage() for Normal Chart Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }
				
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
					
                    if (-1 == objPerformanceChart.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,"ProcessFIMMDABenchmarkIndexTouchLineScrip",
                            " ProcessMessage() for Performance Chart Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }
				
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCustomIndexChart = (CFrmCustomIndexChart)(f_objGeneralUIWindow);
					
                    if (-1 == objCustomIndexChart.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,"ProcessFIMMDABenchmarkIndexTouchLineScrip",
                            " ProcessMessage() for Custom Index Chart Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }
				
                // The bond calculator branch and the bond calculator view branch below write
                // identical log text.
                if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalculator.GetBondCalculatorString())
                {
                    CFrmBondCalculator objFrmBondCalculator = (CFrmBondCalculator)f_objGeneralUIWindow;

                    if (-1 == objFrmBondCalculator.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexTouchLineScrip",
                            " ProcessMessage() for Bond Calculator Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmBondCalcView.GetBondCalculatorViewString())
                {
                    CFrmBondCalcView objFrmBondCalculatorView = (CFrmBondCalcView)f_objGeneralUIWindow;

                    if (-1 == objFrmBondCalculatorView.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessFIMMDABenchmarkIndexTouchLineScrip",
                            " ProcessMessage() for Bond Calculator Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }
                
			
			}
			else
			{
				// With no window, ProcessOtherWindowMessages decides where the message goes; its
				// -1 is the only failure on this path.
				if(-1 == ProcessOtherWindowMessages(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP ,"ProcessFIMMDABenchmarkIndexTouchLineScrip()",
						"ProcessOtherWindowMessages() Failed." ,( short )E_ErrorLevel.EL_CRITICAL);
					return -1;
				}
			}
			return 0;
		}
		#endregion

        #region Tullett MM Delete BroadCast

        /// <summary>
        /// Sends delete requests for Tullett MM scrips given as pipe-separated keys, and removes
        /// their local touchline records. Each key is released in m_objControlBCastMonitor, and
        /// only keys the monitor reports as deleted (flag 1) go into requests, at most 20 per
        /// message. Returns -1 for a null list or any monitor, conversion or send failure, which
        /// abandons the remaining keys.
        /// </summary>
        private short ProcessTulletMMDelBCastRequest(ArrayList f_objTulletMMArraylist, short f_nControlBCastType)
        {
            // A null list is logged and returned as an error, unlike a missing privilege, which
            // returns 0 without logging.
            if (f_objTulletMMArraylist == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletMMDelBCastRequest()",
                "       ProcessTulletMMDelBCastRequest() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM,
                (int)E_InstrumentType.INSTRUMENT_TYPE_FXMMDEL) == 0)
            {
                return 0;
            }

            // One request struct serves every batch. Its header and its 50-slot array are rebuilt
            // whenever nRecordCnt is 0, which happens at the start and after each flush.
            TickerPlant_Tullett.tagInfoFeedTullettMMCntrlBCastReqMsg objInfoFeedTullettMMCntrlBCastReqMsg =
                               new TickerPlant_Tullett.tagInfoFeedTullettMMCntrlBCastReqMsg();

            // Count drives the loop, while nIndx indexes the list and detects the last item; both
            // advance once per pass.
            int Count = 0, nIndx = 0, nRecordCnt = 0;
            int nSize = f_objTulletMMArraylist.Count;

            for (Count = 0; Count < nSize; Count++)
            {
                // Each key is split on '|'. Field 2 is later parsed as the FTCode and field 3
                // taken as the symbol, so a key that gets deleted must have at least four fields.
                string strUTKeyValue = f_objTulletMMArraylist[nIndx].ToString();
                string[] sArray;
                char[] split = { '|' };

                sArray = strUTKeyValue.Split(split);
                // The counter rises for every key examined, whether or not it is sent, because the
                // pacing check at the end of the loop compares it with
                // m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;

                if (nRecordCnt == 0)
                {
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 
                        (int)E_InstrumentType.INSTRUMENT_TYPE_FXMMDEL;
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId =
                        (int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM;
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                        (int)E_TullettMMMessageCode.MSGCODE_TULLETT_MM_DELREQUEST;
                    // At most 20 of the 50 slots are ever used, because a batch is flushed as soon
                    // as nRecordCnt reaches 20.
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq = 
                        new TickerPlant_Tullett.tagInfoFeedTullettMMProfileReq[50];
                }

                // For fixed broadcasts, the market watch count drops when this is the key's last
                // instance. The check runs before CheckAndDeleteScripInstances, so it sees the
                // monitor's state before this instance is released.
                if((f_nControlBCastType == (short)E_ControlBroadCastType.CBRCT_FIXED) && 
                    (m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strUTKeyValue) == 1))
                {
                    m_nBCastSentForMarketWatch--;
                }

                // nIsDelFlag is reset for each key. Only a value of 1 from the monitor puts the
                // key into the request and removes its local record; any other value skips both.
                short nIsDelFlag = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strUTKeyValue, f_nControlBCastType, ref nIsDelFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletMMDelBCastRequest()",
                    " CheckAndDeleteScripInstances() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                    
                    return -1;
                }

                if (nIsDelFlag == 1)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric field. The ASCII
                    // symbol is copied at its own length into a fresh 21-byte buffer, so BlockCopy
                    // throws for symbols longer than 21 bytes.
                    int nFTCode = Convert.ToInt32(sArray[2]);
                    byte[] btSymbol = Encoding.ASCII.GetBytes(sArray[3]);
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[nRecordCnt].ExchangeSymbol = new byte[21];
                    objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[nRecordCnt].FTCode = nFTCode;
                    Buffer.BlockCopy(btSymbol, 0, objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedTullettMMProfileReq[nRecordCnt].ExchangeSymbol,
                        0, btSymbol.Length);
                    // The local touchline record is removed as soon as the key is queued, before
                    // the batch is sent, so a later send failure does not bring it back.
                    m_objTullettDataInfo.DeleteTulletMMTouchlineRecord(nFTCode, btSymbol);

                    // nRecordCnt is both the next free slot and the batch size. m_nBCastSentItems
                    // counts queued records for pacing.
                    nRecordCnt++;
                    m_nBCastSentItems++;
                }

                nIndx++;

                // A batch is flushed when it is full or after the last list item. For example, 45
                // keys that are all deleted produce messages of 20, 20 and 5 records; if no key is
                // deleted, nothing is sent.
                if ((nRecordCnt >= 20) || (nIndx >= nSize))
                {
                    // A batch with no queued records is not sent, but nRecordCnt is still reset
                    // below.
                    if (nRecordCnt > 0)
                    {
                        objInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords = nRecordCnt;

                        // The wire length is the struct's marshalled size with all 50 slots taken
                        // out and only the used slots added back. Say the struct marshals to 1,300
                        // bytes with 25-byte slots: for 5 records that gives 1,300 - 1,250 + 125 =
                        // 175 bytes.
                        objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettMMCntrlBCastReqMsg))
                        - (50 * Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettMMProfileReq)))
                        + (objInfoFeedTullettMMCntrlBCastReqMsg.NoOfRecords
                        * Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettMMProfileReq)));

                        // The buffer is sized exactly to MsgLength before
                        // ConvertHostMsgToNetworkMsg fills it by reference.
                        byte[] btArray = new byte[objInfoFeedTullettMMCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedTullettMMCntrlBCastReqMsg, ref btArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletMMDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>",
                                (short)E_ErrorLevel.EL_CRITICAL);
                            return -1;
                        }
                        int nClientId = (int)E_ClientIdForMsgs.CLIENTID_CONTROLBCAST;
                        // A send is attempted only while the connection status is 1. Otherwise the
                        // batch is dropped without an error and the loop goes on with the next
                        // key.
                        if ((m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1) &&
                            (-1 == SendMessageToCommCliInterface(nClientId, btArray, btArray.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletMMDelBCastRequest:SendMessageToCommCliInterface()",
                                "SendMessageToClientInterface failed <ProcessTullettMMDelBCastRequest>", (short)E_ErrorLevel.EL_CRITICAL);

                            return -1;
                        }

                    }
                    // The reset makes the next pass rebuild the header and the slot array for a
                    // new batch.
                    nRecordCnt = 0;
                }

                // Pacing: once 20 records have been queued and items remain in the overall run,
                // the calling thread sleeps 100 ms and the sent counter restarts. For example,
                // with a total of 60, 20 processed and 20 sent, it sleeps; when processed equals
                // the total, it does not.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion

        #region FX option per record broactcast
        /// <summary>
        /// Sends FX option profile requests for the items in the list, each one a
        /// tagInfoFeedTullettFXOptionProfileReq. Every item's key is registered with
        /// m_objControlBCastMonitor, and only items the monitor reports with instance flag 0 get a
        /// slot. Slots are packed, flushed and paced the same way as in the delete methods.
        /// </summary>
        private short ProcessTullettFXOptionCntrlBCast(ArrayList f_objTullettFXOptionTouchlineArraylist, short f_nControlBCastType)
        {
            // Without the FX option privilege the list is not read at all and 0 is returned.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM,
                (int)E_InstrumentType.INSTRUMENT_TYPE_FXOPIONS))
            {

                return 0;
            }

            int nIndx = 0, nRecordCnt = 0;
            short nInstanceFlag = 0;

            // The list count marks the last item, so a final partial batch is still flushed.
            int nSize = f_objTullettFXOptionTouchlineArraylist.Count;

            TickerPlant_Tullett.tagInfoFeedTullettFXOptionCntrlBCastReqMsg objInfoFeedTullettFXOptionCntrlBCastReqMsg =
                               new TickerPlant_Tullett.tagInfoFeedTullettFXOptionCntrlBCastReqMsg();

            // foreach unboxes each element into the struct type; an element of any other type
            // throws InvalidCastException.
            foreach (TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq objProfile in f_objTullettFXOptionTouchlineArraylist)
            {
                m_nBCastProcessedItems++;
                TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq objTullettFXOptionReq = objProfile;
                if (nRecordCnt == 0)
                {
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType =
                        (int)E_InstrumentType.INSTRUMENT_TYPE_FXOPIONS;
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId =
                        (int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM;
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                        (int)E_TullettFXOptionMessageCode.MSGCODE_TULLETT_FXOPTION_PROFILE_REQUEST;
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq = new TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq[50];
                }

                // CreateKey builds the monitor key from segment, instrument type, FTCode and
                // exchange symbol. If it fails, the method returns -1 and batches already sent
                // stay sent.
                string objCreatedKey = "";
                if (-1 == TickerPlant_Tullett.CTullettFXOptionTouchlineDetail.CreateKey((int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM,
               (int)E_InstrumentType.INSTRUMENT_TYPE_FXOPIONS, objTullettFXOptionReq.FTCode, objTullettFXOptionReq.ExchangeSymbol, ref objCreatedKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionCntrlBCast()",
                                      "CTullettFXOptionTouchlineDetail.CreateKey() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                    return -1;
                }

                // For fixed broadcasts, the market watch count rises only when the trimmed key is
                // not yet in the fixed set. This is checked before the instance is added, so
                // repeated items count once.
                if (f_nControlBCastType == (short)E_ControlBroadCastType.CBRCT_FIXED && m_objControlBCastMonitor.IsKeyExistForFixedBCast(objCreatedKey.Trim()) == 0)
                {
                    m_nBCastSentForMarketWatch++;
                }

                // nInstanceFlag is reset for each item. CheckAndAddScripInstances sets it, and
                // only 0 puts the item into the request.
                nInstanceFlag = 0;
                if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(objCreatedKey.Trim(), f_nControlBCastType, 1, ref nInstanceFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionCntrlBCast()",
                                     "CheckAndAddScripInstances() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                    return -1;
                }

                if (nInstanceFlag == 0)
                {
                    // The exchange symbol is copied at its own length into a 21-byte field, so
                    // BlockCopy throws if the source symbol is longer than 21 bytes.
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[nRecordCnt].ExchangeSymbol = new byte[21];
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[nRecordCnt].FTCode = objTullettFXOptionReq.FTCode;
                    Buffer.BlockCopy(objTullettFXOptionReq.ExchangeSymbol, 0, objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[nRecordCnt].ExchangeSymbol,
                                     0, objTullettFXOptionReq.ExchangeSymbol.Length);
                    nRecordCnt++;
                    m_nBCastSentItems++;

                }
                nIndx++;

                // The flush rule matches the delete methods: 20 queued records, or the last list
                // item with at least one record queued.
                if (nRecordCnt >= 20 || nIndx >= nSize)
                {
                    if (nRecordCnt > 0)
                    {
                        objInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords = nRecordCnt;

                        // Same length rule as the delete requests: fixed part plus NoOfRecords
                        // slots, not the full 50-slot array.
                        objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                                    Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettFXOptionCntrlBCastReqMsg))
                                    - (50 * Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq)))
                                    + (objInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords
                                    * Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq)));

                        byte[] btArray = new byte[objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedTullettFXOptionCntrlBCastReqMsg, ref btArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionCntrlBCast()",
                                "ConvertHostMsgToNetworkMsg() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                            return -1;
                        }

                        int nClientId = (int)E_ClientIdForMsgs.CLIENTID_CONTROLBCAST;

                        // A closed connection skips the send without error; only a failed send on
                        // an open connection returns -1.
                        if ((m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1) &&
                            (-1 == SendMessageToCommCliInterface(nClientId, btArray, btArray.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletMMCntrlBCast()",
                                 "SendMessageToCommCliInterface() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                            return -1;
                        }
                    }
                    nRecordCnt = 0;
                }

                // The sleep applies only while the overall run has items left, so the final batch
                // of a run never waits.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }
        #endregion
        #region Tullett FX Option TouchLine broadcast
        /// <summary>
        /// Builds a Tullett FX option touchline for one FTCode and exchange symbol and delivers it
        /// as the FIMMDA touchline method does, with the same 0 and -1 results. Scrip master
        /// details are required, and most static fields are always taken from them.
        /// </summary>
        private short ProcessTullettFXOptionTouchLineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM,
                (int)E_InstrumentType.INSTRUMENT_TYPE_FXOPIONS) == 0)
            {
                return 0;
            }

            TickerPlant_Tullett.CTickerPlantTullettFXOptionTouchline objTullettMMTouchline = new TickerPlant_Tullett.CTickerPlantTullettFXOptionTouchline();

            TickerPlant_Tullett.CTickerPlantTullettScripInfo objTullettScripInfo = new TickerPlant_Tullett.CTickerPlantTullettScripInfo();

            // Failure to find scrip info is fatal here, even though a stored touchline might
            // exist.
            if (-1 == m_objTullettDataInfo.GetTulletFXOptionScripInfo(f_nFTCode, f_btExchangeSymbol, ref objTullettScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip()",
                             " GetTulletFXOptionScripInfo() Failed.", (short)E_ErrorLevel.EL_CRITICAL);

                return -1;
            }

            // A result of -1 means no stored touchline was found. The header, FTCode, symbol,
            // exchange symbol and description are then taken from the scrip details.
            if (-1 == m_objTullettDataInfo.GetTulletFXOptionTouchlineRecord(f_nFTCode, f_btExchangeSymbol, objTullettMMTouchline))
            {
                objTullettMMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId =
                  objTullettScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

                objTullettMMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType =
                    objTullettScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                // The header carries the FX option touchline code from the Tullett message code
                // set.
                objTullettMMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode =
                  (int)TickerPlant_Tullett.E_TullettMessageCode.MSGCODE_TULLETT_FXOPTION_TOUCHLINE;

                objTullettMMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objTullettScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

                objTullettMMTouchline.m_nFTCode = objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nFTCode;

                Buffer.BlockCopy(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btSymbol, 0,
                             objTullettMMTouchline.m_btSymbol, 0, 21);

                Buffer.BlockCopy(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btExchangeSymbol, 0,
                             objTullettMMTouchline.m_btExchangeSymbol, 0, 21);

                Buffer.BlockCopy(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription,
                              0, objTullettMMTouchline.m_btDescription, 0, 101);
            }

            // The scrip's long description is passed to RemoveTrailingNullChar in place, then
            // copied over the touchline's description whether or not a stored record existed.
            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription);

            Buffer.BlockCopy(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btLongDescription, 0,
                              objTullettMMTouchline.m_btDescription, 0, 101);

            // ISIN, coupon rate, listing date, maturity date and tenor are always overwritten from
            // the scrip master, which replaces any values from a stored record.
            Buffer.BlockCopy(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btISIN, 0,
                              objTullettMMTouchline.m_btISIN, 0, 21);

            objTullettMMTouchline.m_nCouponRate = objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nCouponRate;
            objTullettMMTouchline.m_nListingDate = objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nListingDate;
            objTullettMMTouchline.m_nMaturityDate = objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_nMaturityDate;

            Buffer.BlockCopy(objTullettScripInfo.m_objTickerPlantTullettScripDetail.m_btTenor, 0,
                              objTullettMMTouchline.m_btTenor, 0, 21);

            CGeneralMessage objGeneralMessage = objTullettMMTouchline;

            // This dispatch covers five window types: market watch, get quote, select chart,
            // performance chart and custom index chart. A market depth or bond calculator window
            // gets nothing and the method returns 0.
            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip()",
                            "ProcessMessage() for Market Watch Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == objFrmGetQuotes.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip()",
                            "ProcessMessage() for Get Quote Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == objPerformanceChart.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip",
                            " ProcessMessage() for Performance Chart Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objCustomIndexChart = (CFrmCustomIndexChart)(f_objGeneralUIWindow);

                    if (-1 == objCustomIndexChart.ProcessMessage(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                        return -1;
                    }
                }
            }
            else
            {
                // With no window, delivery rests on ProcessOtherWindowMessages; its -1 becomes
                // this method's -1.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, (short)E_WindowCreationFlag.WCF_NORMAL))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTullettFXOptionTouchLineScrip()",
                        "ProcessOtherWindowMessages() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                    return -1;
                }
            }


            return 0;
        }
        #endregion
        #region Tullett FX Option Delete BroadCast

        /// <summary>
        /// Sends delete requests for Tullett FX option scrips given as pipe-separated keys, and
        /// removes their local FX option touchline records. It mirrors the MM delete method, but
        /// uses the FX option privilege, message code and record store.
        /// </summary>
        private short ProcessTulletFXOptionDelBCastRequest(ArrayList f_objTulletFXOptionArraylist, short f_nControlBCastType)
        {
            // A null list is logged as a failure before the privilege is even checked.
            if (f_objTulletFXOptionArraylist == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFXOptionDelBCastRequest()",
                "ProcessTulletFXOptionDelBCastRequest() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                return -1;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM,
                (int)E_InstrumentType.INSTRUMENT_TYPE_FXOPIONS) == 0)
            {
                return 0;
            }

            // The request struct is reused across batches; the header and the slots are rebuilt
            // whenever nRecordCnt is back at 0.
            TickerPlant_Tullett.tagInfoFeedTullettFXOptionCntrlBCastReqMsg objInfoFeedTullettFXOptionCntrlBCastReqMsg =
                               new TickerPlant_Tullett.tagInfoFeedTullettFXOptionCntrlBCastReqMsg();

            int Count = 0, nIndx = 0, nRecordCnt = 0;
            int nSize = f_objTulletFXOptionArraylist.Count;

            for (Count = 0; Count < nSize; Count++)
            {
                // The key is split on '|'. Fields 2 and 3 are read as the FTCode and the symbol
                // only when the monitor reports a deletion.
                string strUTKeyValue = f_objTulletFXOptionArraylist[nIndx].ToString();
                string[] sArray;
                char[] split = { '|' };

                sArray = strUTKeyValue.Split(split);
                // Every examined key counts toward m_nBCastProcessedItems, deleted or not.
                m_nBCastProcessedItems++;
                if (nRecordCnt == 0)
                {
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType =
                        (int)E_InstrumentType.INSTRUMENT_TYPE_FXOPIONS;
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId =
                        (int)E_TickerPlantSegmentID.SEGMENTID_TULLETT_MM;
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode =
                        (int)E_TullettFXOptionMessageCode.MSGCODE_TULLETT_FXOPTION_DELREQUEST;
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq = 
                        new TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq[50];
                }

                // The last-instance check for fixed broadcasts runs before the monitor releases
                // the key, so the market watch count drops once for that key.
                if ((f_nControlBCastType == (short)E_ControlBroadCastType.CBRCT_FIXED) && 
                    (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strUTKeyValue)))
                {
                    m_nBCastSentForMarketWatch--;
                }

                short nIsDelFlag = 0;
                // A monitor failure returns -1 at once. Records queued in the current batch are
                // never sent, although their local touchline records are already deleted.
                if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strUTKeyValue, f_nControlBCastType, ref nIsDelFlag))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFXOptionDelBCastRequest()",
                    " CheckAndDeleteScripInstances() Failed.", (short)E_ErrorLevel.EL_CRITICAL);
                    
                    return -1;
                }

                // Only keys the monitor reports as deleted (flag 1) fill a slot; the rest only
                // advance nIndx.
                if (nIsDelFlag == 1)
                {
                    int nFTCode = Convert.ToInt32(sArray[2]);
                    byte[] btSymbol = Encoding.ASCII.GetBytes(sArray[3]);
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[nRecordCnt].ExchangeSymbol = new byte[21];
                    objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[nRecordCnt].FTCode = nFTCode;
                    Buffer.BlockCopy(btSymbol, 0, objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedTullettFXOptionProfileReq[nRecordCnt].ExchangeSymbol,
                        0, btSymbol.Length);
                    // The local FX option touchline record is removed before the request is sent.
                    m_objTullettDataInfo.DeleteTulletFXOptionTouchlineRecord(nFTCode, btSymbol);

                    nRecordCnt++;
                    m_nBCastSentItems++;
                }

                nIndx++;

                // Example: with 25 keys of which 22 are deleted, the first message goes once the
                // 20th deleted key is queued, and the last 2 go after the 25th key.
                if ((nRecordCnt >= 20) || (nIndx >= nSize))
                {
                    if (nRecordCnt > 0)
                    {
                        objInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords = nRecordCnt;

                        // The length covers the fixed fields plus only the filled slots, so the
                        // unused slots of the 50-slot array are not counted.
                        objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength =
                        Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettFXOptionCntrlBCastReqMsg))
                        - (50 * Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq)))
                        + (objInfoFeedTullettFXOptionCntrlBCastReqMsg.NoOfRecords
                        * Marshal.SizeOf(typeof(TickerPlant_Tullett.tagInfoFeedTullettFXOptionProfileReq)));

                        byte[] btArray = new byte[objInfoFeedTullettFXOptionCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedTullettFXOptionCntrlBCastReqMsg, ref btArray))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFXOptionDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>",
                                (short)E_ErrorLevel.EL_CRITICAL);
                            
                            return -1;
                        }

                        int nClientId = (int)E_ClientIdForMsgs.CLIENTID_CONTROLBCAST;

                        // If the connection status is not 1, the batch is dropped without error
                        // and the loop continues.
                        if ((m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == 1) &&
                            (-1 == SendMessageToCommCliInterface(nClientId, btArray, btArray.Length)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTulletFXOptionDelBCastRequest:SendMessageToCommCliInterface()",
                                "SendMessageToClientInterface failed <ProcessTullettMMDelBCastRequest>", (short)E_ErrorLevel.EL_CRITICAL);

                            return -1;
                        }

                    }
                    nRecordCnt = 0;
                }

                // The pacing rule is the same as in the other broadcast methods: a 100 ms sleep
                // after each 20 queued records while the run has items left.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion

    }
}
