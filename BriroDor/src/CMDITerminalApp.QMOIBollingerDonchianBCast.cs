using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Data.OleDb;
using System.Windows.Forms;
using TickerPlant_UI;
using BriroDor;
using TickerPlant_Common;
using TickerPlant_Global;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
		/************************************************************
		<Summary>
			This method is used to Process Query Monitoring Control BroadCast Req for OI.
			Returns 0 if successful otherwise -1.
		</Summary>*************************************************************/
		private short ProcessQMCntrlBCastReqOI(string f_strKey)
		{
			try
			{
				// A user without this privilege gets 0, the success code, so callers cannot tell a
				// refused request from a sent one.
				if ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) )
				{
					return 0 ;
				}
				short segmentId, instrumentType, studyType, durationPeriod, movAvgTypeX, movAvgTypeY, periodX, periodY, conditionType, queryIndicator, uniqueRequestNo, contractType, duplicateFlag ;
				double zPercent ;
				segmentId = 0 ; instrumentType = 0 ; studyType = 0 ; durationPeriod = 0 ; movAvgTypeX = 0 ; movAvgTypeY = 0 ; periodX = 0 ; periodY = 0 ; zPercent = 0d ; conditionType = 0 ; queryIndicator = 0 ; uniqueRequestNo = 0; contractType = 0;
                duplicateFlag = 0;
				
				string strKey = f_strKey;
				string[]  keyParts ;
				TickerPlant_QueryModule.tagInfoFeedQMOICntrlBCastReqMsg reqMsg ;
				TickerPlant_QueryModule.tagInfoFeedQMOIProfileReq profileReq ;

				duplicateFlag = 0 ;
				// While reconnecting, the instance check is skipped and duplicateFlag stays 0, so
				// every stored request is rebuilt and resent without its instance count being
				// raised again.
				if ( false == m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref duplicateFlag) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOI()", " CheckAndAddCondInstances() Failed.", 1);
					return -1 ;
				}

				// A nonzero duplicateFlag means the same key is already subscribed; the method
				// then returns 0 without sending anything, so repeated subscriptions cost one
				// server request.
				if ( 0 == duplicateFlag )														// add only unique request
				{
					// The key is a pipe-separated list with twelve fields in this fixed order; a
					// shorter key throws IndexOutOfRangeException and a non-numeric field throws
					// FormatException, both caught below and reported as -1.
					keyParts = strKey.Split('|');
					segmentId = Convert.ToInt16(keyParts[0]) ;								// Segment
					instrumentType = Convert.ToInt16(keyParts[1]) ;							// Instrument Type
					contractType = Convert.ToInt16(keyParts[2]) ;							// Contract Type
					studyType = Convert.ToInt16(keyParts[3]) ;								// Study Type
					durationPeriod = Convert.ToInt16(keyParts[4]) ;							// Data Duration Period
					movAvgTypeX = Convert.ToInt16(keyParts[5]) ;							// Moving Average Type X
					movAvgTypeY = Convert.ToInt16(keyParts[6]) ;							// Moving Average Type Y
					periodX = Convert.ToInt16(keyParts[7]) ;								// Period X
					periodY = Convert.ToInt16(keyParts[8]) ;								// Period Y
					// Only this OI study reads Z percent as a double; the Bollinger and Donchian
					// keys parse it as a whole short.
					zPercent = Convert.ToDouble(keyParts[9]) ;								// Z Percent
					conditionType = Convert.ToInt16(keyParts[10]) ;							// Condition Type
					queryIndicator = Convert.ToInt16(keyParts[11]) ;						// Query Indicator 
					// A key already in the query index keeps its earlier number, so the server
					// sees the same request number again; only a key not yet indexed takes the
					// next counter value.
					if ( 0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) )
						uniqueRequestNo = m_nQMIndexCode = (short)(m_nQMIndexCode + 1) ;	// Unique reference number
					else
						uniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey) ;
					reqMsg = new TickerPlant_QueryModule.tagInfoFeedQMOICntrlBCastReqMsg() ;
					profileReq = new TickerPlant_QueryModule.tagInfoFeedQMOIProfileReq() ;
					reqMsg.QMOIProfileReq = new TickerPlant_QueryModule.tagInfoFeedQMOIProfileReq[50] ;
					reqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader() ;
					reqMsg.InfoFeedMsgHeader.SegmentId = segmentId ;						// Header Seg
					reqMsg.InfoFeedMsgHeader.InstrumentType = instrumentType ;				// Header Instruemnt
					reqMsg.InfoFeedMsgHeader.MsgCode = 10172 ;								// Msg Code
					reqMsg.NoOfRecords = 1 ;												// No Of Records
					// The length counts the fixed part plus only NoOfRecords profile entries, not
					// all 50 slots the array holds. With one record it is the full marshalled size
					// minus 49 entry sizes; the byte buffer below is sized from this, so the
					// converter writes only that much.
					reqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(reqMsg) - 50 * Marshal.SizeOf(profileReq) + reqMsg.NoOfRecords * Marshal.SizeOf(profileReq) ;//Msg Len
					// The user id is sent as ASCII bytes; characters outside ASCII become question
					// marks.
					reqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);		// User Id

					profileReq.QueryIndicator = queryIndicator ;							// Query Indicator
					profileReq.RequestedSegmentId = segmentId ;								// Rqt Segment
					profileReq.RequestedInstrumentType = instrumentType ;					// Rqt Instrument
					profileReq.ContractType = contractType ;								// Rqt Contract Type
					profileReq.StudyType = studyType ;										// Rqt Sudy Type
					profileReq.DataDurationPeriod = durationPeriod ;						// Rqt Duration Per.
					profileReq.MovAvgTypeX = movAvgTypeX ;									// Rqt MAT Type X
					profileReq.MovAvgTypeY = movAvgTypeY ;									// Rqt MAT Type Y
					profileReq.PeriodX = periodX ;											// Rqt X Per
					profileReq.PeriodY = periodY ;											// Rqt Y Per
					profileReq.ConditionType = conditionType ;								// Rqt Cond Type
					profileReq.UniqueRequestNo = uniqueRequestNo ;							// Rqt Unique No
					profileReq.zPercent = zPercent ;										// Rqt Z Percent

					reqMsg.QMOIProfileReq[0] = profileReq ;
					// netMsg is allocated at the trimmed length, so the converter must fill
					// exactly that many bytes.
					byte[] netMsg = new byte[reqMsg.InfoFeedMsgHeader.MsgLength] ;
					if ( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(reqMsg, ref netMsg) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOI()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
						return -1 ;
					}
					int msgTo = 100 ;
					// When the connection is closed the message is silently not sent, yet the key
					// is still indexed below, so it counts as subscribed; this relies on the
					// reconnect path resending it.
					if ( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() )
					{
						// A send failure returns before the key is indexed, although the instance
						// count was already raised above.
						if ( -1 == SendMessageToCommCliInterface(msgTo, netMsg, netMsg.Length) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOI()", "SendMessageToCommCliInterface() Failed.", 1);
							return -1 ;
						}
					}
					// The index is stored with the counter, not uniqueRequestNo. When the key
					// already had a number this pairs the key with the latest counter value rather
					// than its own, so later lookups depend on what CheckAndAddQueryIndexHash does
					// with a key it already holds.
					if ( -1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOI()", " CheckAndAddQueryIndexHash() Failed.", 1);
						return -1 ;
					}
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOI()", ex.Message, 1);
				return -1 ;
			}
			return 0 ;
        }	// ProcessQMCntrlBCastReqOI(string f_strKey)
		/************************************************************/	

		/************************************************************
		<Summary>
			This method is used to Process Query Monitoring Delete BroadCast Req
			Returns 0 if successful otherwise -1.
		</Summary>*************************************************************/
		private short ProcessQMDeleteBCastReqOI(string f_strKey)
		{
			short segmentId, instrumentType, studyType, durationPeriod, movAvgTypeX, movAvgTypeY, periodX, periodY, conditionType, queryIndicator, uniqueRequestNo, contractType ;
			double zPercent ;
			segmentId = 0 ; instrumentType = 0 ; studyType = 0 ; durationPeriod = 0 ; movAvgTypeX = 0 ; movAvgTypeY = 0 ; periodX = 0 ; periodY = 0 ; zPercent = 0d ; conditionType = 0 ; queryIndicator = 0 ; uniqueRequestNo = 0 ; contractType = 0 ;
			try
			{
				string strKey = f_strKey ;
				short deleteFlag = 0 ;

				// deleteFlag is 0 while other instances of the same key remain; the cancel is sent
				// only when the last one is removed, mirroring the duplicate check on subscribe.
				if ( -1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances( strKey, ref deleteFlag) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOI()", " CheckAndDeleteCondInstances() Failed.", 1);
					return -1 ;
				}
				if ( 0 == deleteFlag )													// Delete only unique request
					return 0 ;
				
				// The number is read before the cancel is built so the server can match it to the
				// original subscription; the index entry itself is not removed here.
				uniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey) ;
				string[]  keyParts = strKey.Split('|');
				segmentId = Convert.ToInt16(keyParts[0]) ;								// Segment
				instrumentType = Convert.ToInt16(keyParts[1]) ;							// Instrument Type
				contractType = Convert.ToInt16(keyParts[2]) ;							// Contract Type
				studyType = Convert.ToInt16(keyParts[3]) ;								// Study Type
				durationPeriod = Convert.ToInt16(keyParts[4]) ;							// Data Duration Period
				movAvgTypeX = Convert.ToInt16(keyParts[5]) ;							// Moving Average Type X
				movAvgTypeY = Convert.ToInt16(keyParts[6]) ;							// Moving Average Type Y
				periodX = Convert.ToInt16(keyParts[7]) ;								// Period X
				periodY = Convert.ToInt16(keyParts[8]) ;								// Period Y
				zPercent = Convert.ToDouble(keyParts[9]) ;								// Z Percent
				conditionType = Convert.ToInt16(keyParts[10]) ;							// Condition Type
				queryIndicator = Convert.ToInt16(keyParts[11]) ;						// Query Indicator 

				TickerPlant_QueryModule.tagInfoFeedQMOICntrlBCastReqMsg reqMsg = new TickerPlant_QueryModule.tagInfoFeedQMOICntrlBCastReqMsg() ;
				TickerPlant_QueryModule.tagInfoFeedQMOIProfileReq profileReq = new TickerPlant_QueryModule.tagInfoFeedQMOIProfileReq() ;

				reqMsg.QMOIProfileReq = new TickerPlant_QueryModule.tagInfoFeedQMOIProfileReq[50] ;
				reqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader() ;
				reqMsg.InfoFeedMsgHeader.SegmentId = segmentId ;						// Header Seg
				reqMsg.InfoFeedMsgHeader.InstrumentType = instrumentType ;				// Header Instruemnt
				// The cancel uses the same layout as the subscribe message and differs only in
				// this code and the absence of indexing after the send.
				reqMsg.InfoFeedMsgHeader.MsgCode = 10173 ;								// Msg Code
				reqMsg.NoOfRecords = 1 ;												// No Of Records
				reqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(reqMsg) - 50 * Marshal.SizeOf(profileReq) + reqMsg.NoOfRecords * Marshal.SizeOf(profileReq) ;//Msg Len
				reqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);		// User Id

				profileReq.QueryIndicator = queryIndicator ;							// Query Indicator
				profileReq.RequestedSegmentId = segmentId ;								// Rqt Segment
				profileReq.RequestedInstrumentType = instrumentType ;					// Rqt Instrument
				profileReq.ContractType = contractType ;								// Rqt Contract Type
				profileReq.StudyType = studyType ;										// Rqt Sudy Type
				profileReq.DataDurationPeriod = durationPeriod ;						// Rqt Duration Per.
				profileReq.MovAvgTypeX = movAvgTypeX ;									// Rqt MAT Type X
				profileReq.MovAvgTypeY = movAvgTypeY ;									// Rqt MAT Type Y
				profileReq.PeriodX = periodX ;											// Rqt X Per
				profileReq.PeriodY = periodY ;											// Rqt Y Per
				profileReq.ConditionType = conditionType ;								// Rqt Cond Type
				profileReq.UniqueRequestNo = uniqueRequestNo ;							// Rqt Unique No
				profileReq.zPercent = zPercent ;										// Rqt Z Percent

				reqMsg.QMOIProfileReq[0] = profileReq ;
				byte[] netMsg = new byte[reqMsg.InfoFeedMsgHeader.MsgLength] ;
				if ( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(reqMsg, ref netMsg) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOI()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1 ;
				}
				int msgTo = 100 ;
				// With the connection closed the cancel is dropped but the instance has already
				// been removed, and 0 is still returned.
				if ( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() )
				{
					if ( -1 == SendMessageToCommCliInterface(msgTo, netMsg, netMsg.Length) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOI()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1 ;
					}
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqOI()", ex.Message, 1);
				return -1 ;
			}
			return 0 ;
		}	// ProcessQMDeleteBCastReqOI(string f_strKey)
		/************************************************************/	

		/************************************************************
		<Summary>
			This method is used to Process Query Monitoring Control BroadCast Req for Bollinger.
			Returns 0 if successful otherwise -1.
		</Summary>*************************************************************/
		private short ProcessQMCntrlBCastReqBollinger(string f_strKey)
		{
			try
			{
				if ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) )
				{
					return 0 ;
				}
				short segmentId, instrumentType, studyType, durationPeriod, period, stdDevPeriod, fieldType, contractType, conditionType, queryIndicator, uniqueRequestNo, zPercent, ohlcFieldType, noOfBars, duplicateFlag ;
				// noOfBars starts at 1 but is always replaced by the parsed key value before use.
				segmentId = 0 ; instrumentType = 0 ; studyType = 0 ; durationPeriod = 0 ; period = 0 ; stdDevPeriod = 0 ; fieldType = 0 ; contractType = 0 ; conditionType = 0 ; queryIndicator = 0 ; uniqueRequestNo = 0 ; zPercent = 0 ; ohlcFieldType = 0 ; noOfBars = 1 ; duplicateFlag = 0 ;

				string strKey = f_strKey;
				string[]  keyParts ;
				TickerPlant_QueryModule.tagInfoFeedBollingerCntrlBCastReqMsg reqMsg ;
				TickerPlant_QueryModule.tagInfoFeedBollingerProfileReq profileReq ;

				duplicateFlag = 0 ;
				if ( false == m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref duplicateFlag) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqBollinger()", " CheckAndAddCondInstances() Failed.", 1);
					return -1 ;
				}

				if ( 0 == duplicateFlag )													// add only unique request
				{
					// Bollinger keys carry thirteen fields; field 8 is Z percent as a whole number
					// and fields 11 and 12 carry the OHLC field and bar count.
					keyParts = strKey.Split('|');
					segmentId = Convert.ToInt16(keyParts[0]) ;								// Segment
					instrumentType = Convert.ToInt16(keyParts[1]) ;							// Instrument Type
					contractType = Convert.ToInt16(keyParts[2]) ;							// Contract Type
					studyType = Convert.ToInt16(keyParts[3]) ;								// Study Type
					durationPeriod = Convert.ToInt16(keyParts[4]) ;							// Data Duration Period
					period = Convert.ToInt16(keyParts[5]) ;									// Period
					stdDevPeriod = Convert.ToInt16(keyParts[6]) ;							// StdDev Period
					fieldType = Convert.ToInt16(keyParts[7]) ;								// Field Type
					zPercent = Convert.ToInt16(keyParts[8]) ;								// Z Percent
					conditionType = Convert.ToInt16(keyParts[9]) ;							// Condition Type
					queryIndicator = Convert.ToInt16(keyParts[10]) ;						// Query Indicator
					ohlcFieldType = Convert.ToInt16(keyParts[11]) ;							// OHLC Field
					noOfBars = Convert.ToInt16(keyParts[12]) ;								// No Of Bars
					// Same numbering rule as the OI request: an indexed key reuses its number, a
					// new key advances the shared counter.
					if ( 0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) )
						uniqueRequestNo = m_nQMIndexCode = (short)(m_nQMIndexCode + 1) ;	// Unique reference number
					else
						uniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey) ;

					reqMsg = new TickerPlant_QueryModule.tagInfoFeedBollingerCntrlBCastReqMsg() ;
					profileReq = new TickerPlant_QueryModule.tagInfoFeedBollingerProfileReq() ;

					reqMsg.BollingerProfileReq = new TickerPlant_QueryModule.tagInfoFeedBollingerProfileReq[50] ;
					reqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader() ;
					reqMsg.InfoFeedMsgHeader.SegmentId = segmentId ;						// Header Seg
					reqMsg.InfoFeedMsgHeader.InstrumentType = instrumentType ;				// Header Instruemnt
					reqMsg.InfoFeedMsgHeader.MsgCode = 10166 ;								// Msg Code
					reqMsg.NoOfRecords = 1 ;												// No Of Records
					// Same trimming as the OI message: fixed part plus one Bollinger entry out of
					// the 50 slots.
					reqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(reqMsg) - 50 * Marshal.SizeOf(profileReq) + reqMsg.NoOfRecords * Marshal.SizeOf(profileReq) ;//Msg Len
					reqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);		// User Id

					profileReq.QueryIndicator = queryIndicator ;							// Query Indicator
					profileReq.RequestedSegmentId = segmentId ;								// Rqt Segment
					profileReq.RequestedInstrumentType = instrumentType ;					// Rqt Instrument
					profileReq.ContractType = contractType ;								// Rqt Contract Type
					profileReq.StudyType = studyType ;										// Rqt Sudy Type
					profileReq.ConditionType = conditionType ;								// Rqt Cond Type
					profileReq.DataDurationPeriod = durationPeriod ;						// Rqt Duration Per.
					profileReq.FieldType = fieldType ;										// Rqt Value field
					profileReq.OHLCFieldType = ohlcFieldType ;								// Rqt Value OHLC
					profileReq.Period = period ;											// Rqt Period
					profileReq.StandardDevPeriod = stdDevPeriod ;							// Rqt StdDev Per
					profileReq.UniqueRequestNo = uniqueRequestNo ;							// Rqt Unique No
					profileReq.zPercent = zPercent ;										// Rqt Z Percent
					profileReq.NoOfBars = noOfBars ;										// Rqt No Of bars

					reqMsg.BollingerProfileReq[0] = profileReq ;
					byte[] netMsg = new byte[reqMsg.InfoFeedMsgHeader.MsgLength] ;
					if ( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(reqMsg, ref netMsg) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqBollinger()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
						return -1 ;
					}
					int msgTo = 100 ;
					if ( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() )
					{
						if ( -1 == SendMessageToCommCliInterface(msgTo, netMsg, netMsg.Length) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqBollinger()", "SendMessageToCommCliInterface() Failed.", 1);
							return -1 ;
						}
					}
					// As in the OI request, the stored index is the counter value rather than this
					// request's own number.
					if ( -1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqBollinger()", " CheckAndAddQueryIndexHash() Failed.", 1);
						return -1 ;
					}
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqBollinger()", ex.Message, 1);
				return -1 ;
			}
			return 0 ;
		}	// ProcessQMCntrlBCastReqBollinger(string f_strKey)
		/************************************************************/	

		/************************************************************
		<Summary>
			This method is used to Process Query Monitoring Delete BroadCast Req
			Returns 0 if successful otherwise -1.
		</Summary>*************************************************************/
		private short ProcessQMDeleteBCastReqBollinger(string f_strKey)
		{
			short segmentId, instrumentType, studyType, durationPeriod, period, stdDevPeriod, fieldType, contractType, conditionType, queryIndicator, uniqueRequestNo, zPercent, ohlcFieldType, noOfBars ;
			segmentId = 0 ; instrumentType = 0 ; studyType = 0 ; durationPeriod = 0 ; period = 0 ; stdDevPeriod = 0 ; fieldType = 0 ; contractType = 0 ; conditionType = 0 ; queryIndicator = 0 ; uniqueRequestNo = 0 ; zPercent = 0 ; ohlcFieldType = 0 ; noOfBars = 1 ;

			try
			{
				string strKey = f_strKey;
				short deleteFlag = 0 ;

				// The cancel goes out only once the final instance of the key is removed.
				if ( -1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances( strKey, ref deleteFlag) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqBollinger()", " CheckAndDeleteCondInstances() Failed.", 1);
					return -1 ;
				}
				if ( 0 == deleteFlag )													// Delete only unique request
					return 0 ;
				
				uniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey) ;
				string[]  keyParts = strKey.Split('|');
				segmentId = Convert.ToInt16(keyParts[0]) ;								// Segment
				instrumentType = Convert.ToInt16(keyParts[1]) ;							// Instrument Type
				contractType = Convert.ToInt16(keyParts[2]) ;							// Contract Type
				studyType = Convert.ToInt16(keyParts[3]) ;								// Study Type
				durationPeriod = Convert.ToInt16(keyParts[4]) ;							// Data Duration Period
				period = Convert.ToInt16(keyParts[5]) ;									// Period
				stdDevPeriod = Convert.ToInt16(keyParts[6]) ;							// StdDev Period
				fieldType = Convert.ToInt16(keyParts[7]) ;								// Field Type
				zPercent = Convert.ToInt16(keyParts[8]) ;								// Z Percent
				conditionType = Convert.ToInt16(keyParts[9]) ;							// Condition Type
				queryIndicator = Convert.ToInt16(keyParts[10]) ;						// Query Indicator
				ohlcFieldType = Convert.ToInt16(keyParts[11]) ;							// OHLC Field 
				noOfBars = Convert.ToInt16(keyParts[12]) ;								// No Of Bars

				TickerPlant_QueryModule.tagInfoFeedBollingerCntrlBCastReqMsg reqMsg = new TickerPlant_QueryModule.tagInfoFeedBollingerCntrlBCastReqMsg() ;
				TickerPlant_QueryModule.tagInfoFeedBollingerProfileReq profileReq = new TickerPlant_QueryModule.tagInfoFeedBollingerProfileReq() ;

				reqMsg.BollingerProfileReq = new TickerPlant_QueryModule.tagInfoFeedBollingerProfileReq[50] ;
				reqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader() ;
				reqMsg.InfoFeedMsgHeader.SegmentId = segmentId ;						// Header Seg
				reqMsg.InfoFeedMsgHeader.InstrumentType = instrumentType ;				// Header Instruemnt
				reqMsg.InfoFeedMsgHeader.MsgCode = 10167 ;								// Msg Code
				reqMsg.NoOfRecords = 1 ;												// No Of Records
				reqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(reqMsg) - 50 * Marshal.SizeOf(profileReq) + reqMsg.NoOfRecords * Marshal.SizeOf(profileReq) ;//Msg Len
				reqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);		// User Id

				profileReq.QueryIndicator = queryIndicator ;							// Query Indicator
				profileReq.RequestedSegmentId = segmentId ;								// Rqt Segment
				profileReq.RequestedInstrumentType = instrumentType ;					// Rqt Instrument
				profileReq.ContractType = contractType ;								// Rqt Contract Type
				profileReq.StudyType = studyType ;										// Rqt Sudy Type
				profileReq.ConditionType = conditionType ;								// Rqt Cond Type
				profileReq.DataDurationPeriod = durationPeriod ;						// Rqt Duration Per.
				profileReq.FieldType = fieldType ;                                      // Rqt Value field
				profileReq.OHLCFieldType = ohlcFieldType ;								// Rqt Value OHLC
				profileReq.Period = period ;											// Rqt Period
				profileReq.StandardDevPeriod = stdDevPeriod ;							// Rqt StdDev Per
				profileReq.UniqueRequestNo = uniqueRequestNo ;							// Rqt Unique No
				profileReq.zPercent = zPercent ;										// Rqt Z Percent
				profileReq.NoOfBars = noOfBars ;										// Rqt No Of bars

				reqMsg.BollingerProfileReq[0] = profileReq ;
				byte[] netMsg = new byte[reqMsg.InfoFeedMsgHeader.MsgLength] ;
				if ( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(reqMsg, ref netMsg) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqBollinger()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1 ;
				}
				int msgTo = 100 ;
				if ( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() )
				{
					if ( -1 == SendMessageToCommCliInterface(msgTo, netMsg, netMsg.Length) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqBollinger()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1 ;
					}
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqBollinger()", ex.Message, 1);
				return -1 ;
			}
			return 0 ;
		}	// ProcessQMDeleteBCastReqBollinger(string f_strKey)
		/************************************************************/	
	
		/************************************************************
		<Summary>
			This method is used to Process Query Monitoring Control BroadCast Req for Donchian.
			Returns 0 if successful otherwise -1.
		</Summary>*************************************************************/
		private short ProcessQMCntrlBCastReqDonchian(string f_strKey)
		{
			try
			{
				if ( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14) )
				{
					return 0 ;
				}
				short segmentId, instrumentType, studyType, durationPeriod, period, fieldType, conditionType, ohlcFieldType, queryIndicator, uniqueRequestNo, zPercent, contractType, noOfBars, duplicateFlag ;
				segmentId = 0 ; instrumentType = 0 ; studyType = 0 ; durationPeriod = 0 ; period = 0 ; fieldType = 0 ; conditionType = 0 ; ohlcFieldType = 0 ; queryIndicator = 0 ; uniqueRequestNo = 0 ; zPercent = 0 ; contractType = 0 ; noOfBars = 1 ; duplicateFlag = 0 ;
				string strKey = f_strKey;
				string[] keyParts ;
				TickerPlant_QueryModule.tagInfoFeedDonchianCntrlBCastReqMsg reqMsg ;
				TickerPlant_QueryModule.tagInfoFeedDonchianProfileReq profileReq ;

				duplicateFlag = 0 ;
				if ( false == m_bIsQueryReconnectingReq && -1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey, ref duplicateFlag) )
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqBollinger()", " CheckAndAddCondInstances() Failed.", 1);
					return -1 ;
				}

				if ( 0 == duplicateFlag )													// add only unique request
				{
					// Donchian keys carry twelve fields with no standard deviation period, so
					// every field after Period sits one place earlier than in the Bollinger key.
					keyParts = strKey.Split('|');
					segmentId = Convert.ToInt16(keyParts[0]) ;								// Segment
					instrumentType = Convert.ToInt16(keyParts[1]) ;							// Instrument Type
					contractType = Convert.ToInt16(keyParts[2]) ;							// Contract Type
					studyType = Convert.ToInt16(keyParts[3]) ;								// Study Type
					durationPeriod = Convert.ToInt16(keyParts[4]) ;							// Data Duration Period
					period = Convert.ToInt16(keyParts[5]) ;									// Period
					fieldType = Convert.ToInt16(keyParts[6]) ;								// Field Type
					zPercent = Convert.ToInt16(keyParts[7]) ;								// Z Percent
					conditionType = Convert.ToInt16(keyParts[8]) ;							// Condition Type
					queryIndicator = Convert.ToInt16(keyParts[9]) ;							// Query Indicator
					ohlcFieldType = Convert.ToInt16(keyParts[10]) ;							// OHLC Field
					noOfBars = Convert.ToInt16(keyParts[11]) ;								// No Of Bars
					// Numbers come from the same counter as OI and Bollinger requests, so they are
					// unique across all three studies.
					if ( 0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) )
						uniqueRequestNo = m_nQMIndexCode = (short)(m_nQMIndexCode + 1) ;	// Unique reference number
					else
						uniqueRequestNo = m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey) ;

					reqMsg = new TickerPlant_QueryModule.tagInfoFeedDonchianCntrlBCastReqMsg() ;
					profileReq = new TickerPlant_QueryModule.tagInfoFeedDonchianProfileReq() ;

					reqMsg.DonchianProfileReq = new TickerPlant_QueryModule.tagInfoFeedDonchianProfileReq[50] ;
					reqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader() ;
					reqMsg.InfoFeedMsgHeader.SegmentId = segmentId ;						// Header Seg
					reqMsg.InfoFeedMsgHeader.InstrumentType = instrumentType ;				// Header Instruemnt
					reqMsg.InfoFeedMsgHeader.MsgCode = 10300 ;								// Msg Code
					reqMsg.NoOfRecords = 1 ;												// No Of Records
					// Same trimmed length rule, using the Donchian entry size.
					reqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(reqMsg) - 50 * Marshal.SizeOf(profileReq) + reqMsg.NoOfRecords * Marshal.SizeOf(profileReq) ;//Msg Len
					reqMsg.UserId = System.Text.Encoding.ASCII.GetBytes(m_strUserId);		// User Id

					profileReq.QueryIndicator = queryIndicator ;							// Query Indicator
					profileReq.RequestedSegmentId = segmentId ;								// Rqt Segment
					profileReq.RequestedInstrumentType = instrumentType ;					// Rqt Instrument
					profileReq.ContractType = contractType ;								// Rqt Contract Type
					profileReq.StudyType = studyType ;										// Rqt Sudy Type
					profileReq.ConditionType = conditionType ;								// Rqt Cond Type
					profileReq.DataDurationPeriod = durationPeriod ;						// Rqt Duration Per.
					profileReq.FieldType = fieldType ;										// Rqt Value Field
					profileReq.OHLCFieldType = ohlcFieldType ;								// Rqt OHLC Field
					profileReq.Period = period ;											// Rqt Period
					profileReq.UniqueRequestNo = uniqueRequestNo ;							// Rqt Unique No
					profileReq.zPercent = zPercent ;										// Rqt Z Percent
					profileReq.NoOfBars = noOfBars ;										// Rqt No Of bars

					reqMsg.DonchianProfileReq[0] = profileReq ;
					byte[] netMsg = new byte[reqMsg.InfoFeedMsgHeader.MsgLength] ;
					if ( -1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(reqMsg, ref netMsg) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqDonchian()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
						return -1 ;
					}
					int msgTo = 100 ;
					if ( 1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() )
					{
						if ( -1 == SendMessageToCommCliInterface(msgTo, netMsg, netMsg.Length) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqDonchian()", "SendMessageToCommCliInterface() Failed.", 1);
							return -1 ;
						}
					}
					// The counter value is stored here as in the other studies, not necessarily
					// this request's number.
					if ( -1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey, m_nQMIndexCode) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqDonchian()", " CheckAndAddQueryIndexHash() Failed.", 1);
						return -1 ;
					}
				}
			}
			catch(Exception ex)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqDonchian()", ex.Message, 1);
				return -1 ;
			}
			return 0 ;
		}	// ProcessQMCntrlBCastReqDonchian(string f_strKey)
    }
}
