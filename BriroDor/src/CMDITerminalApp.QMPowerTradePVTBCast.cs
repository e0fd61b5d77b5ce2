/*
 * Turns a pipe-separated query key into a binary request with a single record and sends it to the
 * comm client interface, either to start a broadcast study or to stop one. The start methods first
 * check a user privilege. They then ask m_objStrategyBCastMonitor for an index, choose a request
 * number from the shared m_nQMIndexCode counter or from the monitor, send the message and store
 * the key's index. The stop methods let the monitor update its record first and send only when it
 * reports a nonzero index, reusing the request number it holds. Every method returns 0 when it
 * sent or had nothing to send, and -1 after logging a failure or exception.
 */
using System;
using System.Text;
using System.Timers;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_QueryModule;

namespace BriroDor
{
	public partial class CMDITerminalApp: System.Windows.Forms.Form
	{
		/// <summary>
		/// Stops a swing broadcast for the key. The monitor is updated before anything else, and a
		/// delete message with code 10253 goes out only when it reports a nonzero index. Because
		/// the monitor changes first, a later parse, conversion or send failure leaves its state
		/// already changed while the server was never told.
		/// </summary>
		private short ProcessQMDeleteBCastReqSwing(String f_strKey)
		{
			try
			{
				short Segment_ID=0;
				short InstrumentType=0;
				short StudyType=0;
				short DataDuratingPeriod=0;
				short FieldType=0;
				short ContractType=0;
				double zPercent=0.0;
				double SwingPercent=0.0;
				short ConditionType=0;
				short QueryIndicator=0;
				short NoOfBars = 1; 
				short uniqueRequestNo = 0; 
				short nIndex = 0;
				String strKey = f_strKey;

				// The monitor writes its result into nIndex by ref. A value still 0 afterwards
				// ends the call with 0 and no message.
				nIndex = 0;
				//check to see whether QM index has to be removed
				if(-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey,ref nIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSwing()", " CheckAndDeleteCondInstances() Failed.", 1);
					return -1;
				}
				if(nIndex == 0)
				{
					return 0;
				}

				// Read before the key is parsed, so the delete carries the request number the
				// monitor already holds for this key rather than a new counter value.
				uniqueRequestNo=	m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

				// Swing keys hold eleven fields: segment, instrument type, contract type, study
				// type, duration period, field type, swing percent, z percent, condition type,
				// query indicator and bars. For example "1|2|0|5|15|3|2.5|0.5|1|7|10" gives
				// SwingPercent 2.5, zPercent 0.5 and NoOfBars 10. Fewer fields throw
				// IndexOutOfRangeException, and extra fields are ignored.
				String [] str =  strKey.Split('|');
				Segment_ID = Convert.ToInt16(str[0]);
				InstrumentType=Convert.ToInt16(str[1]);
				ContractType=Convert.ToInt16(str[2]);
				StudyType =Convert.ToInt16(str[3]);
				DataDuratingPeriod=Convert.ToInt16(str[4]);
				FieldType =Convert.ToInt16(str[5]);
				SwingPercent=Convert.ToDouble(str[6]);
				zPercent =Convert.ToDouble(str[7]);
				ConditionType =Convert.ToInt16(str[8]);
				QueryIndicator = Convert.ToInt16(str[9]);
				NoOfBars =Convert.ToInt16(str[10]);
				
				tagInfoFeedSwingCntrlBCastReqMsg objInfoFeedSwingControlReqMsg = new tagInfoFeedSwingCntrlBCastReqMsg();
				tagInfoFeedSwingProfileReq objInfoFeedSwingProfileReq = new tagInfoFeedSwingProfileReq();
				// The message holds a 50-slot record array, but only slot 0 is used. NoOfRecords
				// tells the length formula how many slots count.
				objInfoFeedSwingControlReqMsg.SwingProfileReq = new tagInfoFeedSwingProfileReq[50];

				objInfoFeedSwingControlReqMsg.InfoFeedMsgHeader.SegmentId = Segment_ID;
				objInfoFeedSwingControlReqMsg.InfoFeedMsgHeader.InstrumentType = InstrumentType;
				objInfoFeedSwingControlReqMsg.InfoFeedMsgHeader.MsgCode = 10253;
				objInfoFeedSwingControlReqMsg.NoOfRecords = 1;
				// The length trims the unused slots: the full marshalled size, minus 50 records,
				// plus NoOfRecords records. For instance, a 1,640-byte message with 32-byte
				// records gives 1640 - 1600 + 32 = 72. The byte buffer below is sized from this
				// value.
				objInfoFeedSwingControlReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedSwingControlReqMsg) - (50 * Marshal.SizeOf(objInfoFeedSwingProfileReq)) + (objInfoFeedSwingControlReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedSwingProfileReq));
				// The ASCII encoder gives one byte per character of the user id and turns any
				// non-ASCII character into '?'.
				objInfoFeedSwingControlReqMsg.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
				
				objInfoFeedSwingProfileReq.QueryIndicator = QueryIndicator;
				objInfoFeedSwingProfileReq.RequestedSegmentId = Segment_ID;
				objInfoFeedSwingProfileReq.RequestedInstrumentType = InstrumentType;
				objInfoFeedSwingProfileReq.ContractType = ContractType;
				objInfoFeedSwingProfileReq.StudyType = StudyType;
				
				objInfoFeedSwingProfileReq.DataDurationPeriod = DataDuratingPeriod;
				objInfoFeedSwingProfileReq.FieldType = FieldType;
				objInfoFeedSwingProfileReq.SwingPercent =	SwingPercent;
				objInfoFeedSwingProfileReq.zPercent = zPercent;
				objInfoFeedSwingProfileReq.ConditionType = ConditionType;
				objInfoFeedSwingProfileReq.NoOfBars = NoOfBars;
				objInfoFeedSwingProfileReq.UniqueRequestNo = uniqueRequestNo;

				// Slot 0 is filled only after every profile field has been set.
				objInfoFeedSwingControlReqMsg.SwingProfileReq[0] = objInfoFeedSwingProfileReq;

				// The buffer is handed to the converter by ref. The send below uses the Length of
				// whatever array the converter leaves there.
				byte[] arrInfoFeedSwingControlReqMsg = new byte[objInfoFeedSwingControlReqMsg.InfoFeedMsgHeader.MsgLength];
				if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedSwingControlReqMsg, ref arrInfoFeedSwingControlReqMsg))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSwing()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1;
				}

				// When the open status is anything but 1, the send is skipped and the method still
				// falls through to return 0, so a closed connection is not reported as -1.
				int nAppId  = 100;
				if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				{
					if(-1 == SendMessageToCommCliInterface(nAppId, arrInfoFeedSwingControlReqMsg, arrInfoFeedSwingControlReqMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSwing()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1;
					}
				}
			}
			catch (Exception e)
			{
				// Any exception, including a bad key format, is logged with its message and
				// returned as -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqSwing()", e.Message , 1);
				return -1;
			}
			
			return 0;
		}

		//PowerBlaster
		private short ProcessQMCntrlBCastReqPowerTrade(String f_strKey)
		{
			try
			{

				// A 0 from the privilege check is a quiet skip. The caller gets 0, exactly as on
				// success, and no log entry is written.
				if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
				{
					return 0;
				}
				short Segment_ID=0;
				short InstrumentType=0;
				short StudyType=0;
				short DataDuratingPeriod=0;
				double TickSizeMultiples=0;
				short QueryIndicator=0;
				short ConditionType=0;
				short ContractType=0;
				short NumberOfBars = 1;
				short uniqueRequestNo = 0;
				short nIndex = 0;

				String strKey = f_strKey;

				nIndex = 0;
				// While m_bIsQueryReconnectingReq is true the monitor is not consulted. nIndex
				// then stays 0, so the request is always rebuilt and sent.
				if(m_bIsQueryReconnectingReq == false)
				{
					//check to see whether QM index has to be added
					if(-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey,ref nIndex))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerTrade()", " CheckAndAddCondInstances() Failed.", 1);
						return -1;
					}
				}

				// Only an index of 0 goes on to build and send. Any other value ends the call here
				// with 0.
				if(nIndex != 0)
				{
					return 0;
				}
				// Power-trade keys hold nine fields: segment, instrument type, contract type,
				// study type, duration period, tick size multiples, condition type, query
				// indicator and bars. For example "1|2|0|8|5|1.5|2|3|20" gives TickSizeMultiples
				// 1.5 and NumberOfBars 20.
				String [] str =  strKey.Split('|');
				Segment_ID = Convert.ToInt16(str[0]);
				InstrumentType=Convert.ToInt16(str[1]);
				ContractType=Convert.ToInt16(str[2]);
				StudyType =Convert.ToInt16(str[3]);
				DataDuratingPeriod=Convert.ToInt16(str[4]);
				TickSizeMultiples =Convert.ToDouble(str[5]);
				ConditionType =Convert.ToInt16(str[6]);
				QueryIndicator = Convert.ToInt16(str[7]);
				NumberOfBars =Convert.ToInt16(str[8]);
            
				// A key the monitor does not know takes the next value of m_nQMIndexCode. With the
				// counter at 41, the key gets 42 and the counter is left at 42. A known key reuses
				// its stored number instead. The counter is shared with the PVT and OPM start
				// paths.
				if(m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
				{
					uniqueRequestNo=	(++m_nQMIndexCode);
				}
				else
				{
					uniqueRequestNo=	m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
				}

				tagInfoFeedPowerTradeCntrlBCastReqMsg objInfoFeedPowerTradeControlReqMsg = new tagInfoFeedPowerTradeCntrlBCastReqMsg();
				tagInfoFeedPowerTradeProfileReq objInfoFeedPowerTradeProfileReq = new tagInfoFeedPowerTradeProfileReq();
				objInfoFeedPowerTradeControlReqMsg.PowerTradeProfileReq = new tagInfoFeedPowerTradeProfileReq[50];

				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.SegmentId = Segment_ID;
				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.InstrumentType = InstrumentType;
				// The start code 10356 pairs with 10357 in ProcessQMDeleteBCastReqPowerTrade.
				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.MsgCode = 10356;
				objInfoFeedPowerTradeControlReqMsg.NoOfRecords = 1;
				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPowerTradeControlReqMsg) - (50 * Marshal.SizeOf(new tagInfoFeedPowerBlasterProfileReq())) + (objInfoFeedPowerTradeControlReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedPowerBlasterProfileReq()));
				objInfoFeedPowerTradeControlReqMsg.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
				
				objInfoFeedPowerTradeProfileReq.QueryIndicator = QueryIndicator;
				objInfoFeedPowerTradeProfileReq.RequestedSegmentId = Segment_ID;
				objInfoFeedPowerTradeProfileReq.RequestedInstrumentType = InstrumentType;
				objInfoFeedPowerTradeProfileReq.ContractType = ContractType;
				objInfoFeedPowerTradeProfileReq.StudyType = StudyType;
				
				objInfoFeedPowerTradeProfileReq.DataDuarationPeriod = DataDuratingPeriod;
				// Field 5 of the key, parsed as tick size multiples, travels in the record's
				// ZPercent field.
				objInfoFeedPowerTradeProfileReq.ZPercent = TickSizeMultiples;
				objInfoFeedPowerTradeProfileReq.ConditionType = ConditionType;
			
				objInfoFeedPowerTradeProfileReq.NumberOfBars = NumberOfBars; 
				objInfoFeedPowerTradeProfileReq.UniqueRequestNo = uniqueRequestNo;
				
					objInfoFeedPowerTradeControlReqMsg.PowerTradeProfileReq[0] = objInfoFeedPowerTradeProfileReq;

				byte[] arrInfoFeedPowerTradeControlReqMsg = new byte[objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.MsgLength];
				if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPowerTradeControlReqMsg, ref arrInfoFeedPowerTradeControlReqMsg))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerTrade()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1;
				}

				int nAppId  = 100;
				// A closed connection skips the send, but execution still reaches the index save
				// below.
				if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				{
					if(-1 == SendMessageToCommCliInterface(nAppId, arrInfoFeedPowerTradeControlReqMsg, arrInfoFeedPowerTradeControlReqMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerTrade()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1;
					}
				}
				//Save the current requestNo
				if(-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey,m_nQMIndexCode))
				{
					// A failure to store the key's index returns -1 even if the request was
					// already sent to the server.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerTrade()", " CheckAndAddQueryIndexHash() Failed.", 1);
					return -1;
				}
			}
			catch (Exception e)
			{
				// Parse errors from the key land here as well, before any message or index save.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPowerTrade()", e.Message , 1);
				return -1;
			}
			
			return 0;
		}


		//PowerBlaster
		private short ProcessQMDeleteBCastReqPowerTrade(String f_strKey)
		{
			try
			{
				short Segment_ID=0;
				short InstrumentType=0;
				short StudyType=0;
				short DataDuratingPeriod=0;
				short ContractType=0;
				double TickSizeMultiples=0;
				short ConditionType=0;
				short NumberOfBars = 1;
				short QueryIndicator=0;
				short uniqueRequestNo = 0;
				short nIndex = 0;
				String strKey = f_strKey;

				// nIndex starts at 0 so that only a value written by the monitor lets the delete
				// proceed.
				nIndex = 0;
				//check to see whether QM index has to be removed
				if(-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey,ref nIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerTrade()", " CheckAndDeleteCondInstances() Failed.", 1);
					return -1;
				}
				// A 0 index means there is nothing to send, and the caller gets 0.
				if(nIndex == 0)
				{
					return 0;
				}

				// Fetched before parsing, so the stop message names the number under which the
				// monitor holds this key.
				uniqueRequestNo=	m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

				// Same nine-field layout as the power-trade start path, with tick size multiples
				// in field 5 and bars in field 8.
				String [] str =  strKey.Split('|');
				Segment_ID = Convert.ToInt16(str[0]);
				InstrumentType=Convert.ToInt16(str[1]);
				ContractType=Convert.ToInt16(str[2]);
				StudyType =Convert.ToInt16(str[3]);
				DataDuratingPeriod=Convert.ToInt16(str[4]);
				TickSizeMultiples =Convert.ToDouble(str[5]);
				ConditionType =Convert.ToInt16(str[6]);
				QueryIndicator = Convert.ToInt16(str[7]);
				NumberOfBars =Convert.ToInt16(str[8]);
            
				tagInfoFeedPowerTradeCntrlBCastReqMsg objInfoFeedPowerTradeControlReqMsg = new tagInfoFeedPowerTradeCntrlBCastReqMsg();
				tagInfoFeedPowerTradeProfileReq objInfoFeedPowerTradeProfileReq = new tagInfoFeedPowerTradeProfileReq();
				objInfoFeedPowerTradeControlReqMsg.PowerTradeProfileReq = new tagInfoFeedPowerTradeProfileReq[50];

				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.SegmentId = Segment_ID;
				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.InstrumentType = InstrumentType;
				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.MsgCode = 10357;
				objInfoFeedPowerTradeControlReqMsg.NoOfRecords = 1;
				// Both the subtracted and the added record sizes come from the power-trade record
				// type, so the buffer holds the header plus one record.
				objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPowerTradeControlReqMsg) - (50 * Marshal.SizeOf(objInfoFeedPowerTradeProfileReq)) + (objInfoFeedPowerTradeControlReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedPowerTradeProfileReq));
				objInfoFeedPowerTradeControlReqMsg.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
								
				objInfoFeedPowerTradeProfileReq.QueryIndicator = QueryIndicator;
				objInfoFeedPowerTradeProfileReq.RequestedSegmentId = Segment_ID;
				objInfoFeedPowerTradeProfileReq.RequestedInstrumentType = InstrumentType;
				objInfoFeedPowerTradeProfileReq.ContractType = ContractType;
				objInfoFeedPowerTradeProfileReq.StudyType = StudyType;
				
				objInfoFeedPowerTradeProfileReq.DataDuarationPeriod = DataDuratingPeriod;
				objInfoFeedPowerTradeProfileReq.ZPercent = TickSizeMultiples;
				objInfoFeedPowerTradeProfileReq.ConditionType = ConditionType;

				objInfoFeedPowerTradeProfileReq.NumberOfBars = NumberOfBars; 
				objInfoFeedPowerTradeProfileReq.UniqueRequestNo = uniqueRequestNo;
				
				objInfoFeedPowerTradeControlReqMsg.PowerTradeProfileReq[0] = objInfoFeedPowerTradeProfileReq;

				byte[] arrInfoFeedPowerTradeControlReqMsg = new byte[objInfoFeedPowerTradeControlReqMsg.InfoFeedMsgHeader.MsgLength];
				// A conversion failure is logged and returns -1 after the monitor has already been
				// updated.
				if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPowerTradeControlReqMsg, ref arrInfoFeedPowerTradeControlReqMsg))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerTrade()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1;
				}

				int nAppId  = 100;
				// As in the other methods, a closed connection skips the send and the method still
				// returns 0.
				if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				{
					if(-1 == SendMessageToCommCliInterface(nAppId, arrInfoFeedPowerTradeControlReqMsg, arrInfoFeedPowerTradeControlReqMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerTrade()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1;
					}
				}
			}
			catch (Exception e)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPowerTrade()", e.Message , 1);
				return -1;
			}
			
			return 0;
		}


		//PowerBlaster
		private short ProcessQMCntrlBCastReqPVT(String f_strKey)
		{
			try
			{

				// Uses the same privilege arguments as the power-trade and OPM start paths, so one
				// setting gates all three.
				if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
				{
					return 0;
				}
				short Segment_ID=0;
				short InstrumentType=0;
				short StudyType=0;
				short DataDurationPeriod=0;
				short ContractType=0;
				double zPercent=0;
				short ConditionType=0;
				short QueryIndicator=0;
				short uniqueRequestNo = 0;
				short NoOfBars = 1; 
				short nIndex = 0;

				String strKey = f_strKey;

				nIndex = 0;
				// A reconnect replay bypasses the monitor and leaves nIndex at 0, which forces a
				// resend.
				if(m_bIsQueryReconnectingReq == false)
				{
					//check to see whether QM index has to be added
					if(-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey,ref nIndex))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPVT()", " CheckAndAddCondInstances() Failed.", 1);
						return -1;
					}
				}

				// A nonzero index stops the call before the key is parsed, so a malformed key goes
				// unnoticed in that case.
				if(nIndex != 0)
				{
					return 0;
				}

				// PVT keys hold nine fields, with z percent in field 5 and bars in field 8. For
				// example "1|2|0|6|15|0.75|1|4|30" gives zPercent 0.75 and NoOfBars 30.
				String [] str =  strKey.Split('|');
				Segment_ID = Convert.ToInt16(str[0]);
				InstrumentType=Convert.ToInt16(str[1]);
				ContractType=Convert.ToInt16(str[2]);
				StudyType =Convert.ToInt16(str[3]);
				DataDurationPeriod=Convert.ToInt16(str[4]);
				zPercent =Convert.ToDouble(str[5]);
				ConditionType =Convert.ToInt16(str[6]);
				QueryIndicator = Convert.ToInt16(str[7]);
				NoOfBars =Convert.ToInt16(str[8]);
            
				// A new key advances the shared m_nQMIndexCode counter, while a known key reuses
				// the number the monitor returns.
				if(m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
				{
					uniqueRequestNo=	(++m_nQMIndexCode);
				}
				else
				{
					uniqueRequestNo=	m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
				}

				tagInfoFeedPVTCntrlBCastReqMsg objInfoFeedPVTControlReqMsg = new tagInfoFeedPVTCntrlBCastReqMsg();
				tagInfoFeedPVTProfileReq objInfoFeedPVTProfileReq = new tagInfoFeedPVTProfileReq();
				objInfoFeedPVTControlReqMsg.PVTProfileReq = new tagInfoFeedPVTProfileReq[50];

				
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.SegmentId = Segment_ID;
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.InstrumentType = InstrumentType;
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.MsgCode = 10260;
				objInfoFeedPVTControlReqMsg.NoOfRecords = 1;
				// The trimmed length counts one PVT record on top of the header, as the swing and
				// power-trade formulas do for their own records.
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPVTControlReqMsg) - (50 * Marshal.SizeOf(objInfoFeedPVTProfileReq)) + (objInfoFeedPVTControlReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedPVTProfileReq));
				objInfoFeedPVTControlReqMsg.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
				
				objInfoFeedPVTProfileReq.QueryIndicator = QueryIndicator;
				objInfoFeedPVTProfileReq.RequestedSegmentId = Segment_ID;
				objInfoFeedPVTProfileReq.RequestedInstrumentType = InstrumentType;
				objInfoFeedPVTProfileReq.ContractType = ContractType;
				objInfoFeedPVTProfileReq.StudyType = StudyType;
				
				objInfoFeedPVTProfileReq.DataDurationPeriod = DataDurationPeriod;
				objInfoFeedPVTProfileReq.zPercent = zPercent;
				objInfoFeedPVTProfileReq.ConditionType = ConditionType;
			
				objInfoFeedPVTProfileReq.UniqueRequestNo = uniqueRequestNo;
				objInfoFeedPVTProfileReq.NoOfBars = NoOfBars; 
				
				objInfoFeedPVTControlReqMsg.PVTProfileReq[0] = objInfoFeedPVTProfileReq;

				byte[] arrInfoFeedPVTControlReqMsg = new byte[objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.MsgLength];
				// The converter fills the MsgLength-sized buffer. On -1 the method logs and
				// returns before any send or index save.
				if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPVTControlReqMsg, ref arrInfoFeedPVTControlReqMsg))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPVT()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1;
				}

				int nAppId  = 100;
				if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				{
					// The byte count passed to the send is the buffer's actual Length.
					if(-1 == SendMessageToCommCliInterface(nAppId, arrInfoFeedPVTControlReqMsg, arrInfoFeedPVTControlReqMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPVT()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1;
					}
				}
				//Save the current requestNo
				if(-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey,m_nQMIndexCode))
				{
					// This step runs even when the connection was closed, so the key's index can
					// be stored without any message having left.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPVT()", " CheckAndAddQueryIndexHash() Failed.", 1);
					return -1;
				}
			}
			catch (Exception e)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqPVT()", e.Message , 1);
				return -1;
			}
			
			return 0;
		}

		//PowerBlaster
		private short ProcessQMDeleteBCastReqPVT(String f_strKey)
		{
			try
			{
				short Segment_ID=0;
				short InstrumentType=0;
				short StudyType=0;
				short DataDurationPeriod=0;
				short ContractType=0;
				double zPercent=0;
				short ConditionType=0;
				short QueryIndicator=0;
				short uniqueRequestNo = 0;
				short NoOfBars = 1; 
				short nIndex = 0;

				String strKey = f_strKey;

				nIndex = 0;
				//check to see whether QM index has to be removed
				if(-1 == m_objStrategyBCastMonitor.CheckAndDeleteCondInstances(strKey,ref nIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPVT()", " CheckAndDeleteCondInstances() Failed.", 1);
					return -1;
				}
				// Only a nonzero index from CheckAndDeleteCondInstances leads to a message.
				if(nIndex == 0)
				{
					return 0;
				}

				// Taken from the monitor, not the counter, so a stop never advances
				// m_nQMIndexCode.
				uniqueRequestNo=	m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);

				// The nine-field layout matches ProcessQMCntrlBCastReqPVT, so a key stored by the
				// start path parses the same way here.
				String [] str =  strKey.Split('|');
				Segment_ID = Convert.ToInt16(str[0]);
				InstrumentType=Convert.ToInt16(str[1]);
				ContractType=Convert.ToInt16(str[2]);
				StudyType =Convert.ToInt16(str[3]);
				DataDurationPeriod=Convert.ToInt16(str[4]);
				zPercent =Convert.ToDouble(str[5]);
				ConditionType =Convert.ToInt16(str[6]);
				QueryIndicator = Convert.ToInt16(str[7]);
				NoOfBars =Convert.ToInt16(str[8]);
            
				tagInfoFeedPVTCntrlBCastReqMsg objInfoFeedPVTControlReqMsg = new tagInfoFeedPVTCntrlBCastReqMsg();
				tagInfoFeedPVTProfileReq objInfoFeedPVTProfileReq = new tagInfoFeedPVTProfileReq();
				objInfoFeedPVTControlReqMsg.PVTProfileReq = new tagInfoFeedPVTProfileReq[50];

				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.SegmentId = Segment_ID;
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.InstrumentType = InstrumentType;
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.MsgCode = 10261;
				objInfoFeedPVTControlReqMsg.NoOfRecords = 1;
				objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedPVTControlReqMsg) - (50 * Marshal.SizeOf(objInfoFeedPVTProfileReq)) + (objInfoFeedPVTControlReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedPVTProfileReq));
				objInfoFeedPVTControlReqMsg.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
				
				objInfoFeedPVTProfileReq.QueryIndicator = QueryIndicator;
				objInfoFeedPVTProfileReq.RequestedSegmentId = Segment_ID;
				objInfoFeedPVTProfileReq.RequestedInstrumentType = InstrumentType;
				objInfoFeedPVTProfileReq.ContractType = ContractType;
				objInfoFeedPVTProfileReq.StudyType = StudyType;
				
				objInfoFeedPVTProfileReq.DataDurationPeriod = DataDurationPeriod;
				objInfoFeedPVTProfileReq.zPercent = zPercent;
				objInfoFeedPVTProfileReq.ConditionType = ConditionType;

				objInfoFeedPVTProfileReq.UniqueRequestNo = uniqueRequestNo;

				objInfoFeedPVTProfileReq.NoOfBars = NoOfBars; 
				
				objInfoFeedPVTControlReqMsg.PVTProfileReq[0] = objInfoFeedPVTProfileReq;

				byte[] arrInfoFeedPVTControlReqMsg = new byte[objInfoFeedPVTControlReqMsg.InfoFeedMsgHeader.MsgLength];
				if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedPVTControlReqMsg, ref arrInfoFeedPVTControlReqMsg))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPVT()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1;
				}

				int nAppId  = 100;
				// A status other than 1 skips the send with no log entry and a return of 0.
				if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				{
					if(-1 == SendMessageToCommCliInterface(nAppId, arrInfoFeedPVTControlReqMsg, arrInfoFeedPVTControlReqMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPVT()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1;
					}
				}
			}
			catch (Exception e)
			{
				// Exceptions from parsing, conversion or sending all end here as -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMDeleteBCastReqPVT()", e.Message , 1);
				return -1;
			}
			
			return 0;
		}
	

		/// <summary>
		/// Starts an OPM broadcast with code 10256. Its key carries no percent or bar count, so the
		/// record holds only identifiers, duration, condition, query indicator and request number.
		/// </summary>
		private short ProcessQMCntrlBCastReqOPM(String f_strKey)
		{
			try
			{

				// Failing the privilege check returns 0 before the monitor or the counter is
				// touched.
				if(0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(19, 14))
				{
					return 0;
				}
				short Segment_ID=0;
				short InstrumentType=0;
				short StudyType=0;
				short DataDuratingPeriod=0;
				short ContractType=0;
				short ConditionType=0;
				short QueryIndicator=0;
				short uniqueRequestNo = 0;
				short nIndex = 0;

				String strKey = f_strKey;

				nIndex = 0;
				// In reconnect mode the monitor call is skipped and the request is always resent.
				if(m_bIsQueryReconnectingReq == false)
				{
					//check to see whether QM index has to be added
					if(-1 == m_objStrategyBCastMonitor.CheckAndAddCondInstances(strKey,ref nIndex))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOPM()", " CheckAndAddCondInstances() Failed.", 1);
						return -1;
					}
				}

				if(nIndex != 0)
				{
					return 0;
				}
				// OPM keys hold seven fields: segment, instrument type, contract type, study type,
				// duration period, condition type and query indicator. For example
				// "1|2|0|4|15|2|6" gives ConditionType 2 and QueryIndicator 6. Any fields past the
				// seventh are ignored.
				String [] str =  strKey.Split('|');
				Segment_ID = Convert.ToInt16(str[0]);
				InstrumentType=Convert.ToInt16(str[1]);
				ContractType=Convert.ToInt16(str[2]);
				StudyType =Convert.ToInt16(str[3]);
				DataDuratingPeriod=Convert.ToInt16(str[4]);
				ConditionType =Convert.ToInt16(str[5]);
				QueryIndicator = Convert.ToInt16(str[6]);
            
				// The number comes from the shared counter for a key the monitor does not know,
				// otherwise from the monitor.
				if(m_objStrategyBCastMonitor.IsQueryIndexExist(strKey) == 0)
				{
					uniqueRequestNo=	(++m_nQMIndexCode);
				}
				else
				{
					uniqueRequestNo=	m_objStrategyBCastMonitor.GetUniqueRequestNumber(strKey);
				}

				tagInfoFeedOPMCntrlBCastReqMsg objInfoFeedOPMControlReqMsg = new tagInfoFeedOPMCntrlBCastReqMsg();
				tagInfoFeedOPMProfileReq objInfoFeedOPMProfileReq = new tagInfoFeedOPMProfileReq();
				objInfoFeedOPMControlReqMsg.OPMProfileReq = new tagInfoFeedOPMProfileReq[50];

				objInfoFeedOPMControlReqMsg.InfoFeedMsgHeader.SegmentId = Segment_ID;
				objInfoFeedOPMControlReqMsg.InfoFeedMsgHeader.InstrumentType = InstrumentType;
				objInfoFeedOPMControlReqMsg.InfoFeedMsgHeader.MsgCode = 10256;
				objInfoFeedOPMControlReqMsg.NoOfRecords = 1;
				// The length counts the header plus one OPM record, trimming the 49 unused slots.
				objInfoFeedOPMControlReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(objInfoFeedOPMControlReqMsg) - (50 * Marshal.SizeOf(objInfoFeedOPMProfileReq)) + (objInfoFeedOPMControlReqMsg.NoOfRecords * Marshal.SizeOf(objInfoFeedOPMProfileReq));
				objInfoFeedOPMControlReqMsg.UserId = ASCIIEncoding.ASCII.GetBytes(m_strUserId);
				
				objInfoFeedOPMProfileReq.QueryIndicator = QueryIndicator;
				objInfoFeedOPMProfileReq.RequestedSegmentId = Segment_ID;
				objInfoFeedOPMProfileReq.RequestedInstrumentType = InstrumentType;
				objInfoFeedOPMProfileReq.ContractType = ContractType;
				objInfoFeedOPMProfileReq.StudyType = StudyType;
				
				objInfoFeedOPMProfileReq.DataDurationPeriod = DataDuratingPeriod;
				objInfoFeedOPMProfileReq.ConditionType = ConditionType;
				objInfoFeedOPMProfileReq.UniqueRequestNo = uniqueRequestNo;
				
				
				objInfoFeedOPMControlReqMsg.OPMProfileReq[0] = objInfoFeedOPMProfileReq;

				byte[] arrInfoFeedOPMControlReqMsg = new byte[objInfoFeedOPMControlReqMsg.InfoFeedMsgHeader.MsgLength];
				if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedOPMControlReqMsg, ref arrInfoFeedOPMControlReqMsg))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOPM()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
					return -1;
				}

				int nAppId  = 100;
				// When the connection is not open the send is skipped, and the index is still
				// saved below.
				if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				{
					if(-1 == SendMessageToCommCliInterface(nAppId, arrInfoFeedOPMControlReqMsg, arrInfoFeedOPMControlReqMsg.Length))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOPM()", "SendMessageToCommCliInterface() Failed.", 1);
						return -1;
					}
				}
				//Save the current requestNo
				if(-1 == m_objStrategyBCastMonitor.CheckAndAddQueryIndexHash(strKey,m_nQMIndexCode))
				{
					// Reported as -1 after the send step, whatever the connection state was.
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOPM()", " CheckAndAddQueryIndexHash() Failed.", 1);
					return -1;
				}
			}
			catch (Exception e)
			{
				// A key with fewer than seven fields or non-numeric text ends here as -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessQMCntrlBCastReqOPM()", e.Message , 1);
				return -1;
			}

			return 0;
		}
	}
}
