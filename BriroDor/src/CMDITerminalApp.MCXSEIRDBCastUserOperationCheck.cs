/*
 * Builds and sends batched subscribe and unsubscribe control-broadcast messages for records in
 * segment 34, instrument type 2, to the comm-client interface, after a user-privilege check. The
 * add path takes profile-request structs; the delete path takes '|'-separated keys of the kind the
 * add path builds with CreateKey. Both keep per-key instance bookkeeping in
 * m_objControlBCastMonitor, pack up to 20 records per message and sleep 100 ms after every 20
 * packed records while m_nBCastProcessedItems is below m_nBCastTotalItemsToBeProcess. When type 3
 * (market depth) replaces a touchline subscription, or the reverse, each method calls the other
 * once for a single key. The add path sets m_objControlBCastMonitor.m_bIsMDAddSent around its call
 * so the delete path packs the record directly instead of doing its own instance bookkeeping.
 */
#region Namespace Inclusions

using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Configuration.Install;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using Microsoft.Win32;

#endregion

namespace BriroDor
{
    /// <summary>
    /// Main form (a mdi container) for the terminal application
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region MCXSE Methods

        /// <summary>
        /// Packs the records in f_objMCXSETouchlineProfileData into subscribe messages and sends
        /// each batch as soon as it fills or the list ends; f_nControlBCastType 3 gets its own
        /// message code and bookkeeping, while 1 and 2 share a path. Returns -1 at the first
        /// failure, and batches already sent stay sent; otherwise it returns 0.
        /// </summary>
        private short ProcessMCXSEIRDCntrlBCast(ArrayList f_objMCXSETouchlineProfileData, short f_nControlBCastType)
        {

	    // The privilege result must be exactly 1; any other value returns 0 with nothing sent and
	    // no counters changed.
	    if (1 != m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2))
	    {
		    return 0;
	    }

	    // nIndex counts records packed into the current message and goes back to 0 after each
	    // flush.
	    int nIndex = 0;

	    // nLoop counts items consumed, packed or not, so the last item can trigger a flush of a
	    // partial batch when compared with nDataCount.
	    int nLoop = 0;

	    // For an empty list the loop never runs and the method returns 0 without sending anything.
	    int nDataCount = f_objMCXSETouchlineProfileData.Count;

	    // 0 means the current item is packed into the outgoing message; it is set through ref by
	    // CheckAndAddScripInstances and forced to 1 for types 1 and 2 while market-depth instances
	    // exist for the key.
	    short nOptionStatus = 0;

	    // One message struct is reused for every batch; its header and record array are rebuilt
	    // each time nIndex is back at 0.
	    TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg stMCXSEControlBCast = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg();

	    
	    foreach(object objMCXSETouchlineProfile in f_objMCXSETouchlineProfileData)
	    {
		    // Counted before any check can fail. The delete method and nested calls share this
		    // counter, and it is compared with m_nBCastTotalItemsToBeProcess for throttling.
		    m_nBCastProcessedItems++;

		    // The list must hold only these structs; anything else makes the cast throw
		    // InvalidCastException.
		    TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq stMCXSEIRDProfileRequest = (TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq)objMCXSETouchlineProfile;

		    // A fresh header and 50-slot array are created only at the start of each batch, so
		    // records from a flushed batch are not carried over. Because the batch flushes at 20,
		    // at most 20 of the 50 slots are filled.
		    if(nIndex == 0)
		    {
			    stMCXSEControlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();

			    stMCXSEControlBCast.InfoFeedMsgHeader.InstrumentType = 2;

			    stMCXSEControlBCast.InfoFeedMsgHeader.SegmentId = 34;

                // Type 3 uses 10128; types 1 and 2 use 10130. The delete method uses the matching
                // codes 10129 and 10131.
                if (f_nControlBCastType == 3)
                {
                    stMCXSEControlBCast.InfoFeedMsgHeader.MsgCode = 10128;
                }
                else
                {
                    stMCXSEControlBCast.InfoFeedMsgHeader.MsgCode = 10130;
                }
			    
			    stMCXSEControlBCast.MCXSEIRDProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq[50];
		    }

		    string strFileKey = "";

		    // ProcessMCXSEIRDDelBCastRequest splits this key on '|' and reads fields 2 to 6 back
		    // as FTCode, underlying, option type, expiry and strike, so the key layout and that
		    // parsing must stay in step. A failure here returns -1 and drops any records already
		    // packed into the current batch.
		    if(-1 == TickerPlant_MCX_SE.CMCXSEIRDTouchlineDetail.CreateKey(34, 2, stMCXSEIRDProfileRequest.FTCode, stMCXSEIRDProfileRequest.IdentifierOfTheUnderlying, stMCXSEIRDProfileRequest.MCXSEOptionType, stMCXSEIRDProfileRequest.MCXSEContractExpiry, stMCXSEIRDProfileRequest.MCXSEStrikePrice, ref strFileKey))
		    {
			    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDCntrlBCast()",
				    "CMCXSEIRDTouchlineDetail.CreateKey() Failed.", 1);

			    return -1;
		    }

            // The market-watch counter grows only when the key has no fixed broadcast yet, which
            // makes the first fixed subscriber the one that counts.
            if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
            {
                if (1 != m_objControlBCastMonitor.IsKeyExistForFixedBCast(strFileKey.Trim()))
                {
                    m_nBCastSentForMarketWatch++;
                }
            }

		    // Reset for every item so the previous item's status cannot decide whether this one is
		    // packed.
		    nOptionStatus = 0;
		    // For a market-depth request on a key already tracked without market-depth instances,
		    // the existing touchline subscription is torn down through the delete method before
		    // the market-depth instance is added.
		    if (f_nControlBCastType == 3)
		    {
			    if(true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strFileKey.Trim()))
			    {
				    //Previously market depth was on
				    CControlBCastDetail objControlBCast = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strFileKey];

				    int nInstancesCount = 0;

				    // A non-zero count means market depth is already active for this key, so
				    // nothing is torn down.
				    objControlBCast.GetMarketDepthInstancesCount(ref nInstancesCount);

				    if (nInstancesCount == 0 && objControlBCast != null)
				    {
					    objControlBCast.GetFixedInstancesCount(ref nInstancesCount); //Non Fixed instances are converted to fixed instances, so checking fixed instances
					    // Fixed instances take precedence; non-fixed ones are checked only when no
					    // fixed instances exist, so at most one delete is sent per item.
					    if (nInstancesCount > 0)
					    {
						    ArrayList objMCXSEArrayList = new ArrayList();

						    objMCXSEArrayList.Add(strFileKey);

                            // force IRD delete to only go to client tx queue and not to overall tx queue.
                            // also supress FA delete which are caused by recursive calls.  IR add will 
                            // cause 'refresh' in FA data on client so it is not required to send FA delete
                            // explicitly.  
                            m_objControlBCastMonitor.m_bIsMDAddSent = true;

						    // The delete call holds one key, so it flushes and sends its own 10131
						    // message at once, before this method's 10128 batch goes out. It also
						    // adds to the shared m_nBCastProcessedItems and m_nBCastSentItems. Its
						    // type-1 path lowers m_nBCastSentForMarketWatch when
						    // IsLastInstancesForFixedBCast returns 1, which the increment below
						    // offsets.
						    ProcessMCXSEIRDDelBCastRequest(objMCXSEArrayList, 1);

						    // If this is the only instance for this subscribe
						    // request then the count would have to be increased.
						    // This is easiest to be done here rather than in 
						    // ProcessMCXSEIRDDelBCastRequest function since to 
						    // be very accurate lot of interface changes would 
						    // have to be brought-in
						    if (nInstancesCount == 1)
						    {
							    m_nBCastSentForMarketWatch++;
						    }

                            // Must be cleared again, or later stand-alone deletes of type 1 or 2
                            // would skip CheckAndDeleteScripInstances and leave the instance
                            // counts stale.
                            m_objControlBCastMonitor.m_bIsMDAddSent = false;
					    }
					    else
					    {
						    objControlBCast.GetNonFixedInstancesCount(ref nInstancesCount);
						    if (nInstancesCount > 0)
						    {
							    ArrayList objMCXSEArrayList = new ArrayList();

							    objMCXSEArrayList.Add(strFileKey);

							    // force IRD delete to only go to client tx queue and not to overall tx queue.
							    // also supress FA delete which are caused by recursive calls.  IR add will 
							    // cause 'refresh' in FA data on client so it is not required to send FA delete
							    // explicitly.  
							    m_objControlBCastMonitor.m_bIsMDAddSent = true;

							    // The delete path touches m_nBCastSentForMarketWatch only for
							    // types 1 and 3, so type 2 needs no offset here.
							    ProcessMCXSEIRDDelBCastRequest(objMCXSEArrayList, 2);

							    m_objControlBCastMonitor.m_bIsMDAddSent = false;
						    }
					    }
				    }
			    }
	 
			    // The market-depth instance is registered only after any tear-down. The
			    // nOptionStatus this call returns decides whether the record joins the 10128
			    // batch.
			    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strFileKey.Trim(), f_nControlBCastType, 1, ref nOptionStatus))
			    {
				    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDCntrlBCast()", 
					    "CheckAndAddScripInstances() Failed.", 1);

				    return -1;
			    }
		    }
		    
		    // Types 1 and 2 register the instance first and may then be overridden by the
		    // market-depth check below.
		    if (f_nControlBCastType == 1 || f_nControlBCastType == 2) 
		    {
			    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strFileKey.Trim(), f_nControlBCastType, 1, ref nOptionStatus))
			    {
				    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDCntrlBCast()", 
					    "CheckAndAddScripInstances() Failed.", 1);

				    return -1;
			    }
        
			    // All Fixed Instances of Token Request in Market Watch 
                if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strFileKey.Trim()))
			    {
				    CControlBCastDetail objControlBCast = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strFileKey.Trim()];
				    int nInstancesCount = 0;
				    objControlBCast.GetMarketDepthInstancesCount(ref nInstancesCount);
				    // While the key has market-depth instances, the touchline subscription is
				    // registered but not sent.
				    if (nInstancesCount > 0)
				    {
					    nOptionStatus = 1;
				    }
			    }
		    }

		    // The option type goes into a fresh 3-byte array; Buffer.BlockCopy throws if the
		    // source is longer than 3 bytes.
		    if(nOptionStatus == 0)
		    {
			    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEOptionType = new byte[3];

			    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].FTCode = stMCXSEIRDProfileRequest.FTCode;            
			    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].IdentifierOfTheUnderlying = stMCXSEIRDProfileRequest.IdentifierOfTheUnderlying;
			    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEContractExpiry = stMCXSEIRDProfileRequest.MCXSEContractExpiry;
			    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEStrikePrice = stMCXSEIRDProfileRequest.MCXSEStrikePrice;
			    Buffer.BlockCopy(stMCXSEIRDProfileRequest.MCXSEOptionType, 0, stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEOptionType, 0, stMCXSEIRDProfileRequest.MCXSEOptionType.Length);

			    // nIndex and m_nBCastSentItems advance only for records actually packed, so
			    // suppressed items neither fill a batch nor count toward throttling.
			    nIndex++;
			    m_nBCastSentItems++;
		    }

		    nLoop++;
		    
		    // With 45 items all packed, messages of 20, 20 and 5 records are sent. If the last
		    // item is suppressed, the partial batch still flushes because nLoop reaches
		    // nDataCount. If nothing was packed, nIndex is 0 and nothing is sent.
		    if(nIndex >= 20 || nLoop >= nDataCount)
		    {
			    if(nIndex > 0)
			    {
				    stMCXSEControlBCast.NoOfRecords = nIndex;
				    // Trims the unused slots from the full struct size: with NoOfRecords 5 the
				    // length is the full size minus 45 record sizes. The send buffer is allocated
				    // to exactly this length.
				    stMCXSEControlBCast.InfoFeedMsgHeader.MsgLength = (System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq())) + (stMCXSEControlBCast.NoOfRecords * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq())));

				    byte[] byBuffer = new byte[stMCXSEControlBCast.InfoFeedMsgHeader.MsgLength];
				    // On failure the method returns -1, and the batch and any remaining items are
				    // not sent.
				    if(-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stMCXSEControlBCast, ref byBuffer))
				    {
					    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDCntrlBCast()", 
						    "ConvertHostMsgToNetworkMsg() Failed.", 1);

					    return -1;                            

				    }

				    int nDestination = 100;

				    // If the connection is not open, the batch is skipped without an error and
				    // nIndex still resets, so those records are never sent.
				    if(1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
				    {
					    if(-1 == SendMessageToCommCliInterface(nDestination, byBuffer, byBuffer.Length))
					    {
						    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDCntrlBCast()", 
							    "SendMessageToCommCliInterface() Failed.", 1);

						    return -1;
					    }
				    }
			    }
			    // Back at 0, the next item rebuilds the header and record array for a new batch.
			    nIndex = 0;
		    }

		    //Send Data at a Rate of 20 Packets per 100 ms
		    if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
		    {
			    // Throttling runs only while shared totals show items remaining. It blocks the
			    // calling thread for 100 ms after every 20 packed records, and records from nested
			    // calls count toward the 20.
			    if (m_nBCastSentItems >= 20)
			    {
				    Thread.Sleep(100);
				    m_nBCastSentItems = 0;
			    }
		    }
	    }
	    // Returns 0 even when records were suppressed or skipped because the connection was
	    // closed.
	    return 0;
        }

	/// <summary>
	/// Packs unsubscribe records for '|'-separated keys and sends them in batches of up to 20. Each
	/// entry needs at least 7 fields; fields 2, 3, 5 and 6 must be integers or Convert.ToInt32
	/// throws, and field 4 is ASCII text of at most 3 bytes.
	/// </summary>
	private short ProcessMCXSEIRDDelBCastRequest(ArrayList f_objMCXSEArrayList, short f_nControlBCastType)
	  	{
		    // A null list logs and returns -1. An empty list passes this check and returns 0
		    // without sending.
		    if (null == f_objMCXSEArrayList)
		    {
			    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDDelBCastRequest()",
				    "       ProcessMCXSEIRDDelBCastRequest() Failed.", 1);

			    return -1;            
		    }

		    // Only a privilege result of 0 stops here, whereas the add method requires exactly 1,
		    // so other non-zero results proceed.
		    if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2))
		    {
			    return 0;
		    }

		    TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg stMCXSEControlBCast = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg();

		    int nItem = 0;

		    int nLoop = 0;

		    int nIndex = 0;

		    int nDataCount = f_objMCXSEArrayList.Count;

		    // nLoop advances together with nItem, so indexing by nLoop reads each entry once, in
		    // order.
		    for (nItem = 0; nItem < nDataCount; nItem++)
		    {
			    string strTouchlineDetail = f_objMCXSEArrayList[nLoop].ToString();

			    string strTemp = strTouchlineDetail;

			    string[] strTouchlineInfo = strTemp.Split(new Char[] { '|' });

			    m_nBCastProcessedItems++;

			    // Same batch-start pattern as the add method: type 3 uses 10129, and types 1 and 2
			    // use 10131.
			    if(0 == nIndex)
			    {
				    stMCXSEControlBCast.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();

				    stMCXSEControlBCast.InfoFeedMsgHeader.InstrumentType = 2;

				    stMCXSEControlBCast.InfoFeedMsgHeader.SegmentId = 34;

				    if (f_nControlBCastType == 3)
				    {
					    stMCXSEControlBCast.InfoFeedMsgHeader.MsgCode = 10129;
				    }
				    else
				    {
					    stMCXSEControlBCast.InfoFeedMsgHeader.MsgCode = 10131;
				    }

				    stMCXSEControlBCast.MCXSEIRDProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq[50];
			    }

                if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
                {
                    // Mirrors the add method's increment: the counter drops when this is the last
                    // fixed instance for the key.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strTouchlineDetail))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }
    			
                // Per item, 1 means the common block after the type branches packs the record and
                // deletes the cached touchline and additional info.
                short nOptionStatus = 0;

                if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
                {
                    // On the normal path, CheckAndDeleteScripInstances removes the instance and
                    // sets nOptionStatus to decide whether an unsubscribe goes out.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTouchlineDetail, f_nControlBCastType, ref nOptionStatus))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFADelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }
                    }
                    else
                    {
                        // Reached when the add method is tearing down a touchline subscription for
                        // market depth. The record is packed and the cached info deleted without
                        // changing instance counts. nOptionStatus stays 0, so the common block
                        // below does not pack it twice. Fields 0 and 1 are passed here, where the
                        // common block passes 34 and 2.
                        byte[] bMCXSEOptType = Encoding.ASCII.GetBytes(strTouchlineInfo[4]);

                        stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].IdentifierOfTheUnderlying = Convert.ToInt32(strTouchlineInfo[3]);
                        stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEContractExpiry       = Convert.ToInt32(strTouchlineInfo[5]);
                        stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEStrikePrice          = Convert.ToInt32(strTouchlineInfo[6]);

                        stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEOptionType = new byte[3];
                        Buffer.BlockCopy(bMCXSEOptType, 0, stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEOptionType, 0, bMCXSEOptType.Length);            
                        stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].FTCode = Convert.ToInt32(strTouchlineInfo[2]);

                        m_objMCXSEDataInfo.DeleteMCXSEIRDTouchlineInfo(Convert.ToInt32(strTouchlineInfo[2]), Convert.ToInt32(strTouchlineInfo[3]), bMCXSEOptType, Convert.ToInt32(strTouchlineInfo[5]), Convert.ToInt32(strTouchlineInfo[6]));
                        m_objMCXSEDataInfo.DeleteMCXSEIRDAdditionalInfo(Convert.ToInt32(strTouchlineInfo[0]), Convert.ToInt32(strTouchlineInfo[1]), Convert.ToInt32(strTouchlineInfo[2]), Convert.ToInt32(strTouchlineInfo[3]), bMCXSEOptType, Convert.ToInt32(strTouchlineInfo[5]), Convert.ToInt32(strTouchlineInfo[6]));

                        nIndex++;
                        m_nBCastSentItems++;
                    }
                }
                else if (f_nControlBCastType == 3)
                {
                    // For type 3, keys not tracked in the monitor leave nOptionStatus at 0, so
                    // nothing is packed for them.
                    if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strTouchlineDetail))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTouchlineDetail, f_nControlBCastType, ref nOptionStatus))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDDelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);

                            return -1;
                        }

                        CControlBCastDetail objControlBCast = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strTouchlineDetail];

                        int nInstancesCount = 0;

                        // A status of 1 means the market-depth instance was removed. If touchline
                        // subscribers remain, they are re-subscribed through the add method before
                        // the market-depth delete is packed.
                        if (nOptionStatus == 1)
                        {
                            if (objControlBCast != null)
                            {
                                int nInstanceCntFixed = 0;
                                int nInstanceCntNonFixed = 0;

                                objControlBCast.GetFixedInstancesCount(ref nInstancesCount);
                                if (nInstancesCount > 0)
                                {
                                    // Since we are going to prepare IR profile request
                                    // and increment the BCast count here, storing the 
                                    // fixed and non fixed instances count through 
                                    // GetInstanceCount Function and get back the count
                                    // at the end through UpdateInstanceCount Function
                                    m_objControlBCastMonitor.GetInstanceCount(strTouchlineDetail,
                                        ref nInstanceCntNonFixed, ref nInstanceCntFixed);

                                    ArrayList objMCXSEArrayList = new ArrayList();

                                    TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq stMCXSEIRDProfileRequest = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq();

                                    // The key is split again and fields 2 to 6 rebuild the profile
                                    // request. The option type comes from strTouchlineInfo, which
                                    // is a split of the same string.
                                    string[] strUnderlyingIdentifier = strTouchlineDetail.Split(new Char[] { '|' });

                                    int nUnderlyingId = Convert.ToInt32(strUnderlyingIdentifier[2]);

                                    byte[] bMCXSEOptType = Encoding.ASCII.GetBytes(strTouchlineInfo[4]);

                                    stMCXSEIRDProfileRequest.FTCode = nUnderlyingId;
                                    stMCXSEIRDProfileRequest.IdentifierOfTheUnderlying = Convert.ToInt32(strUnderlyingIdentifier[3]);
                                    stMCXSEIRDProfileRequest.MCXSEContractExpiry = Convert.ToInt32(strUnderlyingIdentifier[5]);
                                    stMCXSEIRDProfileRequest.MCXSEStrikePrice = Convert.ToInt32(strUnderlyingIdentifier[6]);

                                    stMCXSEIRDProfileRequest.MCXSEOptionType = new byte[3];
                                    Buffer.BlockCopy(bMCXSEOptType, 0, stMCXSEIRDProfileRequest.MCXSEOptionType, 0, bMCXSEOptType.Length);

                                    objMCXSEArrayList.Add(stMCXSEIRDProfileRequest);

                                    // The add method's type-1 path never enters its type-3 branch,
                                    // so nesting stops at one level. It sends its own 10130
                                    // message at once, before this method's 10129 batch, and adds
                                    // to the shared counters.
                                    ProcessMCXSEIRDCntrlBCast(objMCXSEArrayList, 1);

                                    // since the BCast is sent with FixedInstance count beding incremented, making it
                                    // as Progressive
                                    m_nBCastSentForMarketWatch--;

                                    // Restoring Original count
                                    m_objControlBCastMonitor.UpdateInstanceCount(strTouchlineDetail,
                                        nInstanceCntNonFixed, nInstanceCntFixed);
                                }
                                else
                                {
                                    objControlBCast.GetNonFixedInstancesCount(ref nInstancesCount);
                                    if (nInstancesCount > 0)
                                    {
                                        // Since we are going to prepare IR profile request
                                        // and increment the BCast count here, storing the 
                                        // fixed and non fixed instances count through 
                                        // GetInstanceCount Function and get back the count
                                        // at the end through UpdateInstanceCount Function
                                        m_objControlBCastMonitor.GetInstanceCount(strTouchlineDetail,
                                            ref nInstanceCntNonFixed, ref nInstanceCntFixed);

                                        ArrayList objMCXSEArrayList = new ArrayList();

                                        TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq stMCXSEIRDProfileRequest = new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq();

                                        string[] strUnderlyingIdentifier = strTouchlineDetail.Split(new Char[] { '|' });

                                        int nUnderlyingId = Convert.ToInt32(strUnderlyingIdentifier[2]);

                                        byte[] bMCXSEOptType = Encoding.ASCII.GetBytes(strTouchlineInfo[4]);

                                        stMCXSEIRDProfileRequest.MCXSEOptionType = new byte[3];

                                        stMCXSEIRDProfileRequest.FTCode = nUnderlyingId;
                                        stMCXSEIRDProfileRequest.IdentifierOfTheUnderlying = Convert.ToInt32(strUnderlyingIdentifier[3]);
                                        stMCXSEIRDProfileRequest.MCXSEContractExpiry = Convert.ToInt32(strUnderlyingIdentifier[5]);
                                        stMCXSEIRDProfileRequest.MCXSEStrikePrice = Convert.ToInt32(strUnderlyingIdentifier[6]);
                                        Buffer.BlockCopy(bMCXSEOptType, 0, stMCXSEIRDProfileRequest.MCXSEOptionType, 0, bMCXSEOptType.Length);

                                        objMCXSEArrayList.Add(stMCXSEIRDProfileRequest);

                                        // The add method changes m_nBCastSentForMarketWatch only
                                        // for types 1 and 3, so no decrement follows for type 2.
                                        ProcessMCXSEIRDCntrlBCast(objMCXSEArrayList, 2);

                                        // Restoring Original count
                                        m_objControlBCastMonitor.UpdateInstanceCount(strTouchlineDetail,
                                            nInstanceCntNonFixed, nInstanceCntFixed);
                                    }
                                }
                            }
                        }
                    }
                }

                // Packs the record and removes the cached touchline and additional info. Segment
                // and instrument are passed as 34 and 2, not as key fields 0 and 1.
                if (nOptionStatus == 1)
                {
    						
                    int nFTCode = Convert.ToInt32(strTouchlineInfo[2]);
                    int nIdentifierOfTheUnderlying = Convert.ToInt32(strTouchlineInfo[3]);
                    int nMCXSEContractExpiry = Convert.ToInt32(strTouchlineInfo[5]);
                    int nMCXSEStrikePrice = Convert.ToInt32(strTouchlineInfo[6]);
                    byte[] bMCXSEOptType = Encoding.ASCII.GetBytes(strTouchlineInfo[4]);

                    // As in the add method, an option type longer than 3 bytes makes
                    // Buffer.BlockCopy throw.
                    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEOptionType = new byte[3];

                    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].FTCode = nFTCode;            
                    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].IdentifierOfTheUnderlying = nIdentifierOfTheUnderlying;
                    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEContractExpiry = nMCXSEContractExpiry;
                    stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEStrikePrice = nMCXSEStrikePrice;
                    Buffer.BlockCopy(bMCXSEOptType, 0, stMCXSEControlBCast.MCXSEIRDProfileReq[nIndex].MCXSEOptionType, 0, bMCXSEOptType.Length);

                    m_objMCXSEDataInfo.DeleteMCXSEIRDTouchlineInfo(nFTCode, nIdentifierOfTheUnderlying, bMCXSEOptType, nMCXSEContractExpiry, nMCXSEStrikePrice);
                    m_objMCXSEDataInfo.DeleteMCXSEIRDAdditionalInfo(34, 2, nFTCode, nIdentifierOfTheUnderlying, bMCXSEOptType, nMCXSEContractExpiry, nMCXSEStrikePrice);

    						
                    nIndex++;
                    m_nBCastSentItems++;
                }

                nLoop++;
    						
                // Same flush rule as the add method: at 20 packed records or after the last entry,
                // and only if at least one record was packed.
                if (nIndex >= 20 || nLoop >= nDataCount)
                {
                    if (nIndex > 0)
                    {
                        stMCXSEControlBCast.NoOfRecords = nIndex;
                        // Full struct size minus the unused record slots; with 3 records that is
                        // the full size minus 47 record sizes.
                        stMCXSEControlBCast.InfoFeedMsgHeader.MsgLength = (System.Runtime.InteropServices.Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDCntrlBCastReqMsg()) - (50 * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq())) + (stMCXSEControlBCast.NoOfRecords * Marshal.SizeOf(new TickerPlant_MCX_SE.tagInfoFeedMCXSEIRDProfileReq())));

                        byte[] byBuffer = new byte[stMCXSEControlBCast.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stMCXSEControlBCast, ref byBuffer))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDDelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 1);

                            return -1;
                        }
                        int nDestination = 100;

                        // A closed connection skips the send without an error, and nIndex still
                        // resets, so the batch is not retried.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nDestination, byBuffer, byBuffer.Length))
                            {
                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEIRDDelBCastRequest:SendMessageToCommCliInterface()",
                                    "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 1);

                                return -1;
                            }
                        }
                    }
                    nIndex = 0;
                }

                //Send Data at a Rate of 20 Packets per 100 ms
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems)
                {
                    // The same shared counters and 100 ms pause as the add method, so records from
                    // both methods add toward the 20.
                    if (m_nBCastSentItems >= 20)
                    {
                        Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
            }
            // Returns 0 even when entries were skipped or unsent.
            return 0;
        }
        #endregion

	#region Broadcast For Overnight window checking based on session FlushOutTime

        /// <summary>
        /// Returns 0 without reading either argument, so callers always see 0.
        /// </summary>
        public short CheckIntegrityOfUserOperation(int f_nBroadCastRecords, short f_nUIChangeWays)
	    {
		    return 0;
	    }
	    #endregion
    }
}
