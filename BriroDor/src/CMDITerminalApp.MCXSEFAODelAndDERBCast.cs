/*
 * Three methods remove MCX-SE futures and options-on-futures subscriptions from the info feed, and
 * add options-on-futures subscriptions to it, by sending batched control-broadcast messages. The
 * two delete methods parse '|' separated scrip keys; the add method takes ready-made
 * profile-request structs. Each method checks the user's privilege for its segment and instrument
 * type before doing anything. Each packs up to 20 records into one message, serialises it and
 * sends it over the comm client interface. It throttles with the shared processed, sent and total
 * item counters. The add and delete methods for options-on-futures call each other, and the shared
 * monitor flag m_bIsMDAddSent switches the delete method onto a path that leaves the monitor's
 * instance counts untouched.
 */
using System;
using System.Collections;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Threading;
using Microsoft.Win32;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;

using TickerPlant_TPContributors;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;

using TickerPlant_LME;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_ICEX;


using Tickerplant_SpreadSymbol;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_ECOIND;
using TickerPlant_MutualFund;
using TickerPlant_MoneyMarket;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_FIMMDA;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_NMCE;
using TickerPlant_SMX;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_TPContentsNews;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_LIFFE;
using TickerPlant_MCX_SE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TorveZo;
using TickerPlant_NSEL;
using TordaVia;
using VelviNor;
using NorviNor;
using DalvaRix;
using SelveLor;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region //MCXSE

		/// <summary>
		/// Sends futures delete requests for a list of '|' separated scrip keys. Returns -1 on a
		/// null list, a monitor failure, a conversion failure or a send failure, and 0 otherwise,
		/// including when the user lacks the privilege. When the monitor reports that a type-3 key
		/// still has fixed or non-fixed instances, it re-sends that key's profile request after
		/// deleting it.
		/// </summary>
		private short ProcessMCXSEFADelBCastRequest(ArrayList f_objMCXSEArrayList, short f_nControlBCastType)
		{
			
			// A null list is logged and treated as a failure; an empty list skips the loop and
			// returns 0.
			if(f_objMCXSEArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAODelBCastRequest()", "       ProcessMCXSEFAODelBCastRequest() Failed.", 1);
				return -1;
			}
			// Without the privilege for segment 34 and instrument type 1 nothing is sent, and the
			// call still reports success.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				34,
				1)
				== 0)
			{
				return 0;
			}

			// One message object is reused for every batch; its header and slot array are rebuilt
			// whenever the batch count returns to 0.
			TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg                      objMCXSEFAOCntrlBCast = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg();

			// nIndex is advanced once per pass, exactly like nLoopCnt, so both always point at the
			// same list entry.
			int                                                                         nLoopCnt = 0,
				nFutcomBCastCount = 0,
				nIndex = 0,
				nSize = f_objMCXSEArrayList.Count;


			// Holds at most one profile request, because it is filled only in the type-3 branch
			// and cleared at the end of the same pass.
			ArrayList objFutcomMCXProfileData = new ArrayList();
			// Not reset per pass, but it is read only when objFutcomMCXProfileData is non-empty,
			// and that happens only in a pass that has just set it.
			short ncntrlBCastType = 0;

			for (nLoopCnt = 0; nLoopCnt < nSize; ++nLoopCnt)
			{
				// Expected fields: [0] and [1] are passed on as the first two arguments of
				// DeleteMCXSEAdditionalInfo, [2] FT code, [3] underlying identifier, [4] option
				// type text, [5] expiry, [6] strike price. Any missing field or non-numeric value
				// throws from the array index or Convert.ToInt32.
				string strMCXKey = f_objMCXSEArrayList[nIndex].ToString();
				string[] strMCXSEDetails = strMCXKey.Split(new char[] { '|' });
			
				// Counted before any filtering, so skipped keys still move the throttle check
				// toward the total.
				m_nBCastProcessedItems += 1;

				
				// Starting a new batch: a fresh header and a fresh 50-slot array, so no record
				// from the previous batch leaks into this one.
				if (nFutcomBCastCount == 0)
				{
					objMCXSEFAOCntrlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					objMCXSEFAOCntrlBCast.InfoFeedMsgHeader.InstrumentType         = 1;
					objMCXSEFAOCntrlBCast.InfoFeedMsgHeader.SegmentId              = 34;

					// Type 3 selects message code 10071; every other type selects 10091.
					if (f_nControlBCastType == 3)
					{
						objMCXSEFAOCntrlBCast.InfoFeedMsgHeader.MsgCode                = 10071;
					}
					else
					{
						objMCXSEFAOCntrlBCast.InfoFeedMsgHeader.MsgCode                = 10091;
					}
					// Only the first 20 slots are ever used, because each pass adds at most one
					// record and the batch is flushed once it reaches 20.
					objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq[50];

				}

						
					
				// For fixed and type-3 requests, removing the last fixed instance of a key lowers
				// the count of keys sent for market watch.
				if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == 3)
				{
					if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strMCXKey))
					{
						--m_nBCastSentForMarketWatch;
					}
				}
						
						
				// Set to 1 by the monitor when the key's broadcast should really be deleted; a 1
				// makes the block after the branches pack and clean up the record.
				short nDelBCast = 0;

				if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == CONTROL_BCAST_NON_FIXED)
				{
					// The flag is set only while the options-on-futures add method calls in; in
					// this method it chooses between asking the monitor and packing the record
					// straight away.
					if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						// The monitor decides through nDelBCast whether this was the key's last
						// instance and a delete must go out.
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strMCXKey, f_nControlBCastType, ref nDelBCast))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFADelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
							return -1;
						}
					}
					else
					{
						// Direct path: the record is packed and its cached data removed without
						// touching the monitor. nDelBCast stays 0, so the shared block below does
						// not pack the key a second time.
						var arr = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);
						objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].IdentifierOfTheUnderlying = Convert.ToInt32(strMCXSEDetails[3]);
						objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEContractExpiry = Convert.ToInt32(strMCXSEDetails[5]);
						objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEStrikePrice = Convert.ToInt32(strMCXSEDetails[6]);
						objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEOptionType = new byte[3];
						// The option type slot is 3 bytes; an ASCII text longer than 3 characters
						// makes BlockCopy throw.
						Buffer.BlockCopy(arr, 0, objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEOptionType, 0, arr.Length);
						objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].FTCode = Convert.ToInt32(strMCXSEDetails[2]);

						//remove the touchline from the hash to make sure that it will not be selected for intermediate touchline sending
						m_objMCXSEDataInfo.DeleteMCXSETouchlineInfo(Convert.ToInt32(strMCXSEDetails[2]), Convert.ToInt32(strMCXSEDetails[3]), arr, Convert.ToInt32(strMCXSEDetails[5]), Convert.ToInt32(strMCXSEDetails[6]));
						//remove the corresponding additional info from the hash
						m_objMCXSEDataInfo.DeleteMCXSEAdditionalInfo(Convert.ToInt32(strMCXSEDetails[0]), Convert.ToInt32(strMCXSEDetails[1]), Convert.ToInt32(strMCXSEDetails[2]), Convert.ToInt32(strMCXSEDetails[3]), arr, Convert.ToInt32(strMCXSEDetails[5]), Convert.ToInt32(strMCXSEDetails[6]));

						++nFutcomBCastCount;
						++m_nBCastSentItems;
					}
				}
				else if (f_nControlBCastType == 3)
				{
					// Type 3 is acted on only for keys the monitor already tracks; unknown keys
					// are counted as processed and otherwise skipped.
					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strMCXKey))
					{
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strMCXKey, f_nControlBCastType, ref nDelBCast))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFADelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
							return -1;
						}

						// The detail is read after CheckAndDeleteScripInstances, so the counts
						// below reflect the instances left after this delete.
						CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strMCXKey];
						int nFxInstanceCount = 0;

						// When the broadcast is deleted but fixed or non-fixed instances remain,
						// the key's profile request is queued so it can be re-sent under that type
						// further down.
						if (nDelBCast == 1 && null != objControlBCastDetail)
						{
							objControlBCastDetail.GetFixedInstancesCount(ref nFxInstanceCount);
							if (nFxInstanceCount > 0)
							{
								TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq objMCXSEFAOProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq();

								string str = strMCXKey;
								string[] str_array = str.Split(new char[] { '|' });

								int FTCODE = Convert.ToInt32(str_array[2]);

								var arrInner = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);

								objMCXSEFAOProfileReq.FTCode = FTCODE;
								objMCXSEFAOProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(str_array[3]);
								objMCXSEFAOProfileReq.MCXSEContractExpiry = Convert.ToInt32(str_array[5]);
								objMCXSEFAOProfileReq.MCXSEStrikePrice = Convert.ToInt32(str_array[6]);
								objMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];
								Buffer.BlockCopy(arrInner, 0, objMCXSEFAOProfileReq.MCXSEOptionType, 0, arrInner.Length);
								objFutcomMCXProfileData.Add(objMCXSEFAOProfileReq);

								// Fixed wins over non-fixed: the non-fixed count is looked at only
								// when no fixed instance is left.
								ncntrlBCastType = CONTROL_BCAST_FIXED;
							}
							else
							{
								objControlBCastDetail.GetNonFixedInstancesCount(ref nFxInstanceCount);
								if (nFxInstanceCount > 0)
								{
									TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq objMCXSEFAOProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq();
									string str = strMCXKey;
									string[] str_array = str.Split(new char[] { '|' });

									int FTCODE = Convert.ToInt32(str_array[2]);

									var arrInner = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);
									objMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];

									objMCXSEFAOProfileReq.FTCode = FTCODE;
									objMCXSEFAOProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(str_array[3]);
									objMCXSEFAOProfileReq.MCXSEContractExpiry = Convert.ToInt32(str_array[5]);
									objMCXSEFAOProfileReq.MCXSEStrikePrice = Convert.ToInt32(str_array[6]);
									Buffer.BlockCopy(arrInner, 0, objMCXSEFAOProfileReq.MCXSEOptionType, 0, arrInner.Length);
									objFutcomMCXProfileData.Add(objMCXSEFAOProfileReq);

									ncntrlBCastType = CONTROL_BCAST_NON_FIXED;
								}
							}
						}
					}
				}

				// Packs a delete record for every key the monitor marked for deletion, then drops
				// its touchline and additional info. The additional-info call passes segment 34
				// and instrument 1 instead of fields [0] and [1] of the key.
				if (nDelBCast == 1)
				{
					int FTCODE = Convert.ToInt32(strMCXSEDetails[2]);
					int IdentifierOfTheUnderlying=Convert.ToInt32(strMCXSEDetails[3]);
					int minExpiry=Convert.ToInt32(strMCXSEDetails[5]);
					int maxStrikePrice=Convert.ToInt32(strMCXSEDetails[6]);
					var arrInner = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);
					objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEOptionType = new byte[3];

					objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].FTCode = FTCODE;
					objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
					objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEContractExpiry = minExpiry;
					objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEStrikePrice = maxStrikePrice;
					Buffer.BlockCopy(arrInner, 0, objMCXSEFAOCntrlBCast.MCXSEFAOProfileReq[nFutcomBCastCount].MCXSEOptionType, 0, arrInner.Length);

					//remove the touchline from the hash to make sure that it will not be selected for intermediate touchline sending
					m_objMCXSEDataInfo.DeleteMCXSETouchlineInfo(FTCODE, IdentifierOfTheUnderlying, arrInner,
																	minExpiry, maxStrikePrice);
					//remove the corresponding additional info from the hash
					m_objMCXSEDataInfo.DeleteMCXSEAdditionalInfo(34,
																	1,
																	FTCODE, IdentifierOfTheUnderlying, arrInner,
																	minExpiry, maxStrikePrice);

					++nFutcomBCastCount;
					++m_nBCastSentItems;
				}

				// Advanced here, after the record is packed, so the flush test below sees the last
				// key as already consumed.
				++nIndex;

				// Flush at 20 records or at the end of the list; with 45 keys that produce
				// records, messages of 20, 20 and 5 records go out.
				if ((nFutcomBCastCount >= 20)||(nIndex >=nSize))
				{
					if (nFutcomBCastCount > 0)
					{
						objMCXSEFAOCntrlBCast.NoOfRecords = nFutcomBCastCount;
						// The struct is sized for 50 slots, so the unused ones are subtracted;
						// with 3 records the length is SizeOf(message) minus 47 times
						// SizeOf(slot).
						objMCXSEFAOCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg())
							- (50 * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq())) +
							(objMCXSEFAOCntrlBCast.NoOfRecords *
							Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq()));
						byte[] arrMcxMsg = new byte[objMCXSEFAOCntrlBCast.InfoFeedMsgHeader.MsgLength];

						// The buffer is allocated at the trimmed length, so only the filled slots
						// are serialised into it.
						if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg((TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOCntrlBCastReqMsg)objMCXSEFAOCntrlBCast, ref arrMcxMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);
							return -1;
						}

						int nClientID = 100;
						// When the connection is not open, the batch is silently dropped, yet
						// counters and the batch still reset as if it had been sent.
						if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nClientID, arrMcxMsg, arrMcxMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAODelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);
							return -1;
						}
					}
					// Reset even when the batch was empty, so the next pass rebuilds the header.
					nFutcomBCastCount = 0;
				}
				// Throttles with a 100 ms pause after every 20 records sent, but only while items
				// remain; the pause is skipped once the processed count reaches the total.
				if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if (m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}
				}
			
				//send fixed and non fixed profile request to Info Feed
				if (objFutcomMCXProfileData.Count > 0)
				{
					// Queued re-send for this key, handled straight after its own delete so it
					// follows the delete record in processing order.
					int nCount = 0, nFinalCount = 0;
					if (ncntrlBCastType == CONTROL_BCAST_FIXED)
					{
						// The key's instance counts are read before the re-send and handed back to
						// UpdateInstanceCount afterwards, bracketing the call.
						m_objControlBCastMonitor.GetInstanceCount(strMCXKey, ref nCount, ref nFinalCount);
						ProcessMCXSEFAOCntrlBCast(objFutcomMCXProfileData, CONTROL_BCAST_FIXED);
						// A fixed re-send also lowers the market-watch count once more.
						--m_nBCastSentForMarketWatch;
						m_objControlBCastMonitor.UpdateInstanceCount(strMCXKey, nCount, nFinalCount);
					}
					else
					{
						m_objControlBCastMonitor.GetInstanceCount(strMCXKey, ref nCount, ref nFinalCount);
						ProcessMCXSEFAOCntrlBCast(objFutcomMCXProfileData, CONTROL_BCAST_NON_FIXED);
						m_objControlBCastMonitor.UpdateInstanceCount(strMCXKey, nCount, nFinalCount);
					}
					// Emptied so the next key's pass starts with no queued re-send.
					objFutcomMCXProfileData.Clear();
				}
			}
			return 0;
		}

		/// <summary>
		/// Sends options-on-futures add or cancel requests for a list of profile-request structs,
		/// asking the monitor for each key whether a record must be packed. Returns -1 on a key,
		/// monitor, conversion or send failure, and 0 otherwise. The list must not be null, because
		/// its Count is read before the loop.
		/// </summary>
		private short ProcessMCXSEDERCntrlBCast(ArrayList f_objMCXSETouchlineProfileData, short f_nControlBCastType)
		{
			// No privilege for the options-on-futures instrument in this segment means nothing is
			// sent and 0 is returned.
			if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
				TickerPlant_UI.CUIGlobal.SEGMENT_ID_MCXSE44,
				TickerPlant_UI.CUIGlobal.INSTRUMENT_TYPE_DERIVATIVES_OPTION_ON_FUTURE)
				== 0)
			{
				return 0;
			}

			// nLoopCnt is advanced by hand inside the foreach and only drives the end-of-list
			// flush.
			int                                                                         nLoopCnt = 0,
				nMCXBCastCount = 0,
				nSize = f_objMCXSETouchlineProfileData.Count;

			TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg                     objMCXSEDERVCntrlBCast = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg();

			foreach (object objMsg in f_objMCXSETouchlineProfileData)
			{
				m_nBCastProcessedItems += 1;

				// Each element must be a tagInfoFeedMCXSEDERVProfileReq; any other object makes
				// the cast throw.
				TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq objMCXSEDERVProfileReq = (TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq)objMsg;

				// Header and slot array are rebuilt at the start of each batch, as in the delete
				// methods.
				if (nMCXBCastCount == 0)
				{
					objMCXSEDERVCntrlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.InstrumentType         = TickerPlant_UI.CUIGlobal.INSTRUMENT_TYPE_DERIVATIVES_OPTION_ON_FUTURE;
					objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.SegmentId              = TickerPlant_UI.CUIGlobal.SEGMENT_ID_MCXSE44;
					// Fixed and non-fixed types produce a control-broadcast request; any other
					// type, such as the stop-market-depth ones, produces a market-watch cancel
					// request.
					if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == CONTROL_BCAST_NON_FIXED)
					{
						objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgCode                = TickerPlant_UI.CUIGlobal.
							MSG_CODE_MCXSE_DERIVATIVES_OPTION_ON_FUTURES_CONTROL_BROADCAST_REQUEST;
					}
					else
					{
						objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgCode                = TickerPlant_UI.CUIGlobal.
							MSG_CODE_MCXSE_DERIVATIVES_OPTION_ON_FUTURES_MARKET_WATCH_BROADCAST_CANCEL_REQUEST;
					}
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq[50];
				}

				string strKey = "";
				// The monitor key is built from the same segment, instrument and contract fields
				// as the touchline key; all monitor lookups below use the trimmed key.
				if (-1 == TickerPlant_MCX_SE.CMCXSEDERTouchlineInfo.
					CreateKey(TickerPlant_UI.CUIGlobal.SEGMENT_ID_MCXSE44,
							TickerPlant_UI.CUIGlobal.INSTRUMENT_TYPE_DERIVATIVES_OPTION_ON_FUTURE,
							objMCXSEDERVProfileReq.FTCode,
							objMCXSEDERVProfileReq.UnderlyingUniqueIdentifier,
							objMCXSEDERVProfileReq.OptionType,
							objMCXSEDERVProfileReq.ExpiryDate,
							objMCXSEDERVProfileReq.StrikePrice, ref strKey))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERCntrlBCast()", "CMCXSEDERTouchlineInfo.CreateKey() Failed.", 1);
					return -1;
				}

				// A fixed key that the monitor does not yet track counts as one more key sent for
				// market watch.
				if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == CONTROL_BCAST_FIXED_STOP_MARKETDEPTH)
				{
					if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()))
					{
						++m_nBCastSentForMarketWatch;
					}
				}

				short nDelBCast = 0;

				// Stopping non-fixed market depth: if no market-depth instance is left, the key's
				// existing fixed or non-fixed broadcast is first deleted through the delete method
				// before the instance is registered.
				if (f_nControlBCastType == CONTROL_BCAST_NON_FIXED_STOP_MARKETDEPTH)
				{
					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
					{
						CControlBCastDetail objControlBCastDetail =
							(CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
						int nObjInstanceCount = 0;
						// The detail is used here before the null test inside, so a null entry in
						// the hash would throw at this line.
						objControlBCastDetail.GetMarketDepthInstancesCount(ref nObjInstanceCount);

						if (nObjInstanceCount == 0)
						{
							if (null != objControlBCastDetail)
							{
								objControlBCastDetail.GetFixedInstancesCount(ref nObjInstanceCount);
								if (nObjInstanceCount > 0)
								{
									ArrayList objArrlst = new ArrayList();
									objArrlst.Add(strKey);

									// With the flag set, the delete method packs and sends the
									// delete directly without changing the monitor's counts and
									// queues no re-send, so the call does not come back here.
									m_objControlBCastMonitor.m_bIsMDAddSent = true;
									ProcessMCXSEDERDelBCastRequest(objArrlst, CONTROL_BCAST_FIXED);
									// The delete call with CONTROL_BCAST_FIXED runs the
									// IsLastInstancesForFixedBCast check, which can lower the
									// market-watch count; when exactly one fixed instance exists,
									// this increment offsets it.
									if (nObjInstanceCount == 1)
									{
										++m_nBCastSentForMarketWatch;
									}
									// Cleared right after the nested call so later delete requests
									// use the monitor path again.
									m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
								else
								{
									objControlBCastDetail.GetNonFixedInstancesCount(ref nObjInstanceCount);
									if (nObjInstanceCount > 0)
									{
										ArrayList objArrlst = new ArrayList();
										objArrlst.Add(strKey);

										m_objControlBCastMonitor.m_bIsMDAddSent = true;
										ProcessMCXSEDERDelBCastRequest(objArrlst, CONTROL_BCAST_NON_FIXED);
										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}
								}
							}
						}
					}

					// Registers this stop-market-depth instance; nDelBCast set by the monitor
					// decides whether a record is packed below.
					if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nDelBCast))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
						return -1;
					}
				}

				// For fixed and non-fixed adds, the instance is registered first, then any
				// existing market-depth instance on the key suppresses the record.
				if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == CONTROL_BCAST_NON_FIXED)
				{
					if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, 1, ref nDelBCast))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
						return -1;
					}

					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
					{
						CControlBCastDetail objControlBCastDetail =
							(CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];
						int nObjInstanceCount = 0;
						objControlBCastDetail.GetMarketDepthInstancesCount(ref nObjInstanceCount);
						if (nObjInstanceCount > 0)
						{
							// Reusing nDelBCast as a skip flag: the key is registered in the
							// monitor but no record is sent while market depth is active.
							nDelBCast = 1;
						}
					}
				}

				// Types other than those handled above leave nDelBCast at 0, so their records are
				// always packed.
				if (0 == nDelBCast)
				{
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].OptionType = new byte[3];
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].FTCode = objMCXSEDERVProfileReq.FTCode;
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].UnderlyingUniqueIdentifier = objMCXSEDERVProfileReq.UnderlyingUniqueIdentifier;
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].ExpiryDate = objMCXSEDERVProfileReq.ExpiryDate;
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].StrikePrice = objMCXSEDERVProfileReq.StrikePrice;
					// Copies the caller's option type bytes into the 3-byte slot; a source array
					// longer than 3 bytes makes BlockCopy throw.
					Buffer.BlockCopy(objMCXSEDERVProfileReq.OptionType, 0, objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].OptionType, 0, objMCXSEDERVProfileReq.OptionType.Length);
					++nMCXBCastCount;
					++m_nBCastSentItems;
				}

				// Counted after any packing so the flush test treats the current element as
				// consumed.
				++nLoopCnt;
				
				// Flushes at 20 records or at the last element, whichever comes first.
				if ((nMCXBCastCount >= 20)||(nLoopCnt >=nSize))
				{
					if (nMCXBCastCount > 0)
					{
						objMCXSEDERVCntrlBCast.NoOfRecords = nMCXBCastCount;
						// Trimmed length: the fixed part of the message plus NoOfRecords slots; 20
						// records give SizeOf(message) minus 30 times SizeOf(slot).
						objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg())
							- (50 * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq())) +
							(objMCXSEDERVCntrlBCast.NoOfRecords *
							Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq()));
						byte[] arrMcxMsg = new byte[objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgLength];

						if (-1 == m_objHostToNetworkConversion.
							ConvertHostMsgToNetworkMsg((TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg)objMCXSEDERVCntrlBCast,
							ref arrMcxMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
							return -1;
						}

						int nClientID = 100;
						// As in the delete methods, a closed connection skips the send without
						// reporting a failure.
						if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() &&
							-1 == SendMessageToCommCliInterface(nClientID, arrMcxMsg, arrMcxMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
							return -1;
						}
					}
					// Always reset after the flush test passes, even with no records packed.
					nMCXBCastCount = 0;
				}
				// Same throttle: pause 100 ms after every 20 sent records while the shared totals
				// show items still pending.
				if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if (m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Options-on-futures counterpart of the futures delete method: same key format, monitor
		/// handling, batching and re-send. It uses instrument type 4, message codes 10277 for type
		/// 3 and 10279 otherwise, and the DERV touchline and additional-info caches. The add method
		/// calls it with m_bIsMDAddSent set to force the direct-packing path.
		/// </summary>
		private short ProcessMCXSEDERDelBCastRequest(ArrayList f_objMCXSEArrayList, short f_nControlBCastType)
		{
			if (f_objMCXSEArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERDelBCastRequest()", "       ProcessMCXSEDERDelBCastRequest() Failed.", 1);
				return -1;
			}

			// Checks the privilege for segment 34 and instrument type 4; without it, returns 0
			// with nothing sent.
			if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34,
				4)
				== 0)
			{
				return 0;
			}

			TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg objMCXSEDERVCntrlBCast = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg();

			int nLoopCnt = 0,
				nMCXBCastCount = 0,
				nIndex = 0,
				nSize = f_objMCXSEArrayList.Count;

			ArrayList alInner = new ArrayList();
			short ncntrlBCastType = 0;

			for (nLoopCnt = 0; nLoopCnt < nSize; ++nLoopCnt)
			{
				string strMCXKey = f_objMCXSEArrayList[nIndex].ToString();
				string[] strMCXSEDetails = strMCXKey.Split(new char[] { '|' });

				m_nBCastProcessedItems += 1;

				if (nMCXBCastCount == 0)
				{
					objMCXSEDERVCntrlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					// A fresh header and 50-slot array for each batch; at most 20 slots are filled
					// before a flush.
					objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.InstrumentType = 4;
					objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.SegmentId = 34;

					if (f_nControlBCastType == 3)
					{
						objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgCode = 10277;
					}
					else
					{
						objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgCode = 10279;
					}
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq[50];
				}

				// Fixed and type-3 deletes lower the market-watch count when the monitor reports
				// this key's last fixed instance.
				if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == 3)
				{
					if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strMCXKey))
					{
						--m_nBCastSentForMarketWatch;
					}
				}

				short nDelBCast = 0;

				if (f_nControlBCastType == CONTROL_BCAST_FIXED || f_nControlBCastType == CONTROL_BCAST_NON_FIXED)
				{
					// The flag is true only during the nested call from the add method; otherwise
					// the monitor decides through nDelBCast whether a delete goes out.
					if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strMCXKey, f_nControlBCastType, ref nDelBCast))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
							return -1;
						}
					}
					else
					{
						// Direct path used by the add method: the record is packed and the DERV
						// caches cleared, while nDelBCast stays 0, so the key is not packed twice
						// and nothing is queued for re-send.
						var arr = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);
						objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].UnderlyingUniqueIdentifier = Convert.ToInt32(strMCXSEDetails[3]);
						objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].ExpiryDate = Convert.ToInt32(strMCXSEDetails[5]);
						objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].StrikePrice = Convert.ToInt32(strMCXSEDetails[6]);
						objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].OptionType = new byte[3];
						Buffer.BlockCopy(arr, 0, objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].OptionType, 0, arr.Length);
						objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].FTCode = Convert.ToInt32(strMCXSEDetails[2]);

						//remove the touchline from the hash to make sure that it will not be selected for intermediate touchline sending
						m_objMCXSEDataInfo.DeleteMCXSEDERVTouchlineInfo(Convert.ToInt32(strMCXSEDetails[2]), Convert.ToInt32(strMCXSEDetails[3]), arr, Convert.ToInt32(strMCXSEDetails[5]), Convert.ToInt32(strMCXSEDetails[6]));
						//remove the corresponding additional info from the hash
						m_objMCXSEDataInfo.DeleteMCXSEDERVAdditionalInfo(Convert.ToInt32(strMCXSEDetails[0]), Convert.ToInt32(strMCXSEDetails[1]), Convert.ToInt32(strMCXSEDetails[2]), Convert.ToInt32(strMCXSEDetails[3]), arr, Convert.ToInt32(strMCXSEDetails[5]), Convert.ToInt32(strMCXSEDetails[6]));

						++nMCXBCastCount;
						++m_nBCastSentItems;
					}
				}
				else if (f_nControlBCastType == 3)
				{
					// Type-3 requests for keys the monitor does not track are skipped.
					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strMCXKey))
					{
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strMCXKey, f_nControlBCastType, ref nDelBCast))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
							return -1;
						}

						CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strMCXKey];
						int nFxInstanceCount = 0;

						// After the delete, any remaining fixed instances, or failing those any
						// non-fixed ones, cause the key's profile request to be queued for
						// re-sending.
						if (nDelBCast == 1 && null != objControlBCastDetail)
						{
							objControlBCastDetail.GetFixedInstancesCount(ref nFxInstanceCount);
							if (nFxInstanceCount > 0)
							{
								//create the profile request list to be sent to Info Feed for market watch only

								TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq objMCXSEDERVProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq();

								string str = strMCXKey;
								string[] str_array = str.Split(new char[] { '|' });

								int FTCODE = Convert.ToInt32(str_array[2]);

								var arrInner = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);

								objMCXSEDERVProfileReq.FTCode = FTCODE;
								objMCXSEDERVProfileReq.UnderlyingUniqueIdentifier = Convert.ToInt32(str_array[3]);
								objMCXSEDERVProfileReq.ExpiryDate = Convert.ToInt32(str_array[5]);
								objMCXSEDERVProfileReq.StrikePrice = Convert.ToInt32(str_array[6]);
								objMCXSEDERVProfileReq.OptionType = new byte[3];
								Buffer.BlockCopy(arrInner, 0, objMCXSEDERVProfileReq.OptionType, 0, arrInner.Length);
								// The queued request is built from the same split key as the
								// delete record, so both carry identical contract fields.
								alInner.Add(objMCXSEDERVProfileReq);

								ncntrlBCastType = CONTROL_BCAST_FIXED;
							}
							else
							{
								objControlBCastDetail.GetNonFixedInstancesCount(ref nFxInstanceCount);
								if (nFxInstanceCount > 0)
								{
									TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq objMCXSEDERVProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq();
									string str = strMCXKey;
									string[] str_array = str.Split(new char[] { '|' });

									int FTCODE = Convert.ToInt32(str_array[2]);

									var arrInner = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);
									objMCXSEDERVProfileReq.OptionType = new byte[3];

									objMCXSEDERVProfileReq.FTCode = FTCODE;
									objMCXSEDERVProfileReq.UnderlyingUniqueIdentifier = Convert.ToInt32(str_array[3]);
									objMCXSEDERVProfileReq.ExpiryDate = Convert.ToInt32(str_array[5]);
									objMCXSEDERVProfileReq.StrikePrice = Convert.ToInt32(str_array[6]);
									Buffer.BlockCopy(arrInner, 0, objMCXSEDERVProfileReq.OptionType, 0, arrInner.Length);
									alInner.Add(objMCXSEDERVProfileReq);

									ncntrlBCastType = CONTROL_BCAST_NON_FIXED;
								}
							}
						}
					}
				}

				// Packs the delete record and clears the DERV touchline and additional info; the
				// additional-info call uses segment 34 and instrument 4 in place of key fields [0]
				// and [1].
				if (nDelBCast == 1)
				{
					int FTCODE = Convert.ToInt32(strMCXSEDetails[2]);
					int IdentifierOfTheUnderlying = Convert.ToInt32(strMCXSEDetails[3]);
					int minExpiry = Convert.ToInt32(strMCXSEDetails[5]);
					int maxStrikePrice = Convert.ToInt32(strMCXSEDetails[6]);
					var arrInner = Encoding.ASCII.GetBytes(strMCXSEDetails[4]);
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].OptionType = new byte[3];

					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].FTCode = FTCODE;
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].UnderlyingUniqueIdentifier = IdentifierOfTheUnderlying;
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].ExpiryDate = minExpiry;
					objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].StrikePrice = maxStrikePrice;
					Buffer.BlockCopy(arrInner, 0, objMCXSEDERVCntrlBCast.MCXSEDERVProfileReq[nMCXBCastCount].OptionType, 0, arrInner.Length);

					//remove the touchline from the hash to make sure that it will not be selected for intermediate touchline sending
					m_objMCXSEDataInfo.DeleteMCXSEDERVTouchlineInfo(FTCODE, IdentifierOfTheUnderlying, arrInner,
						minExpiry, maxStrikePrice);
					//remove the corresponding additional info from the hash
					m_objMCXSEDataInfo.DeleteMCXSEDERVAdditionalInfo(34,
						4,
						FTCODE, IdentifierOfTheUnderlying, arrInner,
						minExpiry, maxStrikePrice);

					++nMCXBCastCount;
					++m_nBCastSentItems;
				}

				++nIndex;

				// Flushes at 20 records or after the last key; an empty batch only resets the
				// counter.
				if ((nMCXBCastCount >= 20) || (nIndex >= nSize))
				{
					if (nMCXBCastCount > 0)
					{
						objMCXSEDERVCntrlBCast.NoOfRecords = nMCXBCastCount;
						// With 7 records, the length is SizeOf(message) minus 43 times
						// SizeOf(slot).
						objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg())
							- (50 * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq())) +
							(objMCXSEDERVCntrlBCast.NoOfRecords *
							Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq()));
						byte[] arrMcxMsg = new byte[objMCXSEDERVCntrlBCast.InfoFeedMsgHeader.MsgLength];

						if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg((TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVCntrlBCastReqMsg)objMCXSEDERVCntrlBCast, ref arrMcxMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEDERDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);
							return -1;
						}

						int nClientID = 100;
						// A failed send ends the whole call with -1; keys after this batch are not
						// processed.
						if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == SendMessageToCommCliInterface(nClientID, arrMcxMsg, arrMcxMsg.Length))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAODelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);
							return -1;
						}
					}
					nMCXBCastCount = 0;
				}
				// Pauses 100 ms after every 20 records sent while processed items are still below
				// the total.
				if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
				{
					if (m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}
				}

				//send fixed and non fixed profile request to Info Feed
				if (alInner.Count > 0)
				{
					// Counts read before the re-send are handed to UpdateInstanceCount after it.
					int nCount = 0, nFinalCount = 0;
					if (ncntrlBCastType == CONTROL_BCAST_FIXED)
					{
						m_objControlBCastMonitor.GetInstanceCount(strMCXKey, ref nCount, ref nFinalCount);
						// Re-sends through the add method with CONTROL_BCAST_FIXED, a type that
						// never reaches the add method's call back into this method; a fixed
						// re-send also lowers the market-watch count.
						ProcessMCXSEDERCntrlBCast(alInner, CONTROL_BCAST_FIXED);
						--m_nBCastSentForMarketWatch;
						m_objControlBCastMonitor.UpdateInstanceCount(strMCXKey, nCount, nFinalCount);
					}
					else
					{
						m_objControlBCastMonitor.GetInstanceCount(strMCXKey, ref nCount, ref nFinalCount);
						ProcessMCXSEDERCntrlBCast(alInner, CONTROL_BCAST_NON_FIXED);
						m_objControlBCastMonitor.UpdateInstanceCount(strMCXKey, nCount, nFinalCount);
					}
					// Emptied so that each key's re-send is handled in its own pass.
					alInner.Clear();
				}
			}
			return 0;
		}
		#endregion
	}
}
