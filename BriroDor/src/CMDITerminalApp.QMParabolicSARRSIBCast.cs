/*
 * Builds and sends one-record broadcast control requests for parabolic SAR, RSI and CMO queries,
 * and delete requests for parabolic SAR and RSI. Each method takes a pipe-delimited query key,
 * updates the key's instance count in m_objStrategyBCastMonitor, parses the key's fields by
 * position and fills the header plus slot 0 of a 50-slot profile array. It then sizes the message
 * to one record, converts it with m_objHostToNetworkConversion and sends it at command level 100
 * when the connection reports open. The control methods share the m_nQMIndexCode counter and the
 * m_bIsQueryReconnectingReq flag. Every method returns 0 on success or a quiet skip, and -1 after
 * logging a failure or exception.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_QueryModule;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Registers the key and sends a parabolic SAR control message (code 10178) only when the
		/// monitor reports no existing instance. It returns 0 when privileges deny, when an
		/// instance already exists, or when the message is handled; it returns -1 on any logged
		/// failure.
		/// </summary>
		private Int16 ProcessQMCntrlBCastReqParabolicSAR (string f_strKey)
		{
			Int16 nSegmentId = 0;
			Int16 nInstrumentType = 0;
			Int16 nStudyType = 0;
			Int16 nDuration = 0;
			double dMinAcc = 0;
			double dAccstep = 0;
			double dMaxAcc = 0;
			Int16 nConditionType = 0;
			Int16 nQueryIndicator = 0;
			Int16 nZperc = 0;
			Int16 nFieldType = 0;
			// NoOfBars starts at 1, but field 12 of the key overwrites it before any message is
			// built.
			Int16 nNoOfBars = 1;
			Int16 nUniqueRequestNumber = 0;

			try
			{
				// A privilege result of 0 for (19, 14) returns 0 without touching the monitor, so
				// a denied request looks the same as a handled one to the caller.
				if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
					(19, 14) == 0)
				{
					return 0;
				}

				Int16 nContractType = 0;

				string strQueryKey = f_strKey;

				Int16 nInstanceExisting = 0;
				// While m_bIsQueryReconnectingReq is true, the instance count is not updated and
				// nInstanceExisting stays 0, so the message is rebuilt and resent for each
				// replayed key. Otherwise the monitor's CheckAndAddCondInstances sets
				// nInstanceExisting, and a nonzero value skips the whole send.
				if ((false == m_bIsQueryReconnectingReq) && 
					 (-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances
														(strQueryKey, ref nInstanceExisting) ))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMCntrlBCastReqParabolicSAR()", " CheckAndAddCondInstances() Failed.", 1);
					return -1;
				}
					
				if (0 == nInstanceExisting)
				{
					// The key must hold at least 13 fields: segment, instrument type, contract
					// type, study type, duration, min acc, acc step, max acc, zPercent, field
					// type, condition type, query indicator and number of bars at indexes 0 to 12.
					// A short key throws IndexOutOfRangeException and non-numeric text throws
					// FormatException; both reach the catch and give -1.
					string[] splitBuf = strQueryKey.Split('|');

					nSegmentId = Convert.ToInt16 (splitBuf[0]);
					nInstrumentType = Convert.ToInt16 (splitBuf[1]);
					nContractType = Convert.ToInt16 (splitBuf[2]);
					nStudyType = Convert.ToInt16 (splitBuf[3]);
					nDuration = Convert.ToInt16 (splitBuf[4]);
					dMinAcc = Convert.ToDouble (splitBuf[5]);
					dAccstep = Convert.ToDouble (splitBuf[6]);
					dMaxAcc = Convert.ToDouble (splitBuf[7]);
					nConditionType = Convert.ToInt16 (splitBuf[10]);
					nQueryIndicator = Convert.ToInt16 (splitBuf[11]);
					nZperc = Convert.ToInt16 (splitBuf[8]);
					nFieldType = Convert.ToInt16 (splitBuf[9]);
					nNoOfBars = Convert.ToInt16 (splitBuf[12]);
					// A key not yet in the index gets the next counter value (for example,
					// m_nQMIndexCode 7 becomes 8 and 8 is sent). A known key reuses its stored
					// number, so the same query keeps the same request id.
					if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strQueryKey))
					{
						// m_nQMIndexCode is Int16; in C#'s default unchecked context, incrementing
						// past 32767 wraps to -32768.
						m_nQMIndexCode ++;
						nUniqueRequestNumber = m_nQMIndexCode;
					}
					else
					{
						nUniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber (strQueryKey);
					}
	
					tagInfoFeedParabolicSARCntrlBCastReqMsg objQueryModuleMsg
										= new tagInfoFeedParabolicSARCntrlBCastReqMsg();
					// The array has 50 slots, and the length calculation below subtracts exactly
					// 50 records; only slot 0 is filled and NoOfRecords is 1.
					objQueryModuleMsg.ParabolicSARProfileReq
										= new tagInfoFeedParabolicSARProfileReq [50];
					
					objQueryModuleMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objQueryModuleMsg.InfoFeedMsgHeader.SegmentId			= nSegmentId;
					objQueryModuleMsg.InfoFeedMsgHeader.InstrumentType	= nInstrumentType;
					objQueryModuleMsg.InfoFeedMsgHeader.MsgCode					=
						10178;
					objQueryModuleMsg.NoOfRecords = 1;
					// The length is the full marshalled size, minus the 50-record array, plus
					// NoOfRecords records, which leaves the header and fixed fields plus one
					// record. For example, if the struct marshals to 3,100 bytes and a record is
					// 60, the length is 3,100 − 3,000 + 60 = 160.
					objQueryModuleMsg.InfoFeedMsgHeader.MsgLength	=
						Marshal.SizeOf(objQueryModuleMsg) - (50 * Marshal.SizeOf(typeof(tagInfoFeedParabolicSARProfileReq))) +
						(objQueryModuleMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedParabolicSARProfileReq)));
					// UserId receives the ASCII bytes of m_strUserId, so its length follows the
					// length of the user id string.
					objQueryModuleMsg.UserId = System.Text.Encoding.ASCII.GetBytes (m_strUserId);
					objQueryModuleMsg.ParabolicSARProfileReq[0].QueryIndicator  = nQueryIndicator;
					objQueryModuleMsg.ParabolicSARProfileReq[0].RequestedSegmentId  = nSegmentId;
					objQueryModuleMsg.ParabolicSARProfileReq[0].RequestedInstrumentType	 = nInstrumentType;
					objQueryModuleMsg.ParabolicSARProfileReq[0].ContractType = nContractType;
					objQueryModuleMsg.ParabolicSARProfileReq[0].StudyType    = nStudyType;
					objQueryModuleMsg.ParabolicSARProfileReq[0].ConditionType	 = nConditionType;
					objQueryModuleMsg.ParabolicSARProfileReq[0].DataDurationPeriod = nDuration;
					objQueryModuleMsg.ParabolicSARProfileReq[0].MinAcc = dMinAcc;
					objQueryModuleMsg.ParabolicSARProfileReq[0].AccStep = dAccstep;
					objQueryModuleMsg.ParabolicSARProfileReq[0].MaxAcc = dMaxAcc;
					objQueryModuleMsg.ParabolicSARProfileReq[0].UniqueRequestNo = nUniqueRequestNumber;
					objQueryModuleMsg.ParabolicSARProfileReq[0].zPercent = nZperc;
					objQueryModuleMsg.ParabolicSARProfileReq[0].FieldType = nFieldType;	
					objQueryModuleMsg.ParabolicSARProfileReq[0].NoOfBars = nNoOfBars;

					Byte[] strMsg;
					// The buffer is sized to the trimmed length and passed by ref, so the
					// converter writes the network-order bytes into it or replaces it.
					strMsg = new Byte[objQueryModuleMsg.InfoFeedMsgHeader.MsgLength];

					if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
									(objQueryModuleMsg, ref strMsg))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqParabolicSAR()", "ConvertHostMsgToNetworkMsg() Failed.",1);
						return -1;
					}

					// The send happens only when GetConnectionOpenStatus returns 1. A closed
					// connection skips the send without an error, and execution still goes on to
					// record the query index.
					Int32 nCmdLevel = 100;
					if ((1 == 
						m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
						(-1 == SendMessageToCommCliInterface (nCmdLevel, strMsg, strMsg.Length)))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqParabolicSAR()", 
							"SendMessageToCommCliInterface() Failed.",1);
						return -1;
					}
					// The key is recorded with the current value of m_nQMIndexCode, and only after
					// the send succeeded or was skipped. A send failure returns first, so the key
					// is not recorded.
					if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash
												  (strQueryKey, m_nQMIndexCode))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqParabolicSAR()",
							" CheckAndAddQueryIndexHash() Failed.",1);
						return -1;
					}
				}
			}
			catch (Exception e)
			{
				// Parse, overflow and any other exception from the steps above are logged with the
				// method name, and -1 is returned.
				CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
					"ProcessQMCntrlBCastReqParabolicSAR()",
					e.Message, 1);
				return -1;
			}	
		
			return 0;
		}

		/// <summary>
		/// Updates the key's instance count and, when the reported remaining count is nonzero,
		/// sends a parabolic SAR delete message (code 10179). The message has the same layout as
		/// the control message. No privilege check is made here.
		/// </summary>
		private Int16 ProcessQMDeleteBCastReqParabolicSAR (string f_strKey)
		{
			try
			{
				Int16 nSegmentId = 0;
				Int16 nInstrumentType = 0;
				Int16 nStudyType = 0;
				Int16 nDuration = 0;
				double dMinAcc = 0;
				double dAccstep = 0;
				double dMaxAcc = 0;
				Int16 nConditionType = 0;
				Int16 nQueryIndicator = 0;
				Int16 nZperc = 0;
				Int16 nFieldType = 0;
				Int16 nNoOfBars = 1;
				Int16 nUniqueRequestNumber = 0;
				
				Int16 nContractType = 0;

				string strQueryKey = f_strKey;

				Int16 nRemainingInstances = 0;
				
				// CheckAndDeleteCondInstances reports the remaining instance count through
				// nRemainingInstances; -1 from it ends the method before anything is parsed.
				if ( (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances
											(strQueryKey,	ref nRemainingInstances )) )
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMDeleteBCastReqParabolicSAR()",
						" CheckAndDeleteCondInstances() Failed.", 1);
					return -1;
				}
				
				// A remaining count of 0 returns 0 without building or sending any message.
				if (0 == nRemainingInstances)
				{
					return 0;
				}

				// The unique number comes from the monitor's stored value for the key, not from
				// m_nQMIndexCode, so the delete carries the id the server already knows. This
				// method does not change the counter or the index hash.
				nUniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber 
																	(strQueryKey);
				
				// Parsing follows the same 13-field layout as the control method, so both methods
				// must stay in step with the key format.
				string[] splitBuf = strQueryKey.Split('|');

				nSegmentId = Convert.ToInt16 (splitBuf[0]);
				nInstrumentType = Convert.ToInt16 (splitBuf[1]);
				nContractType = Convert.ToInt16 (splitBuf[2]);
				nStudyType = Convert.ToInt16 (splitBuf[3]);
				nDuration = Convert.ToInt16 (splitBuf[4]);
				dMinAcc = Convert.ToDouble (splitBuf[5]);
				dAccstep = Convert.ToDouble (splitBuf[6]);
				dMaxAcc = Convert.ToDouble (splitBuf[7]);
				nConditionType = Convert.ToInt16(splitBuf[10]);
				nQueryIndicator = Convert.ToInt16 (splitBuf[11]);
				nZperc = Convert.ToInt16 (splitBuf[8]);
				nFieldType = Convert.ToInt16 (splitBuf[9]);	
				nNoOfBars = Convert.ToInt16 (splitBuf[12]);

				tagInfoFeedParabolicSARCntrlBCastReqMsg objQueryModuleMsg
									= new tagInfoFeedParabolicSARCntrlBCastReqMsg();
				objQueryModuleMsg.ParabolicSARProfileReq
									= new tagInfoFeedParabolicSARProfileReq [50];
				
				objQueryModuleMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
				objQueryModuleMsg.InfoFeedMsgHeader.SegmentId			= nSegmentId;
				objQueryModuleMsg.InfoFeedMsgHeader.InstrumentType	= nInstrumentType;
				objQueryModuleMsg.InfoFeedMsgHeader.MsgCode					=
					10179;
				objQueryModuleMsg.NoOfRecords = 1;
				objQueryModuleMsg.InfoFeedMsgHeader.MsgLength	=
					Marshal.SizeOf(objQueryModuleMsg) - (50 * Marshal.SizeOf(typeof(tagInfoFeedParabolicSARProfileReq))) +
					(objQueryModuleMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedParabolicSARProfileReq)));
				objQueryModuleMsg.UserId = System.Text.Encoding.ASCII.GetBytes (m_strUserId);
				objQueryModuleMsg.ParabolicSARProfileReq[0].QueryIndicator  = nQueryIndicator;
				objQueryModuleMsg.ParabolicSARProfileReq[0].RequestedSegmentId  = nSegmentId;
				objQueryModuleMsg.ParabolicSARProfileReq[0].RequestedInstrumentType	 = nInstrumentType;
				objQueryModuleMsg.ParabolicSARProfileReq[0].ContractType = nContractType;
				objQueryModuleMsg.ParabolicSARProfileReq[0].StudyType    = nStudyType;
				objQueryModuleMsg.ParabolicSARProfileReq[0].ConditionType	 = nConditionType;
				objQueryModuleMsg.ParabolicSARProfileReq[0].DataDurationPeriod = nDuration;
				objQueryModuleMsg.ParabolicSARProfileReq[0].MinAcc = dMinAcc;
				objQueryModuleMsg.ParabolicSARProfileReq[0].AccStep = dAccstep;
				objQueryModuleMsg.ParabolicSARProfileReq[0].MaxAcc = dMaxAcc;
				objQueryModuleMsg.ParabolicSARProfileReq[0].UniqueRequestNo = nUniqueRequestNumber;
				objQueryModuleMsg.ParabolicSARProfileReq[0].zPercent = nZperc;
				objQueryModuleMsg.ParabolicSARProfileReq[0].FieldType = nFieldType;	
				objQueryModuleMsg.ParabolicSARProfileReq[0].NoOfBars = nNoOfBars;

				Byte[] strMsg;
				// The buffer is sized with the same one-record formula as the control path before
				// conversion.
				strMsg = new Byte[objQueryModuleMsg.InfoFeedMsgHeader.MsgLength];

				if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
								(objQueryModuleMsg, ref strMsg))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMDeleteBCastReqParabolicSAR()", "ConvertHostMsgToNetworkMsg() Failed.",1);
					return -1;
				}

				Int32 nCmdLevel = 100;
				// As in the control path, a closed connection skips the send and still returns 0.
				if ((1 == 
					m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
					(-1 == SendMessageToCommCliInterface (nCmdLevel, strMsg, strMsg.Length)))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMDeleteBCastReqParabolicSAR()", 
						"SendMessageToCommCliInterface() Failed.",1);
					return -1;
				}
			}
			catch (Exception e)
			{
				// Any exception from parsing or building the message is logged under this method's
				// name, and -1 is returned.
				CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
					"ProcessQMDeleteBCastReqParabolicSAR()",
					e.Message, 1);
				return -1;
			}	
		
			return 0;
		}

		/// <summary>
		/// Registers the key and sends an RSI control message (code 10174) when no instance exists.
		/// It follows the same privilege, instance, unique-number, send and index steps as the
		/// parabolic SAR control method.
		/// </summary>
		private Int16 ProcessQMCntrlBCastReqRSI (string f_strKey)
		{
			try
			{
				if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
					(19, 14) == 0)
				{
					return 0;
				}

				Int16 nSegmentId = 0;
				Int16 nInstrumentType = 0;
				Int16 nMovAvgType1 = 0;
				Int16 nMovAvgType2 = 0;
				Int16 nDuration = 0;
				Int16 nPeriod = 0;
				Int16 nRSIPeriod = 0;
				Int16 nHighValue = 0;
				Int16 nLowValue = 0;
				Int16 nFieldType = 0;
				Int16 nOverBoughtSold = 0;
				Int16 nZperc = 0;
				Int16 nConditionType = 0;
				Int16 nQueryIndicator = 0;
				Int16 nUniqueRequestNumber = 0;
				// NoOfBars defaults to 1 but is replaced by field 15 whenever a message is built.
				Int16 nNoOfBars = 1;
				Int16 nContractType = 0;

				string strQueryKey = f_strKey;

				Int16 nInstanceExisting = 0;
				// As for parabolic SAR, the instance count is left alone during reconnect, so
				// nInstanceExisting stays 0 and the request is sent again.
				if ((false == m_bIsQueryReconnectingReq) && 
					(-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances
					(strQueryKey, ref nInstanceExisting) ))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMCntrlBCastReqRSI()", " CheckAndAddCondInstances() Failed.", 1);
					return -1;
				}
					
				if (0 == nInstanceExisting)
				{
					// The RSI key needs at least 16 fields: segment, instrument type, contract
					// type, two moving-average types, duration, period, RSI period, field type,
					// high, low, overbought/sold, zPercent, condition type, query indicator and
					// number of bars at indexes 0 to 15. High and low values are parsed as Int16,
					// so a fractional value such as 70.5 throws and the method returns -1.
					string[] splitBuf = strQueryKey.Split('|');

					nSegmentId = Convert.ToInt16 (splitBuf[0]);
					nInstrumentType = Convert.ToInt16 (splitBuf[1]);
					nContractType = Convert.ToInt16 (splitBuf[2]);
					nMovAvgType1 = Convert.ToInt16 (splitBuf[3]);
					nMovAvgType2 = Convert.ToInt16 (splitBuf[4]);
					nDuration = Convert.ToInt16 (splitBuf[5]);
					nPeriod = Convert.ToInt16 (splitBuf[6]);
					nRSIPeriod = Convert.ToInt16 (splitBuf[7]);
					nConditionType = Convert.ToInt16(splitBuf[13]);
					nHighValue = Convert.ToInt16 (splitBuf[9]);
					nLowValue = Convert.ToInt16 (splitBuf[10]);
					nFieldType = Convert.ToInt16 (splitBuf[8]);
					nOverBoughtSold = Convert.ToInt16 (splitBuf[11]);
					nZperc = Convert.ToInt16 (splitBuf[12]);
					nQueryIndicator = Convert.ToInt16 (splitBuf[14]);
					nNoOfBars = Convert.ToInt16 (splitBuf[15]);
					// Unique-number selection is the same as for parabolic SAR: a new key takes
					// the incremented counter and a known key reuses its stored number.
					if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strQueryKey))
					{
						m_nQMIndexCode ++;
						nUniqueRequestNumber = m_nQMIndexCode;
					}
					else
					{
						nUniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber (strQueryKey);
					}
	
					tagInfoFeedRSICntrlBCastReqMsg objQueryModuleMsg
										= new tagInfoFeedRSICntrlBCastReqMsg();
					// This array also has 50 slots, and the length formula subtracts exactly 50
					// RSI records.
					objQueryModuleMsg.RSIProfileReq
										= new tagInfoFeedRSIProfileReq [50];
					
					objQueryModuleMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objQueryModuleMsg.InfoFeedMsgHeader.SegmentId			= nSegmentId;
					objQueryModuleMsg.InfoFeedMsgHeader.InstrumentType	= nInstrumentType;
					objQueryModuleMsg.InfoFeedMsgHeader.MsgCode					=
						10174;
					objQueryModuleMsg.NoOfRecords = 1;
					// The length is the whole struct minus 50 RSI records plus one record, so it
					// depends on tagInfoFeedRSIProfileReq's marshalled size, not the SAR record's
					// size.
					objQueryModuleMsg.InfoFeedMsgHeader.MsgLength	=
						Marshal.SizeOf(objQueryModuleMsg) - (50 * Marshal.SizeOf(typeof(tagInfoFeedRSIProfileReq))) +
						(objQueryModuleMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedRSIProfileReq)));
					objQueryModuleMsg.UserId = System.Text.Encoding.ASCII.GetBytes (m_strUserId);
					objQueryModuleMsg.RSIProfileReq[0].QueryIndicator  = nQueryIndicator;
					objQueryModuleMsg.RSIProfileReq[0].RequestedSegmentId  = nSegmentId;
					objQueryModuleMsg.RSIProfileReq[0].RequestedInstrumentType	 = nInstrumentType;
					objQueryModuleMsg.RSIProfileReq[0].ContractType = nContractType;
					objQueryModuleMsg.RSIProfileReq[0].MovingAvgType1    = nMovAvgType1;
					objQueryModuleMsg.RSIProfileReq[0].MovingAvgType2    = nMovAvgType2;
					objQueryModuleMsg.RSIProfileReq[0].DataDurationPeriod = nDuration;
					objQueryModuleMsg.RSIProfileReq[0].Period = nPeriod;
					objQueryModuleMsg.RSIProfileReq[0].RSIPeriod = nRSIPeriod;
					objQueryModuleMsg.RSIProfileReq[0].HighValue = nHighValue;
					objQueryModuleMsg.RSIProfileReq[0].LowValue = nLowValue;
					objQueryModuleMsg.RSIProfileReq[0].FieldType = nFieldType;	
					objQueryModuleMsg.RSIProfileReq[0].OverBoughtSold = nOverBoughtSold;
					objQueryModuleMsg.RSIProfileReq[0].zPercent = nZperc;
					objQueryModuleMsg.RSIProfileReq[0].NoOfBars = nNoOfBars;
					objQueryModuleMsg.RSIProfileReq[0].ConditionType = nConditionType;
					objQueryModuleMsg.RSIProfileReq[0].UniqueRequestNo = nUniqueRequestNumber;

					Byte[] msgRecordBuf;
					// The buffer is sized to the one-record length and filled by the converter
					// through ref.
					msgRecordBuf = new Byte[objQueryModuleMsg.InfoFeedMsgHeader.MsgLength];

					if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
									(objQueryModuleMsg, ref msgRecordBuf))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqRSI()", "ConvertHostMsgToNetworkMsg() Failed.",1);
						return -1;
					}

					Int32 nCmdLevel = 100;
					// Sending is skipped with no error while the connection is not open; the index
					// is still recorded after.
					if ((1 == 
						m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
						(-1 == SendMessageToCommCliInterface (nCmdLevel, msgRecordBuf, msgRecordBuf.Length)))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqRSI()", 
							"SendMessageToCommCliInterface() Failed.",1);
						return -1;
					}
					// The key is stored with the current counter value after the send step. A
					// failure here returns -1, even though the message may already have been sent.
					if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strQueryKey,
						m_nQMIndexCode))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqRSI()",
							" CheckAndAddQueryIndexHash() Failed.",1);
						return -1;
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions, including key-parsing errors, are logged and turned into -1.
				CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
					"ProcessQMCntrlBCastReqRSI()",
					e.Message, 1);
				return -1;
			}	
		
			return 0;
		}

		/// <summary>
		/// Updates the key's instance count and, when the reported remaining count is nonzero,
		/// sends an RSI delete message (code 10175). The fields and unique number are rebuilt from
		/// the same key; there is no privilege check and no counter change.
		/// </summary>
		private Int16 ProcessQMDeleteBCastReqRSI (string f_strKey)
		{
			try
			{
				Int16 nSegmentId = 0;
				Int16 nInstrumentType = 0;
				Int16 nMovAvgType1 = 0;
				Int16 nMovAvgType2 = 0;
				Int16 nDuration = 0;
				Int16 nPeriod = 0;
				Int16 nRSIPeriod = 0;
				Int16 nHighValue = 0;
				Int16 nLowValue = 0;
				Int16 nFieldType = 0;
				Int16 nOverBoughtSold = 0;
				Int16 nZperc = 0;
				Int16 nConditionType = 0;
				Int16 nQueryIndicator = 0;
				Int16 nUniqueRequestNumber = 0;
				Int16 nNoOfBars = 1;
				Int16 nContractType = 0;

				string strQueryKey = f_strKey;

				Int16 nRemainingInstances = 0;
				
				// A -1 result from CheckAndDeleteCondInstances ends the method before the key is
				// parsed.
				if ( (-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances
					(strQueryKey,	ref nRemainingInstances )) )
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMDeleteBCastReqRSI()",
						" CheckAndDeleteCondInstances() Failed.", 1);
					return -1;
				}
				
				// A remaining count of 0 returns 0 without sending anything.
				if (0 == nRemainingInstances)
				{
					return 0;
				}

				// The stored unique number for the key is read before parsing, so the delete
				// matches the id used when the query was added.
				nUniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber 
					(strQueryKey);

				// Parsing uses the same 16-field layout as the RSI control method; index 13 is the
				// condition type and index 15 is the number of bars.
				string[] splitBuf = strQueryKey.Split('|');

				nSegmentId = Convert.ToInt16 (splitBuf[0]);
				nInstrumentType = Convert.ToInt16 (splitBuf[1]);
				nContractType = Convert.ToInt16 (splitBuf[2]);
				nMovAvgType1 = Convert.ToInt16 (splitBuf[3]);
				nMovAvgType2 = Convert.ToInt16 (splitBuf[4]);
				nDuration = Convert.ToInt16 (splitBuf[5]);
				nPeriod = Convert.ToInt16 (splitBuf[6]);
				nRSIPeriod = Convert.ToInt16 (splitBuf[7]);
				nHighValue = Convert.ToInt16 (splitBuf[9]);
				nLowValue = Convert.ToInt16 (splitBuf[10]);
				nConditionType = Convert.ToInt16(splitBuf[13]);
				nFieldType = Convert.ToInt16 (splitBuf[8]);	
				nOverBoughtSold = Convert.ToInt16 (splitBuf[11]);
				nZperc = Convert.ToInt16 (splitBuf[12]);
				nQueryIndicator = Convert.ToInt16 (splitBuf[14]);
				nNoOfBars = Convert.ToInt16 (splitBuf[15]);

				tagInfoFeedRSICntrlBCastReqMsg objQueryModuleMsg
					= new tagInfoFeedRSICntrlBCastReqMsg();
				objQueryModuleMsg.RSIProfileReq
					= new tagInfoFeedRSIProfileReq [50];
				
				objQueryModuleMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
				objQueryModuleMsg.InfoFeedMsgHeader.SegmentId			= nSegmentId;
				objQueryModuleMsg.InfoFeedMsgHeader.InstrumentType	= nInstrumentType;
				objQueryModuleMsg.InfoFeedMsgHeader.MsgCode					=
					10175;
				objQueryModuleMsg.NoOfRecords = 1;
				// This is the same one-record length rule, using the RSI record size.
				objQueryModuleMsg.InfoFeedMsgHeader.MsgLength	=
					Marshal.SizeOf(objQueryModuleMsg) - (50 * Marshal.SizeOf(typeof(tagInfoFeedRSIProfileReq))) +
					(objQueryModuleMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedRSIProfileReq)));
				objQueryModuleMsg.UserId = System.Text.Encoding.ASCII.GetBytes (m_strUserId);
				objQueryModuleMsg.RSIProfileReq[0].QueryIndicator  = nQueryIndicator;
				objQueryModuleMsg.RSIProfileReq[0].RequestedSegmentId  = nSegmentId;
				objQueryModuleMsg.RSIProfileReq[0].RequestedInstrumentType	 = nInstrumentType;
				objQueryModuleMsg.RSIProfileReq[0].ContractType = nContractType;
				objQueryModuleMsg.RSIProfileReq[0].MovingAvgType1    = nMovAvgType1;
				objQueryModuleMsg.RSIProfileReq[0].MovingAvgType2    = nMovAvgType2;
				objQueryModuleMsg.RSIProfileReq[0].DataDurationPeriod = nDuration;
				objQueryModuleMsg.RSIProfileReq[0].Period = nPeriod;
				objQueryModuleMsg.RSIProfileReq[0].RSIPeriod = nRSIPeriod;
				objQueryModuleMsg.RSIProfileReq[0].HighValue = nHighValue;
				objQueryModuleMsg.RSIProfileReq[0].LowValue = nLowValue;
				objQueryModuleMsg.RSIProfileReq[0].FieldType = nFieldType;	
				objQueryModuleMsg.RSIProfileReq[0].OverBoughtSold = nOverBoughtSold;
				objQueryModuleMsg.RSIProfileReq[0].zPercent = nZperc;
				objQueryModuleMsg.RSIProfileReq[0].NoOfBars = nNoOfBars;
				objQueryModuleMsg.RSIProfileReq[0].ConditionType = nConditionType;
				objQueryModuleMsg.RSIProfileReq[0].UniqueRequestNo = nUniqueRequestNumber;

				Byte[] msgRecordBuf;
				msgRecordBuf = new Byte[objQueryModuleMsg.InfoFeedMsgHeader.MsgLength];

				if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
					(objQueryModuleMsg, ref msgRecordBuf))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMDeleteBCastReqRSI()", "ConvertHostMsgToNetworkMsg() Failed.",1);
					return -1;
				}

				Int32 nCmdLevel = 100;
				// A closed connection skips the send and the method still returns 0.
				if ((1 == 
					m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
					(-1 == SendMessageToCommCliInterface (nCmdLevel, msgRecordBuf, msgRecordBuf.Length)))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMDeleteBCastReqRSI()", 
						"SendMessageToCommCliInterface() Failed.",1);
					return -1;
				}
			}
			catch (Exception e)
			{
				// Any exception from parsing or conversion is logged under this method's name, and
				// -1 is returned.
				CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
					"ProcessQMDeleteBCastReqRSI()",
					e.Message, 1);
				return -1;
			}	
		
			return 0;
		}

		/// <summary>
		/// Registers the key and sends a CMO control message (code 10314) when no instance exists.
		/// It follows the same privilege, instance, unique-number, send and index steps as the RSI
		/// control method.
		/// </summary>
		private Int16 ProcessQMCntrlBCastReqCMO (string f_strKey)
		{
			try
			{
				if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
					(19, 14) == 0)
				{
					return 0;
				}

				Int16 nSegmentId = 0;
				Int16 nInstrumentType = 0;
				Int16 nMovAvgType1 = 0;
				Int16 nMovAvgType2 = 0;
				Int16 nDuration = 0;
				Int16 nPeriod = 0;
				Int16 nCMOPeriod = 0;
				Int16 nHighValue = 0;
				Int16 nLowValue = 0;
				Int16 nFieldType = 0;
				Int16 nOverBoughtSold = 0;
				Int16 nZperc = 0;
				Int16 nConditionType = 0;
				Int16 nQueryIndicator = 0;
				Int16 nUniqueRequestNumber = 0;
				Int16 nNoOfBars = 1;
				Int16 nContractType = 0;

				string strQueryKey = f_strKey;

				Int16 nInstanceExisting = 0;
				// The instance check is skipped during reconnect, so replayed CMO keys are always
				// rebuilt and sent.
				if ((false == m_bIsQueryReconnectingReq) && 
					(-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances
					(strQueryKey, ref nInstanceExisting) ))
				{
					CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
						"ProcessQMCntrlBCastReqCMO()", " CheckAndAddCondInstances() Failed.", 1);
					return -1;
				}
					
				if (0 == nInstanceExisting)
				{
					// The CMO key uses the RSI field layout, with the CMO period at index 7 in
					// place of the RSI period. At least 16 fields are required, and a shorter key
					// throws and returns -1.
					string[] splitBuf = strQueryKey.Split('|');

					nSegmentId = Convert.ToInt16 (splitBuf[0]);
					nInstrumentType = Convert.ToInt16 (splitBuf[1]);
					nContractType = Convert.ToInt16 (splitBuf[2]);
					nMovAvgType1 = Convert.ToInt16 (splitBuf[3]);
					nMovAvgType2 = Convert.ToInt16 (splitBuf[4]);
					nDuration = Convert.ToInt16 (splitBuf[5]);
					nPeriod = Convert.ToInt16 (splitBuf[6]);
					nCMOPeriod = Convert.ToInt16 (splitBuf[7]);
					nConditionType = Convert.ToInt16(splitBuf[13]);
					nHighValue = Convert.ToInt16 (splitBuf[9]);
					nLowValue = Convert.ToInt16 (splitBuf[10]);
					nFieldType = Convert.ToInt16 (splitBuf[8]);
					nOverBoughtSold = Convert.ToInt16 (splitBuf[11]);
					nZperc = Convert.ToInt16 (splitBuf[12]);
					nQueryIndicator = Convert.ToInt16 (splitBuf[14]);
					nNoOfBars = Convert.ToInt16 (splitBuf[15]);
					// A new key advances the shared m_nQMIndexCode counter, so the SAR, RSI and
					// CMO requests all draw numbers from one sequence.
					if (0 == m_objStrategyBCastMonitor.IsQueryIndexExist(strQueryKey))
					{
						m_nQMIndexCode ++;
						nUniqueRequestNumber = m_nQMIndexCode;
					}
					else
					{
						nUniqueRequestNumber = m_objStrategyBCastMonitor.GetUniqueRequestNumber (strQueryKey);
					}
	
					tagInfoFeedCMOCntrlBCastReqMsg objQueryModuleMsg
										= new tagInfoFeedCMOCntrlBCastReqMsg();
					objQueryModuleMsg.CMOProfileReq
										= new tagInfoFeedCMOProfileReq [50];
					
					objQueryModuleMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					objQueryModuleMsg.InfoFeedMsgHeader.SegmentId			= nSegmentId;
					objQueryModuleMsg.InfoFeedMsgHeader.InstrumentType	= nInstrumentType;
					objQueryModuleMsg.InfoFeedMsgHeader.MsgCode					=
						10314;
					objQueryModuleMsg.NoOfRecords = 1;
					// The length is the whole CMO struct minus 50 CMO records plus one record,
					// matching NoOfRecords = 1.
					objQueryModuleMsg.InfoFeedMsgHeader.MsgLength	=
						Marshal.SizeOf(objQueryModuleMsg) - (50 * Marshal.SizeOf(typeof(tagInfoFeedCMOProfileReq))) +
						(objQueryModuleMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedCMOProfileReq)));
					objQueryModuleMsg.UserId = System.Text.Encoding.ASCII.GetBytes (m_strUserId);
					objQueryModuleMsg.CMOProfileReq[0].QueryIndicator  = nQueryIndicator;
					objQueryModuleMsg.CMOProfileReq[0].RequestedSegmentId  = nSegmentId;
					objQueryModuleMsg.CMOProfileReq[0].RequestedInstrumentType	 = nInstrumentType;
					objQueryModuleMsg.CMOProfileReq[0].ContractType = nContractType;
					objQueryModuleMsg.CMOProfileReq[0].MovingAvgType1    = nMovAvgType1;
					objQueryModuleMsg.CMOProfileReq[0].MovingAvgType2    = nMovAvgType2;
					objQueryModuleMsg.CMOProfileReq[0].DataDurationPeriod = nDuration;
					objQueryModuleMsg.CMOProfileReq[0].Period = nPeriod;
					objQueryModuleMsg.CMOProfileReq[0].CMOPeriod = nCMOPeriod;
					objQueryModuleMsg.CMOProfileReq[0].HighValue = nHighValue;
					objQueryModuleMsg.CMOProfileReq[0].LowValue = nLowValue;
					objQueryModuleMsg.CMOProfileReq[0].FieldType = nFieldType;	
					objQueryModuleMsg.CMOProfileReq[0].OverBoughtSold = nOverBoughtSold;
					objQueryModuleMsg.CMOProfileReq[0].zPercent = nZperc;
					objQueryModuleMsg.CMOProfileReq[0].NoOfBars = nNoOfBars;
					objQueryModuleMsg.CMOProfileReq[0].ConditionType = nConditionType;
					objQueryModuleMsg.CMOProfileReq[0].UniqueRequestNo = nUniqueRequestNumber;

					Byte[] msgRecordBuf;
					// The buffer length equals the computed MsgLength and is handed to the
					// converter by ref.
					msgRecordBuf = new Byte[objQueryModuleMsg.InfoFeedMsgHeader.MsgLength];

					if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg
									(objQueryModuleMsg, ref msgRecordBuf))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqCMO()", "ConvertHostMsgToNetworkMsg() Failed.",1);
						return -1;
					}

					Int32 nCmdLevel = 100;
					// The send happens only when the connection status is 1; otherwise it is
					// skipped silently.
					if ((1 == 
						m_objCommCliInterfaceInfo.GetConnectionOpenStatus()) &&
						(-1 == SendMessageToCommCliInterface (nCmdLevel, msgRecordBuf, msgRecordBuf.Length)))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqCMO()", 
							"SendMessageToCommCliInterface() Failed.",1);
						return -1;
					}
					// The key is stored with the counter's current value once the send step has
					// passed.
					if (-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash
												  (strQueryKey, m_nQMIndexCode))
					{
						CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
							"ProcessQMCntrlBCastReqCMO()",
							" CheckAndAddQueryIndexHash() Failed.",1);
						return -1;
					}
				}
			}
			catch (Exception e)
			{
				// Any exception is logged with this method's name and turned into -1.
				CErrorLog.WriteLog (TERMINAL_FILE_NAME_BROADCAST_APP,
					"ProcessQMCntrlBCastReqCMO()",
					e.Message, 1);
				return -1;
			}	
		
			return 0;
		}
}
}
