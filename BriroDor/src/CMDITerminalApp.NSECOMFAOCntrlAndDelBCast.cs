/*
 * Builds and sends batched add and delete profile-broadcast requests for NSECOM FAO scrips to the
 * comm client interface. It keeps the control-broadcast monitor's per-key instance counts and the
 * shared broadcast counters in step. ProcessNSECOMFAOCntrlBCast builds a key for each profile,
 * registers it with the monitor and packs the profiles that still need sending into messages of at
 * most 20 records. ProcessNSECOMFAODelBCastRequest takes those keys as strings, unregisters them,
 * removes local market data and packs delete records the same way. The two methods call each
 * other: a refresh add first deletes an existing fixed or non-fixed subscription with
 * m_bIsMDAddSent set, and a refresh delete re-adds a fixed or non-fixed subscription that still
 * has instances. Both share m_nBCastProcessedItems, m_nBCastSentItems and
 * m_nBCastSentForMarketWatch, and pause 100 ms after 20 sent items while work remains.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_Global;
using System.Runtime.InteropServices;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
		#region User defined functions

		#region ProcessNSECOMFAOCntrlBCast()

		/// <summary>
		/// Sends add requests for a list of tagInfoFeedNSECOMFAOProfileReq items. Any other element
		/// type fails the cast, and the empty catch then ends the call with 0. Also returns 0 when
		/// the user lacks FAO normal-market privilege. Returns -1 on a key, monitor, conversion or
		/// send failure, and batches already sent stay sent.
		/// </summary>
		private short ProcessNSECOMFAOCntrlBCast(ArrayList f_objNSECOMFAOTouchlineProfileData, short f_nControlBCastType)
		{
			try
			{
				if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)NSECOMSegmentIndex.eNSECOMSegmentID.SEGMENT_ID_FAO, (int)enumMarketType.eNORMAL) == 0)
				{
					return 0;
				}

				// nCount counts items examined and nCurrentCount counts records placed in the
				// message being filled. A batch is flushed at 20 records or at the last item.
				int nCount = 0, nCurrentCount = 0;
				int nFOCounts = f_objNSECOMFAOTouchlineProfileData.Count;

				// One message object is reused for every batch. Its header and its 50-slot record
				// array are recreated whenever a new batch starts, so records from the previous
				// batch are not carried over.
				tagInfoFeedNSECOMFAOCntrlBCastReqMsg objInfoFeedNSECOMFAOCntrlBCastReqMsg = new tagInfoFeedNSECOMFAOCntrlBCastReqMsg();

				tagInfoFeedNSECOMFAOProfileReq objInfoFeedNSECOMFAOProfileReq;

				foreach (object objNSECOMFAOTouchlineProfileData in f_objNSECOMFAOTouchlineProfileData)
				{
					// Counted before any check so the throttle at the end of the loop can compare
					// progress against m_nBCastTotalItemsToBeProcess.
					m_nBCastProcessedItems++;
					objInfoFeedNSECOMFAOProfileReq = (tagInfoFeedNSECOMFAOProfileReq)objNSECOMFAOTouchlineProfileData;
					if (nCurrentCount == 0)
					{
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = TickerPlant_Common.CConstants.INSTRUMENTTYPE_NSECOM_FAO;
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_Common.CConstants.SEGMENT_ID_NSECOM;
						// REFRESH uses the scrip-request add code. FIXED, NONFIXED and any other
						// value use the broadcast add code.
						if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_REFRESH))
						{
							objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.CConstants.MSG_CODE_NSECOM_FAO_ADD_PROFILE_SCRIP_REQUEST_OUT;
						}
						else
						{
							objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.CConstants.MSG_CODE_NSECOM_FAO_ADD_PROFILE_BROADCAST_REQUEST;
						}
						// The array is always 50 slots because MsgLength below subtracts 50 slot
						// sizes from the full structure size. At most 20 slots are filled per
						// batch.
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq = new tagInfoFeedNSECOMFAOProfileReq[50];
					}
					string strKey = "";


					// The key is used for the monitor lookups below and is the string handed to
					// the delete method, which splits it on '|'. A failed build stops the whole
					// call with -1, and later items are not processed.
					if (-1 == CNSECOMFAOTouchlineDetail.CreateKey(TickerPlant_Common.CConstants.SEGMENT_ID_NSECOM, TickerPlant_Common.CConstants.SUB_SEGMENT_ID_NSECOM_FAO, objInfoFeedNSECOMFAOProfileReq.FTCode, objInfoFeedNSECOMFAOProfileReq.Instrument, objInfoFeedNSECOMFAOProfileReq.Symbol, objInfoFeedNSECOMFAOProfileReq.ExpiryDate, objInfoFeedNSECOMFAOProfileReq.StrikePrice, objInfoFeedNSECOMFAOProfileReq.OptionType, ref strKey))		
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()", "CNSECOMFAOTouchlineDetail.CreateKey() Failed", TickerPlant_Common.CConstants.BUFFER_INFO);
						return -1;
					}
					// For FIXED and REFRESH, a key not yet held for fixed broadcast raises the
					// market-watch count before it is registered below.
					if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_FIXED) || f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_REFRESH))
					{
						if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == 0)
						{
							m_nBCastSentForMarketWatch++;
						}
					}

					// Set by CheckAndAddScripInstances. When it ends up nonzero, the item gets no
					// record in the outgoing message.
					short nIsSent = 0;
					if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_REFRESH))
					{
						// When the key is already monitored and has no market-depth instance, its
						// existing subscription is deleted first. Only one of the two kinds is
						// deleted, and fixed takes precedence over non-fixed.
						if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
						{
							CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey];

							int nInsCount = 0;
							objControlBCastDetail.GetMarketDepthInstancesCount(ref nInsCount);
							if (nInsCount == 0 && objControlBCastDetail != null)
							{
								objControlBCastDetail.GetFixedInstancesCount(ref nInsCount);
								if (nInsCount > 0)
								{
									ArrayList objNSECOMFAOArrayList = new ArrayList();
									objNSECOMFAOArrayList.Add(strKey);
									// With m_bIsMDAddSent true, the delete method builds the
									// delete record and drops local data without calling
									// CheckAndDeleteScripInstances, so monitor instance counts are
									// left alone. The flag is cleared right after the call.
									m_objControlBCastMonitor.m_bIsMDAddSent = true;
									ProcessNSECOMFAODelBCastRequest(objNSECOMFAOArrayList, (short)(enumBCastInfo.eBCASTINFO_FIXED));
									// A single fixed instance is counted back into market watch,
									// offsetting the decrement the delete call can make when
									// IsLastInstancesForFixedBCast reports the last instance.
									if (nInsCount == 1)
									{
										m_nBCastSentForMarketWatch++;
									}
									m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
								else
								{
									objControlBCastDetail.GetNonFixedInstancesCount(ref nInsCount);
									if (nInsCount > 0)
									{
										ArrayList objNSECOMFAORefreshList = new ArrayList();
										objNSECOMFAORefreshList.Add(strKey);
										m_objControlBCastMonitor.m_bIsMDAddSent = true;
										ProcessNSECOMFAODelBCastRequest(objNSECOMFAORefreshList, (short)(enumBCastInfo.eBCASTINFO_NONFIXED));
										m_objControlBCastMonitor.m_bIsMDAddSent = false;
									}
								}
							}
						}

						// Registers the refresh instance after any old subscription is removed.
						// The nIsSent value it returns decides whether a record is queued.
						if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, CConstants.ADD_REQUEST, ref nIsSent))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
							return -1;
						}

					}

					// FIXED and NONFIXED register first and then check market depth. An existing
					// market-depth instance forces nIsSent to 1, so no add record is queued for
					// that key.
					if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_FIXED) || f_nControlBCastType == (short)(TickerPlant_Global.enumBCastInfo.eBCASTINFO_NONFIXED))
					{
						if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), f_nControlBCastType, CConstants.ADD_REQUEST, ref nIsSent))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
							return -1;
						}

						if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strKey.Trim()))
						{
							CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strKey.Trim()];

							int nInsCount = 0;
							objControlBCastDetail.GetMarketDepthInstancesCount(ref nInsCount);
							if (nInsCount > 0)
							{
								nIsSent = 1;
							}
						}
					}

					// Fixed-width byte fields are Instrument 7, OptionType 3 and Symbol 11, with
					// MarketType 'N'. BlockCopy copies the whole source array, so a longer source
					// throws and the empty catch ends the call returning 0.
					if (nIsSent == 0)
					{
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].FTCode = objInfoFeedNSECOMFAOProfileReq.FTCode;
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Instrument = new byte[7];
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].MarketType = System.Convert.ToByte('N');
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].OptionType = new byte[3];
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Symbol = new byte[11];
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].StrikePrice = objInfoFeedNSECOMFAOProfileReq.StrikePrice;
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].ExpiryDate = objInfoFeedNSECOMFAOProfileReq.ExpiryDate;
						Buffer.BlockCopy(objInfoFeedNSECOMFAOProfileReq.OptionType, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].OptionType, 0, objInfoFeedNSECOMFAOProfileReq.OptionType.Length);
						Buffer.BlockCopy(objInfoFeedNSECOMFAOProfileReq.Symbol, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Symbol, 0, objInfoFeedNSECOMFAOProfileReq.Symbol.Length);
						Buffer.BlockCopy(objInfoFeedNSECOMFAOProfileReq.Instrument, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Instrument, 0, objInfoFeedNSECOMFAOProfileReq.Instrument.Length);
						nCurrentCount++;
						m_nBCastSentItems++;
					}

					nCount++;
					// Example: 45 items all queued give messages of 20, 20 and 5 records. Items
					// skipped through nIsSent fill no slot, so one batch can cover more than 20
					// items.
					if (nCurrentCount >= 20 || nCount >= nFOCounts)
					{
						// A batch with no queued records, as when every item was skipped, sends
						// nothing but still resets nCurrentCount.
						if (nCurrentCount > 0)
						{
							objInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords = nCurrentCount;
							// MsgLength trims the 50-slot array to the records in use: full
							// structure size, minus 50 record sizes, plus NoOfRecords record
							// sizes. With 5 records, 45 record sizes are left out of the length.
							objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(TickerPlant_NSECOM.tagInfoFeedNSECOMFAOProfileReq)) + (objInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(TickerPlant_NSECOM.tagInfoFeedNSECOMFAOProfileReq)));

							// The output buffer is exactly MsgLength bytes long.
							byte[] arrCntrlBCastInReqMsg = new byte[(objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength)];

							if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedNSECOMFAOCntrlBCastReqMsg, ref arrCntrlBCastInReqMsg))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
								return -1;
							}
							int nClientID = TickerPlant_Common.CConstants.CLIENT_MGR;
							// Sending happens only while the connection status is 1. With the
							// connection not open, the batch is dropped without an error and the
							// loop moves on.
							if ((1 == (m_objCommCliInterfaceInfo.GetConnectionOpenStatus())) && (-1 == SendMessageToCommCliInterface(nClientID, arrCntrlBCastInReqMsg, arrCntrlBCastInReqMsg.Length)))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
								return -1;
							}
						}
						nCurrentCount = 0;
					}

					// Throttle: once 20 records have been sent, and only if the overall job still
					// has items left, the thread sleeps 100 ms and the sent counter restarts.
					// Nested calls between the two methods update these same counters.
					if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						m_nBCastSentItems = 0;
					}
				}
			}
			catch (Exception)
			{
			}
			// Reached both on success and after any exception caught above, so 0 does not by
			// itself mean every item was sent.
			return 0;
		}
		#endregion

		#region ProcessNSECOMFAODelBCastRequest()
		/// <summary>
		/// Sends delete requests for keys given as strings whose '|' fields 2 to 7 are read as
		/// FTCode, Instrument, Symbol, ExpiryDate, StrikePrice and OptionType. Returns -1 for a
		/// null list or a failure, and 0 otherwise, including when FAO normal-market privilege is
		/// missing. Nothing here catches exceptions, so a key with too few fields or non-numeric
		/// numbers throws to the caller once a branch reads them.
		/// </summary>
		private short ProcessNSECOMFAODelBCastRequest(ArrayList f_objNSECOMFAOArrayList, short f_nControlBCastType)
		{
			if (f_objNSECOMFAOArrayList == null)
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAODelBCastRequest()", "ArrayList Evaluation Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
				return -1;
			}

			if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)NSECOMSegmentIndex.eNSECOMSegmentID.SEGMENT_ID_FAO, (int)enumMarketType.eNORMAL) == 0)
			{
				return 0;
			}

            // Holds at most one profile to re-add through ProcessNSECOMFAOCntrlBCast. It is
            // cleared after each such call.
            ArrayList objNSECOMFAOBCastAllScrips = new ArrayList();

			// Records which kind of subscription was last re-added: 1 means fixed, 2 means
			// non-fixed. It is not reset between items.
			short nIsAllBCastSent = 0;
			int nCount = 0, nCurrentCount = 0;
			tagInfoFeedNSECOMFAOCntrlBCastReqMsg objInfoFeedNSECOMFAOCntrlBCastReqMsg = new tagInfoFeedNSECOMFAOCntrlBCastReqMsg();
			
			for (int i = 0; i < f_objNSECOMFAOArrayList.Count; i++)
			{
				string[] strNSECOMFAOTouchlineDetails = f_objNSECOMFAOArrayList[i].ToString().Split('|');

				m_nBCastProcessedItems++;
				// Unlike the add method, the header object is not recreated here. Only its fields
				// and the record array are set at each batch start.
				if (nCurrentCount == 0)
				{
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = TickerPlant_Common.CConstants.INSTRUMENTTYPE_NSECOM_FAO;
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = TickerPlant_Common.CConstants.SEGMENT_ID_NSECOM;
					if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_REFRESH))
					{
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.CConstants.MSG_CODE_NSECOM_FAO_DEL_PROFILE_SCRIP_REQUEST_OUT;
					}
					else
					{
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = TickerPlant_Common.CConstants.MSG_CODE_NSECOM_FAO_DEL_PROFILE_BROADCAST_REQUEST;
					}
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq = new tagInfoFeedNSECOMFAOProfileReq[50];
				}
				// For FIXED and REFRESH, the market-watch count drops when the monitor reports
				// this key as the last fixed instance.
				if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_FIXED) || f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_REFRESH))
				{
										
					if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(f_objNSECOMFAOArrayList[i].ToString()))
					{
						m_nBCastSentForMarketWatch--;
					}
				}

				// A value of 1 from CheckAndDeleteScripInstances makes the block after the
				// branches queue a full delete record.
				short nIsDel = 0;
				if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_FIXED) || f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_NONFIXED))
				{
					// Normal path: the monitor updates its instances and reports through nIsDel
					// whether a delete record is needed.
					if (m_objControlBCastMonitor.m_bIsMDAddSent == false)
					{
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_objNSECOMFAOArrayList[i].ToString(), f_nControlBCastType, ref nIsDel))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
							return -1;
						}
					}
					else
					{
                        // Nested call from a refresh add. The record is queued directly and
                        // touchline and additional data are dropped. nIsDel stays 0, so the block
                        // after the branches does not queue the same key a second time.
                        int nFTCode = Convert.ToInt32(strNSECOMFAOTouchlineDetails[2]);
                        byte[] arrInstrument = Encoding.ASCII.GetBytes(strNSECOMFAOTouchlineDetails[3]);
                        byte[] arrSymbol = Encoding.ASCII.GetBytes(strNSECOMFAOTouchlineDetails[4]);
                        int nExpiryDate = Convert.ToInt32(strNSECOMFAOTouchlineDetails[5]);
                        int nStrikePrice = Convert.ToInt32(strNSECOMFAOTouchlineDetails[6]);
                        byte[] arrOptionType = Encoding.ASCII.GetBytes(strNSECOMFAOTouchlineDetails[7]);
                        byte bMarketType = System.Convert.ToByte('N');

                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].OptionType = new byte[3];
                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Symbol = new byte[11];
                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Instrument = new byte[7];
                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].MarketType = bMarketType;
                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].FTCode = nFTCode;
                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].ExpiryDate = nExpiryDate;
                        objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].StrikePrice = nStrikePrice;
                        Buffer.BlockCopy(arrOptionType, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].OptionType, 0, arrOptionType.Length);
                        Buffer.BlockCopy(arrSymbol, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Symbol, 0, arrSymbol.Length);
                        Buffer.BlockCopy(arrInstrument, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Instrument, 0, arrInstrument.Length);

                        int nRet = m_objNSECOMDataInfo.DeleteNSECOMFAOTouchlineRecord(nFTCode, arrInstrument, arrSymbol, nExpiryDate, nStrikePrice, arrOptionType);
                        nRet = m_objNSECOMDataInfo.DeleteNSECOMFAOAdditionalRecord(nFTCode, arrInstrument, arrSymbol, nExpiryDate, nStrikePrice, arrOptionType, bMarketType);

                        nCurrentCount++;
                        m_nBCastSentItems++;
					}
				}
				else if (f_nControlBCastType == (short)(enumBCastInfo.eBCASTINFO_REFRESH))
				{
					// Refresh delete. Only keys the monitor holds are touched. Once the refresh
					// instance is removed, any remaining fixed subscription is sent again as an
					// add, or failing that any non-fixed one.
					if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(f_objNSECOMFAOArrayList[i].ToString()))
					{
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(f_objNSECOMFAOArrayList[i].ToString(), f_nControlBCastType, ref nIsDel))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
							return -1;
						}
						CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[(f_objNSECOMFAOArrayList[i].ToString())];

						int nIns = 0;

						if (nIsDel == 1 && objControlBCastDetail != null)
						{
							int nSentInsCount = 0;
							int nTotInsCount = 0;
							objControlBCastDetail.GetFixedInstancesCount(ref nIns);
							if (nIns > 0)
							{
								// The profile is rebuilt from the key fields because
								// ProcessNSECOMFAOCntrlBCast takes profile structures, not key
								// strings.
								tagInfoFeedNSECOMFAOProfileReq objNSECOMFAOReq = new tagInfoFeedNSECOMFAOProfileReq();
								string[] strFixedInstances = f_objNSECOMFAOArrayList[i].ToString().Split('|');
								int nFTCode = Convert.ToInt32(strFixedInstances[2]);  
								byte[] arrInstrument = Encoding.ASCII.GetBytes(strFixedInstances[3]);
								int nExpiryDate = Convert.ToInt32(strFixedInstances[5]);
								int nStrikePrice = Convert.ToInt32(strFixedInstances[6]);
								byte[] arrOptionType = Encoding.ASCII.GetBytes(strFixedInstances[7]);
								byte bMarketType = System.Convert.ToByte('N');
								byte[] arrSymbol = Encoding.ASCII.GetBytes(strFixedInstances[4]);

								objNSECOMFAOReq.OptionType = new byte[3];
								objNSECOMFAOReq.Instrument = new byte[7];
								objNSECOMFAOReq.MarketType = bMarketType;
								objNSECOMFAOReq.FTCode = nFTCode;
								objNSECOMFAOReq.ExpiryDate = nExpiryDate;
								objNSECOMFAOReq.StrikePrice = nStrikePrice;
								objNSECOMFAOReq.Symbol = new byte[11];
								
								Buffer.BlockCopy(arrOptionType, 0, objNSECOMFAOReq.OptionType, 0, arrOptionType.Length);
								Buffer.BlockCopy(arrSymbol, 0, objNSECOMFAOReq.Symbol, 0, arrSymbol.Length);
								Buffer.BlockCopy(arrInstrument, 0, objNSECOMFAOReq.Instrument, 0, arrInstrument.Length);


								objNSECOMFAOBCastAllScrips.Add(objNSECOMFAOReq);

								nIsAllBCastSent = 1;

								// GetInstanceCount and UpdateInstanceCount bracket the nested add,
								// passing back the two counts read before it.
								m_objControlBCastMonitor.GetInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), ref nSentInsCount, ref nTotInsCount);
                                ProcessNSECOMFAOCntrlBCast(objNSECOMFAOBCastAllScrips, (short)(enumBCastInfo.eBCASTINFO_FIXED));
								objNSECOMFAOBCastAllScrips.Clear();
								// Offsets the market-watch increment that the nested FIXED add can
								// make for a key not yet held for fixed broadcast.
								m_nBCastSentForMarketWatch--;
								m_objControlBCastMonitor.UpdateInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), nSentInsCount, nTotInsCount);
							}
							else
							{
								objControlBCastDetail.GetNonFixedInstancesCount(ref nIns);
								if (nIns > 0)
								{
									tagInfoFeedNSECOMFAOProfileReq objNSECOMFAOReq = new tagInfoFeedNSECOMFAOProfileReq();
									string[] strFixedInstances = f_objNSECOMFAOArrayList[i].ToString().Split('|');
									int nFTCode = Convert.ToInt32(strFixedInstances[2]);  
									byte[] arrInstrument = Encoding.ASCII.GetBytes(strFixedInstances[3]);
									int nExpiryDate = Convert.ToInt32(strFixedInstances[5]);
									int nStrikePrice = Convert.ToInt32(strFixedInstances[6]);
									byte[] arrOptionType = Encoding.ASCII.GetBytes(strFixedInstances[7]);
									byte bMarketType = System.Convert.ToByte('N');
									byte[] arrSymbol = Encoding.ASCII.GetBytes(strFixedInstances[4]);

									objNSECOMFAOReq.OptionType = new byte[3];
									objNSECOMFAOReq.Instrument = new byte[7];
									objNSECOMFAOReq.MarketType = bMarketType;
									objNSECOMFAOReq.FTCode = nFTCode;
									objNSECOMFAOReq.ExpiryDate = nExpiryDate;
									objNSECOMFAOReq.StrikePrice = nStrikePrice;
									objNSECOMFAOReq.Symbol = new byte[11];
									Buffer.BlockCopy(arrSymbol, 0, objNSECOMFAOReq.Symbol, 0, arrSymbol.Length);
									Buffer.BlockCopy(arrOptionType, 0, objNSECOMFAOReq.OptionType, 0, arrOptionType.Length);
									Buffer.BlockCopy(arrInstrument, 0, objNSECOMFAOReq.Instrument, 0, arrInstrument.Length);

									objNSECOMFAOBCastAllScrips.Add(objNSECOMFAOReq);
									// The non-fixed re-add follows the same steps as the fixed one
									// but leaves the market-watch count unchanged.
									nIsAllBCastSent = 2;
									m_objControlBCastMonitor.GetInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), ref nSentInsCount, ref nTotInsCount);
                                    ProcessNSECOMFAOCntrlBCast(objNSECOMFAOBCastAllScrips, (short)(enumBCastInfo.eBCASTINFO_NONFIXED));
									objNSECOMFAOBCastAllScrips.Clear();
																		
									m_objControlBCastMonitor.UpdateInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), nSentInsCount, nTotInsCount);
								}
							}
						}
					}
				}
				// Queues the delete record and drops touchline, additional and open-interest data
				// for the key. For a refresh delete this happens even when a re-add was just sent
				// for the same key above.
				if (nIsDel == 1)
				{
					int nFTCode = Convert.ToInt32(strNSECOMFAOTouchlineDetails[2]);
                    byte[] arrInstrument = Encoding.ASCII.GetBytes(strNSECOMFAOTouchlineDetails[3]);
                    byte[] arrSymbol = Encoding.ASCII.GetBytes(strNSECOMFAOTouchlineDetails[4]);
					int nExpiryDate = Convert.ToInt32(strNSECOMFAOTouchlineDetails[5]);
					int nStrikePrice = Convert.ToInt32(strNSECOMFAOTouchlineDetails[6]);
					byte[] arrOptionType = Encoding.ASCII.GetBytes(strNSECOMFAOTouchlineDetails[7]);
					byte bMarketType = System.Convert.ToByte('N');

					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].OptionType = new byte[3];
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Symbol = new byte[11];
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Instrument = new byte[7];
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].MarketType = bMarketType;
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].FTCode = nFTCode;
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].ExpiryDate = nExpiryDate;
					objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].StrikePrice = nStrikePrice;
					Buffer.BlockCopy(arrOptionType, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].OptionType, 0, arrOptionType.Length);
					Buffer.BlockCopy(arrInstrument, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Instrument, 0, arrInstrument.Length);
					Buffer.BlockCopy(arrSymbol, 0, objInfoFeedNSECOMFAOCntrlBCastReqMsg.NSECOMFAOProfileReq[nCurrentCount].Symbol, 0, arrSymbol.Length);

					int nRet = m_objNSECOMDataInfo.DeleteNSECOMFAOTouchlineRecord(nFTCode, arrInstrument, arrSymbol, nExpiryDate, nStrikePrice, arrOptionType);
					nRet = m_objNSECOMDataInfo.DeleteNSECOMFAOAdditionalRecord(nFTCode, arrInstrument, arrSymbol, nExpiryDate, nStrikePrice, arrOptionType, bMarketType);
					nRet = m_objNSECOMDataInfo.DeleteNSECOMFAOOpenInterestRecord(nFTCode, arrInstrument, arrSymbol, nExpiryDate, nStrikePrice, arrOptionType , bMarketType );
					nCurrentCount++;
					m_nBCastSentItems++;
				}
				nCount++;

				// Batches flush as in the add method: at 20 records or at the last key, with
				// MsgLength trimmed to the records used.
				if (nCurrentCount >= 20 || nCount >= f_objNSECOMFAOArrayList.Count)
				{
					if (nCurrentCount > 0)
					{
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords = nCurrentCount;
						objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOProfileReq)) + (objInfoFeedNSECOMFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedNSECOMFAOProfileReq)));

						byte[] arrCntrlBCastInReqMsg = new byte[(objInfoFeedNSECOMFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength)];

						if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedNSECOMFAOCntrlBCastReqMsg, ref arrCntrlBCastInReqMsg))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSECOMFAODelBCastRequest()", " ConvertHostMsgToNetworkMsg() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
							return -1;
						}

						int nClientID = TickerPlant_Common.CConstants.CLIENT_MGR;

						// Same send rule as the add method: the batch goes out only while the
						// connection status is 1.
						if ((1 == (m_objCommCliInterfaceInfo.GetConnectionOpenStatus())) && (-1 == SendMessageToCommCliInterface(nClientID, arrCntrlBCastInReqMsg, arrCntrlBCastInReqMsg.Length)))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAODelBCastRequest()", " SendMessageToCommCliInterface() Failed.", TickerPlant_Common.CConstants.BUFFER_INFO);
							return -1;
						}
					}
					nCurrentCount = 0;
				}

				// Same throttle as the add method, using the same shared counters.
				if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}

				// Any scrips left in the refresh list are re-added here after the batch is
				// handled. Instance counts are restored around the call in the same way.
				if (objNSECOMFAOBCastAllScrips.Count > 0)
				{
					int nSentInsCount = 0;
					int nTotInsCount = 0;
					// A value of 1 re-adds as FIXED and offsets the market-watch count. A value of
					// 2 re-adds as NONFIXED. Both use the current item's key for the instance
					// counts.
					if (nIsAllBCastSent == 1)
					{
						m_objControlBCastMonitor.GetInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), ref nSentInsCount, ref nTotInsCount);
                        ProcessNSECOMFAOCntrlBCast(objNSECOMFAOBCastAllScrips, (short)(enumBCastInfo.eBCASTINFO_FIXED));
						m_nBCastSentForMarketWatch--;
						m_objControlBCastMonitor.UpdateInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), nSentInsCount, nTotInsCount);
					}
					else if (nIsAllBCastSent == 2)
					{
						m_objControlBCastMonitor.GetInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), ref nSentInsCount, ref nTotInsCount);
                        ProcessNSECOMFAOCntrlBCast(objNSECOMFAOBCastAllScrips, (short)(enumBCastInfo.eBCASTINFO_NONFIXED));
						m_objControlBCastMonitor.UpdateInstanceCount(f_objNSECOMFAOArrayList[i].ToString(), nSentInsCount, nTotInsCount);
					}
					objNSECOMFAOBCastAllScrips.Clear();
				}
			}
			return 0;
		}
		#endregion
		#endregion
	}
}
