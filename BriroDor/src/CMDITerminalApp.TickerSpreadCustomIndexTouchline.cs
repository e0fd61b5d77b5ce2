/*
 * Builds and sends batched delete requests for BSEINX futures-index scrips to the back end, and
 * builds touchline messages for spread symbols, custom indices and world economic indicators. Each
 * touchline message goes either to one given window or, when no window is given, to
 * ProcessOtherWindowMessages. On the delete path, each pipe-separated scrip key is checked against
 * the control broadcast monitor's instance counts. The local BSEINX market-picture and additional
 * data for each deleted key is dropped, and up to 20 records are packed into one message, which is
 * converted to network form and sent through the CommCliInterface connection. Catch-up deletes for
 * keys that other users still hold are followed by a re-add through ProcessBSEINXCntrlBCast. The
 * broadcast counters m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch are
 * instance state that persists across calls and drives the pacing sleep.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;

namespace BriroDor
{
	/// <summary>
	/// Class CMDITerminalApp provides main host terminal functionality.
	/// It manages complete creation, displaying,updating,etc. of other window users like
	/// CFrmGetQuotes,CControlBCastMonitor,CfrmMarketWatch,CMessageBox,etc.
	///It also manages all communication related with InfoFeed host & back end.
	///To establish this it depends upon CCommCliInterface & CHostInterfaceListener.
	/// </summary>
	public partial class CMDITerminalApp : Form
	{
		/// <summary>
		/// Walks the list once and sends BSEINX delete requests in batches. Each element's
		/// ToString() is a pipe-separated scrip key. f_nControlBCastType selects the fixed,
		/// non-fixed or catch-up path. Returns -1 if the list is null, the monitor check fails,
		/// conversion fails or a send fails; otherwise returns 0. An early -1 leaves the records
		/// already placed in the current batch unsent, although earlier batches have already gone
		/// out.
		/// </summary>
		private short ProcessBSEINXDelBCastRequest(ArrayList f_objBSEINXArrayList, short f_nControlBCastType)
		{
			// A null list is logged as critical and rejected before the privilege check runs.
			if (null == f_objBSEINXArrayList)
			{
				CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXDelBCastRequest()", " ProcessBSEINXDelBCastRequest() Failed.", 
					(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
				return -1;
			}

			// nIndex counts the records filled in the current outgoing batch and is also the next
			// free slot in BSEINXProfileReq. When it is zero, the message header and record array
			// are rebuilt before use.
			int nIndex = 0;

			//Check for the privillages.
			if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.eInfoFeedExchanges.MKT_INFEED_BSEINX, (int)TickerPlant_Global.eSegmentType.eSEGMENT_FUTURES))
			{
				// Without the BSEINX futures privilege, nothing is deleted and the call still
				// returns 0. A skipped request therefore looks the same as a processed one to the
				// caller.
				return 0;
			}
			// One request object is reused for every batch in this call. Its header and record
			// array are replaced each time nIndex returns to zero.
			TickerPlant_BSEINX.tagInfoFeedBSEINXCntrlBCastReqMsg objBSEINXDel;
			objBSEINXDel = new TickerPlant_BSEINX.tagInfoFeedBSEINXCntrlBCastReqMsg();
			int nIndexCAtchCompare = 0;
			int nIndex2 = 0;
			// The count is captured once. nIndexCAtchCompare drives the loop and nIndex2 indexes
			// the list, but both advance once per item, so they always hold the same value.
			int nCountFromFront = f_objBSEINXArrayList.Count;
			// Holds at most one catch-up re-add record at a time. The record is queued, flushed
			// and cleared within the same iteration.
			ArrayList objBSEINXArrList = new ArrayList();
			// Set to 1 for a fixed re-add and 2 for a non-fixed re-add. It is not reset between
			// items, but it is only read when a re-add record was queued in the same iteration,
			// which also sets it.
			short nBSEINXBcastType = 0;
			for (nIndexCAtchCompare = 0, nIndex2 = 0; nIndexCAtchCompare < nCountFromFront; nIndexCAtchCompare++)
			{
				// Key fields by index: [2] contract token, [3] asset code, [4] FT code, [5] asset
				// symbol, [6] instrument name, [7] expiry, [8] strike price, [9] option type.
				// Fields [0] and [1] are passed only to DeleteBSEINXAdditionalInfo on the
				// market-depth path. A non-numeric field makes Convert.ToInt32 throw, and fewer
				// than ten fields causes an index exception; neither is caught here.
				String strTemp = f_objBSEINXArrayList[nIndex2].ToString();
				String strTemp2 = strTemp;
				String[] arrstrTemp = strTemp2.Split('|');
				// Counts every item whether or not it yields a record. The pacing check below
				// compares this counter with m_nBCastTotalItemsToBeProcess.
				m_nBCastProcessedItems = m_nBCastProcessedItems + 1;
				if (nIndex == 0)
				{
					//Initialize to default..And then instantiate.
					objBSEINXDel.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
					// Every record in one message shares this header: BSEINX segment, FUTIDC
					// instrument type, and the catch-up or plain delete message code chosen from
					// f_nControlBCastType.
					objBSEINXDel.InfoFeedMsgHeader.InstrumentType = (int)TickerPlant_Common.eInfoFeedInstrumentType.INSTRUMENT_TYPE_FUTIDC;
					objBSEINXDel.InfoFeedMsgHeader.SegmentId = (int)TickerPlant_Common.eInfoFeedExchanges.MKT_INFEED_BSEINX;
					if ((int)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_CATCHUP == f_nControlBCastType)
					{
						objBSEINXDel.InfoFeedMsgHeader.MsgCode = (int)TickerPlant_Common.eInfoFeedMessageCodes.BROADCSAT_DELETE_CATCHUP_REQUEST_TO_BACKEND;
					}
					else
					{
						objBSEINXDel.InfoFeedMsgHeader.MsgCode = (int)TickerPlant_Common.eInfoFeedMessageCodes.BROADCSAT_DELETE_REQUEST_TO_BACKEND;
					}
					// A fresh array sized to the maximum instrument count. Only slots below nIndex
					// are filled, and the length computed at send time excludes the rest.
					objBSEINXDel.BSEINXProfileReq = new TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq[TickerPlant_BSEINX.CBSEINXConstants.INFOFEED_BSEINX_MAX_NO_OF_INSTRUMENTS];
				}
				if ((int)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_FIXED == f_nControlBCastType ||
					(int)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_CATCHUP == f_nControlBCastType)
				{
					// For fixed and catch-up deletes, when the monitor reports this key as the
					// last fixed instance, the market-watch sent count drops by one before any
					// record is built.
					if ((int)eBoolean.eTRUE == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strTemp))
					{
						m_nBCastSentForMarketWatch = m_nBCastSentForMarketWatch - 1;
					}
				}

				// Filled by CheckAndDeleteScripInstances through ref. When it comes back as eTRUE,
				// the block after these branches adds a delete record for the key. While it stays
				// 0, that block is skipped.
				short nTempDeleteFlag = 0;
				if ((int)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_FIXED == f_nControlBCastType ||
					(int)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_NON_FIXED == f_nControlBCastType)
				{
					//Decrement instances only for the non mktwatch scrips.
					//Scrips for mktwatch are already been handled.
					if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						// When no market-depth add was sent, the monitor decrements this key's
						// instances and sets the delete flag. A failure here aborts the whole call
						// with -1.
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTemp, f_nControlBCastType, ref nTempDeleteFlag))
						{
							CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXDelBCastRequest()", " " +
								"CheckAndDeleteScripInstances() Failed.", 
								(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
							return -1;
						}
					}
					else
					{
						//At the time of Market Depth delete not Decreament Instance.
						//We only  need to Decreament Instance When ADD is not Sent/MD window opens.
						objBSEINXDel.BSEINXProfileReq[nIndex].FTCode = Convert.ToInt32(arrstrTemp[4]);
						objBSEINXDel.BSEINXProfileReq[nIndex].AssetCode = Convert.ToInt32(arrstrTemp[3]);
						objBSEINXDel.BSEINXProfileReq[nIndex].ContractTokenNo = Convert.ToInt32(arrstrTemp[2]);
						objBSEINXDel.BSEINXProfileReq[nIndex].ExpiryDate = Convert.ToInt32(arrstrTemp[7]);
						objBSEINXDel.BSEINXProfileReq[nIndex].StrikePrice = Convert.ToInt32(arrstrTemp[8]);
						// Each sized array is replaced by the GetBytes result. The copies below
						// write only the string's ASCII bytes into a zeroed fixed-size field, and
						// Buffer.BlockCopy throws if a string is longer than its field.
						byte[] btTempOpTypeArr = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
						btTempOpTypeArr = System.Text.Encoding.ASCII.GetBytes(arrstrTemp[9]);
						byte[] btTempAssetSymbol = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
						btTempAssetSymbol = System.Text.Encoding.ASCII.GetBytes(arrstrTemp[5]);
						byte[] btInstName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
						btInstName = System.Text.Encoding.ASCII.GetBytes(arrstrTemp[6]);
						objBSEINXDel.BSEINXProfileReq[nIndex].OptionType = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
						Buffer.BlockCopy(btTempOpTypeArr, 0, objBSEINXDel.BSEINXProfileReq[nIndex].OptionType, 0, btTempOpTypeArr.Length);
						objBSEINXDel.BSEINXProfileReq[nIndex].InstrumentName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
						Buffer.BlockCopy(btInstName, 0, objBSEINXDel.BSEINXProfileReq[nIndex].InstrumentName, 0, btInstName.Length);
						objBSEINXDel.BSEINXProfileReq[nIndex].AssetSymbol = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
						Buffer.BlockCopy(btTempAssetSymbol, 0, objBSEINXDel.BSEINXProfileReq[nIndex].AssetSymbol, 0, btTempAssetSymbol.Length);
						// Argument order here is token [2], asset code [3], symbol [5], FT code
						// [4], name [6], expiry [7], strike [8], option type [9]. This order
						// differs from the field order in the key.
						m_objBSEINXDataInfo.DeleteBSEINXMarketPictureInfo(Convert.ToInt32(arrstrTemp[2]), Convert.ToInt32(arrstrTemp[3]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[5]), Convert.ToInt32(arrstrTemp[4]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[6]), Convert.ToInt32(arrstrTemp[7]), Convert.ToInt32(arrstrTemp[8]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[9]));
						// On this path the first two arguments come from key fields [0] and [1].
						// The shared delete block passes segment and instrument constants in their
						// place.
						m_objBSEINXDataInfo.DeleteBSEINXAdditionalInfo(Convert.ToInt32(arrstrTemp[0]), Convert.ToInt32(arrstrTemp[1]), Convert.ToInt32(arrstrTemp[2]), Convert.ToInt32(arrstrTemp[3]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[5]), Convert.ToInt32(arrstrTemp[4]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[6]), Convert.ToInt32(arrstrTemp[7]), Convert.ToInt32(arrstrTemp[8]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[9]));
						// Advancing nIndex moves to the next record slot. The sent counter feeds
						// the pacing check.
						nIndex = nIndex + 1;
						m_nBCastSentItems++;
					}
				}
				else if ((int)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_CATCHUP == f_nControlBCastType)					
				{
					//Just check if this scripkey existsin Currently added requests.
					//If found then don't sent a delay CCBD for this scrip.
					//But we need to update the hashtable & arraylist which is been used for CCBA for catchup.
					if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strTemp))
					{

						//It contains the key.. This scrip broadcast is not been deleted as scrip key requies by some other users.
						//Control BCast Request is Already added to Backend.We dont't need to send another request for that.
						//Sent Delete CCBD only if delay msgs for this scrip is not found.
						if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strTemp, f_nControlBCastType, ref nTempDeleteFlag))
						{
							CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXDelBCastRequest()", " " +
								"CheckAndDeleteScripInstances() Failed.", 
								(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
							return -1;
						}
						// The catch-up path reaches here only for keys still present in the
						// monitor's hashtable; other keys get neither a record nor a re-add. The
						// detail is read after CheckAndDeleteScripInstances has run on the key.
						CControlBCastDetail objTempControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strTemp];
						int nCountFrmDetailteHash = 0;
						// A re-add is considered only when the monitor flagged the key for
						// deletion. If fixed instances remain, a fixed re-add is queued with type
						// 1; otherwise, if non-fixed instances remain, a non-fixed re-add is
						// queued with type 2. For example, fixed 0 and non-fixed 2 yields type 2,
						// and fixed 0 and non-fixed 0 queues nothing.
						if ((int)TickerPlant_Common.eBoolean.eTRUE == nTempDeleteFlag)
						{
							if (null != objTempControlBCastDetail)
							{
								objTempControlBCastDetail.GetFixedInstancesCount(ref nCountFrmDetailteHash);
								if (0 < nCountFrmDetailteHash)
								{
									//Scrips for marketwatch are bseinx futures....		
									TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq objBSEINXCatchDel = new TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq();
									// Splits the same key again, so strArrMktVal and arrstrTemp
									// hold identical values. The record mixes fields from both
									// arrays.
									string[] strArrMktVal = strTemp.Split('|');
									int nFTCode = Convert.ToInt32(arrstrTemp[4]);
									int nAssetCode = Convert.ToInt32(arrstrTemp[3]);
									int nContractTokenNo = Convert.ToInt32(arrstrTemp[2]);
									int nExpiryDate = Convert.ToInt32(strArrMktVal[7]);
									byte[] _btTempOpTypeArr = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
									byte[] btTempMinorName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
									byte[] btTempCategoryName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
									btTempCategoryName = System.Text.Encoding.ASCII.GetBytes(strArrMktVal[5]);
									btTempMinorName = System.Text.Encoding.ASCII.GetBytes(strArrMktVal[6]);
									_btTempOpTypeArr = System.Text.Encoding.ASCII.GetBytes(strArrMktVal[9]);
									objBSEINXCatchDel.FTCode = nFTCode;
									objBSEINXCatchDel.AssetCode = Convert.ToInt32(arrstrTemp[3]);
									objBSEINXCatchDel.ExpiryDate = nExpiryDate;
									objBSEINXCatchDel.StrikePrice = Convert.ToInt32(arrstrTemp[8]);
									objBSEINXCatchDel.ContractTokenNo = nContractTokenNo;
									objBSEINXCatchDel.OptionType = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
									objBSEINXCatchDel.InstrumentName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
									objBSEINXCatchDel.AssetSymbol = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
									Buffer.BlockCopy(_btTempOpTypeArr, 0, objBSEINXCatchDel.OptionType, 0, _btTempOpTypeArr.Length);
									Buffer.BlockCopy(btTempMinorName, 0, objBSEINXCatchDel.InstrumentName, 0, btTempMinorName.Length);
									Buffer.BlockCopy(btTempCategoryName, 0, objBSEINXCatchDel.AssetSymbol, 0, btTempCategoryName.Length);
									// Queuing a re-add forces the batch flush below in this same
									// iteration. The delete for this key therefore leaves before
									// ProcessBSEINXCntrlBCast re-adds it.
									objBSEINXArrList.Add(objBSEINXCatchDel);
									nBSEINXBcastType = 1;
								}
								else
								{
									objTempControlBCastDetail.GetNonFixedInstancesCount(ref nCountFrmDetailteHash);
									if (0 < nCountFrmDetailteHash)
									{
										TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq objBSEINXCatchNonFxd = new TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq();
										// The non-fixed re-add is built from the same key fields
										// as the fixed one; only the broadcast type passed on
										// later differs.
										String[] arrStrTempFNSL = strTemp.Split('|');
										int nLvlFTCode = Convert.ToInt32(arrStrTempFNSL[4]);
										int nLvlAssetCode = Convert.ToInt32(arrStrTempFNSL[3]);
										int nLvlStrikePrice = Convert.ToInt32(arrStrTempFNSL[8]);
										int nLvlExpiryDate = Convert.ToInt32(arrStrTempFNSL[7]);
										objBSEINXCatchNonFxd.OptionType = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
										objBSEINXCatchNonFxd.InstrumentName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
										objBSEINXCatchNonFxd.AssetSymbol = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
										byte[] btLvlTempMinorName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
										byte[] btLvlTempCategoryName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
										byte[] btLvlTempOpTypeArr = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
										btLvlTempCategoryName = System.Text.Encoding.ASCII.GetBytes(arrStrTempFNSL[5]);
										btLvlTempMinorName = System.Text.Encoding.ASCII.GetBytes(arrStrTempFNSL[6]);
										btLvlTempOpTypeArr = System.Text.Encoding.ASCII.GetBytes(arrStrTempFNSL[9]);
										objBSEINXCatchNonFxd.FTCode = nLvlFTCode;
										objBSEINXCatchNonFxd.AssetCode = Convert.ToInt32(arrstrTemp[3]);
										objBSEINXCatchNonFxd.ExpiryDate = nLvlExpiryDate;
										objBSEINXCatchNonFxd.StrikePrice = nLvlStrikePrice;
										objBSEINXCatchNonFxd.ContractTokenNo = Convert.ToInt32(arrstrTemp[2]);
										Buffer.BlockCopy(btLvlTempOpTypeArr, 0, objBSEINXCatchNonFxd.OptionType, 0, btLvlTempOpTypeArr.Length);
										Buffer.BlockCopy(btLvlTempMinorName, 0, objBSEINXCatchNonFxd.InstrumentName, 0, btLvlTempMinorName.Length);
										Buffer.BlockCopy(btLvlTempCategoryName, 0, objBSEINXCatchNonFxd.AssetSymbol, 0, btLvlTempCategoryName.Length);
										objBSEINXArrList.Add(objBSEINXCatchNonFxd);
										nBSEINXBcastType = 2;
									}
								}
							}
						}
					}
				}
				//Update the bit mask to delete..
				//We need to delete this always no matter it is added for only
				//Catch up..as this could be used by any other module in terminal.
				if ((int)TickerPlant_Common.eBoolean.eTRUE == nTempDeleteFlag)
				{
					// Shared by all three modes whenever the monitor set the delete flag. In
					// catch-up mode, one key can receive both this delete record and a re-add in
					// the same iteration.
					int nTempFTCode = Convert.ToInt32(arrstrTemp[4]);
					int nTempAssetCode = Convert.ToInt32(arrstrTemp[3]);
					int nTempContractTokenNo = Convert.ToInt32(arrstrTemp[2]);
					int nTempExpiryDate = Convert.ToInt32(arrstrTemp[7]);
					// The literal sizes here are discarded when GetBytes replaces each array. The
					// field widths that matter are the constants used for the destination arrays
					// below.
					byte[] btTempOpType = new byte[3];
					btTempOpType = System.Text.Encoding.ASCII.GetBytes(arrstrTemp[9]);
					byte[] btTempInstName = new byte[7];
					btTempInstName = System.Text.Encoding.ASCII.GetBytes(arrstrTemp[6]);
					byte[] btTempAssetSymbol = new byte[13];
					btTempAssetSymbol = System.Text.Encoding.ASCII.GetBytes(arrstrTemp[5]);
					// Fills slot nIndex with the same key fields as the market-depth path: FT code
					// [4], asset code [3], token [2], expiry [7], strike [8].
					objBSEINXDel.BSEINXProfileReq[nIndex].FTCode = nTempFTCode;
					objBSEINXDel.BSEINXProfileReq[nIndex].AssetCode = Convert.ToInt32(arrstrTemp[3]);
					objBSEINXDel.BSEINXProfileReq[nIndex].ContractTokenNo = Convert.ToInt32(arrstrTemp[2]);
					objBSEINXDel.BSEINXProfileReq[nIndex].ExpiryDate = Convert.ToInt32(arrstrTemp[7]);
					objBSEINXDel.BSEINXProfileReq[nIndex].StrikePrice = Convert.ToInt32(arrstrTemp[8]);
					objBSEINXDel.BSEINXProfileReq[nIndex].OptionType = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_OPTION_TYPE];
					objBSEINXDel.BSEINXProfileReq[nIndex].InstrumentName = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_INST_NAME];
					objBSEINXDel.BSEINXProfileReq[nIndex].AssetSymbol = new byte[TickerPlant_BSEINX.CTickerPlantBSEINXScripDetail.INFOFEED_BSEINX_MAX_ASSET_SYMBOL];
					Buffer.BlockCopy(btTempOpType, 0, objBSEINXDel.BSEINXProfileReq[nIndex].OptionType, 0, btTempOpType.Length);
					Buffer.BlockCopy(btTempInstName, 0, objBSEINXDel.BSEINXProfileReq[nIndex].InstrumentName, 0, btTempInstName.Length);
					Buffer.BlockCopy(btTempAssetSymbol, 0, objBSEINXDel.BSEINXProfileReq[nIndex].AssetSymbol, 0, btTempAssetSymbol.Length);
					int nTempEquityExpiryDate = -1;
					m_objBSEINXDataInfo.DeleteBSEINXMarketPictureInfo(Convert.ToInt32(arrstrTemp[2]), Convert.ToInt32(arrstrTemp[3]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[5]), Convert.ToInt32(arrstrTemp[4]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[6]), Convert.ToInt32(arrstrTemp[7]), Convert.ToInt32(arrstrTemp[8]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[9]));
					// Unlike the market-depth path, this call passes the BSEINX segment and FUTIDC
					// instrument constants instead of key fields [0] and [1].
					m_objBSEINXDataInfo.DeleteBSEINXAdditionalInfo((int)TickerPlant_Common.eInfoFeedExchanges.MKT_INFEED_BSEINX, (int)TickerPlant_Common.eInfoFeedInstrumentType.INSTRUMENT_TYPE_FUTIDC, Convert.ToInt32(arrstrTemp[2]), Convert.ToInt32(arrstrTemp[3]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[5]), Convert.ToInt32(arrstrTemp[4]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[6]), Convert.ToInt32(arrstrTemp[7]), Convert.ToInt32(arrstrTemp[8]), System.Text.Encoding.ASCII.GetBytes(arrstrTemp[9]));
					nIndex = nIndex + 1;
					m_nBCastSentItems++;
				}
				// nIndex2 is advanced before the flush test, so reaching the count means the item
				// just handled was the last one.
				nIndex2++;
				//If the batch is full, the last item is reached or a catch-up re-add follows, send the request.
				if (nIndex >= 20 || (nIndex2 >= nCountFromFront) || 0 < objBSEINXArrList.Count)
				{
					// A flush can happen with no records, for example when the last item produced
					// none. In that case nothing is sent, but nIndex is still reset. If every one
					// of 45 items yields a record, messages go out after items 20, 40 and 45,
					// carrying 20, 20 and 5 records.
					if (0 < nIndex)
					{
						objBSEINXDel.NoOfRecords = nIndex;
						// The length covers only the used slots: the full struct size, minus all
						// maximum-instrument record slots, plus NoOfRecords record sizes. With 5
						// records, the length is the fixed part plus 5 record sizes, and the
						// unused array tail is not sent.
						objBSEINXDel.InfoFeedMsgHeader.MsgLength = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_BSEINX.tagInfoFeedBSEINXCntrlBCastReqMsg)) 
							- TickerPlant_BSEINX.CBSEINXConstants.INFOFEED_BSEINX_MAX_NO_OF_INSTRUMENTS 
							* System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq)) 
							+ objBSEINXDel.NoOfRecords * System.Runtime.InteropServices.Marshal.SizeOf(typeof(TickerPlant_BSEINX.tagInfoFeedBSEINXProfileReq));
						// The buffer matches MsgLength, and ConvertHostMsgToNetworkMsg fills it by
						// ref.
						byte[] btTempMsg = new byte[objBSEINXDel.InfoFeedMsgHeader.MsgLength];
						if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objBSEINXDel, ref btTempMsg))
						{
							CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXDelBCastRequest()", "ConvertHostMsgToNetworkMsg Failed. <SendMessageToCommCliInterface -- 3>", 
								(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
							return -1;
						}
						short nTempReqType = (short)eInfoFeedBroadCastType.BROADCAST_COMM_CLI_INTERFACE;
						// When the connection is not open, the batch is skipped without a log
						// entry or error return, and the loop moves on to the next item.
						if ((int)eBoolean.eTRUE == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
						{
							if (-1 == SendMessageToCommCliInterface(nTempReqType,btTempMsg, btTempMsg.Length))
							{
								CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEINXDelBCastRequest:SendMessageToCommCliInterface()", "SendMessageToClientInterface failed <ProcessMCXDelBCastRequest>", 
                                    (short) CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
									return -1;
							}
						}
					}
					// Resetting nIndex makes the next item reinitialise the header and the record
					// array.
					nIndex = 0;
				}
				// Pacing: once 20 records have been counted and more items remain in the overall
				// total, the calling thread sleeps 100 ms and the counter restarts. The counter
				// counts records, not messages, and persists across calls.
				if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
				{
					System.Threading.Thread.Sleep(100);
					m_nBCastSentItems = 0;
				}
				//Catch up broadcast for bseinx.
				if (0 < objBSEINXArrList.Count)
				{
					// The key's instance counts are fetched before the re-add and handed back to
					// UpdateInstanceCount after it, so the call is bracketed by the values read
					// beforehand.
					int nInst = 0;
					int nNonInst = 0;
					if (1 == nBSEINXBcastType)
					{
						m_objControlBCastMonitor.GetInstanceCount(strTemp, ref nInst, ref nNonInst);
						ProcessBSEINXCntrlBCast(objBSEINXArrList, (short)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_FIXED);
						// Only a fixed re-add also lowers the market-watch sent count.
						m_nBCastSentForMarketWatch--;
						m_objControlBCastMonitor.UpdateInstanceCount(strTemp, nInst, nNonInst);
					}
					else
					{
						m_objControlBCastMonitor.GetInstanceCount(strTemp, ref nInst, ref nNonInst);
						ProcessBSEINXCntrlBCast(objBSEINXArrList, (short)TickerPlant_Common.eCntrlBCastReqType.CNTRLBCAST_REQTYPE_NON_FIXED);
						m_objControlBCastMonitor.UpdateInstanceCount(strTemp, nInst, nNonInst);
					}
					// Clearing the list here keeps each iteration to at most one re-add and stops
					// it from forcing further flushes.
					objBSEINXArrList.Clear();
				}
			}
			// Returns 0 even when some batches were skipped because the connection was closed.
			return 0;
		}

        /// <summary>
        /// Builds a touchline message for a spread symbol and passes it to a market-watch window or
        /// to the other windows. Returns -1 only when that delivery fails. Exceptions are logged
        /// and reported as 0.
        /// </summary>
        public short ProcessTickerSpreadTouchlineScrip(
            TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow,
            byte[] f_btSpreadSymbol)
        {
            try
            {
                // The trimmed string is used only as the hashtable key. The raw byte array is used
                // for the data lookup and for the copy into the message.
                string strTemp = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSpreadSymbol);

                Tickerplant_SpreadSymbol.CTickerPlantTickerSpreadInfo objLorvaDexTickerSpreadInfo = new Tickerplant_SpreadSymbol.CTickerPlantTickerSpreadInfo();
                // For a known symbol, the stored spread info is read into the object. If that read
                // returns -1, a default touchline header is filled in instead. An unknown symbol
                // gets the same defaults except that FTCode is left at its initial value.
                if (m_objSpreadSymbolHashtable.Contains(strTemp))
                {
                    if (-1 == m_objSpreadSymbolDataInfo.GetSpreadSymbolInfo(f_btSpreadSymbol, objLorvaDexTickerSpreadInfo))
                    {
                        //Data not yet initialized. Send Default.
                        Tickerplant_SpreadSymbol.SpreadSymbolDetails objSpreadSymbolDetails = new Tickerplant_SpreadSymbol.SpreadSymbolDetails();
                        objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nSegmentId = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                        objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)TickerPlant_Common.eInfoFeedInstrumentType.INSTRUMENT_TYPE_FUTIDC;
                        objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nFTCode = 0;
                        objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_Global.eTouchlineChange.eTOUCHLINE_CHANGE;
                        // Buffer.BlockCopy throws if f_btSpreadSymbol is longer than
                        // m_btSpreadSymbol. The catch below then logs the exception and the method
                        // returns 0.
                        Buffer.BlockCopy(f_btSpreadSymbol, 0, objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, f_btSpreadSymbol.Length);
                        objSpreadSymbolDetails = (Tickerplant_SpreadSymbol.SpreadSymbolDetails)m_objSpreadSymbolHashtable[strTemp];
                    }
                }
                else
                {
                    objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nSegmentId = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
                    objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)TickerPlant_Common.eInfoFeedInstrumentType.INSTRUMENT_TYPE_FUTIDC;
                    objLorvaDexTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_Global.eTouchlineChange.eTOUCHLINE_CHANGE;
                    Buffer.BlockCopy(f_btSpreadSymbol, 0, objLorvaDexTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, 0, f_btSpreadSymbol.Length);
                }
                TickerPlant_Common.CGeneralMessage objGeneralMessage = null;
                objGeneralMessage = objLorvaDexTickerSpreadInfo;

                // When a window is given, only a market-watch window receives the message. Any
                // other window gets nothing and the call returns 0. With no window, the message
                // goes to ProcessOtherWindowMessages as market-watch data.
                if (null != f_objGeneralUIWindow)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                    {
                        TickerPlant_UI.CfrmMarketWatch objUIMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objUIMarketWatch.ProcessMessage(
                            objGeneralMessage,
                            (short)TickerPlant_UI.CfrmMarketWatch.eMarketDrDataType.eMKT_WATCH_DATA))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTickerSpreadTouchlineScrip()", "ProcessMessage() for Market Watch Failed.",
                                (short)45);
                            return -1;
                        }
                    }
                }
                else
                {
                    if (-1 == ProcessOtherWindowMessages(objGeneralMessage,
                        (int)TickerPlant_UI.CfrmMarketWatch.eMarketDrDataType.eMKT_WATCH_DATA))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTickerSpreadTouchlineScrip()", "ProcessOtherWindowMessages() Failed.",
                            (short)45);
                        return -1;
                    }
                }

            }
            catch (Exception objException)
            {
                // Because every exception ends here and falls through to return 0, a throw
                // anywhere above looks like success to the caller.
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTickerSpreadTouchlineScrip()", objException.Message, (short)45);
            }
            return 0;
        }

        /// <summary>
        /// Same flow as ProcessTickerSpreadTouchlineScrip, but for a custom index name: it looks up
        /// stored index data, falls back to a default touchline header, and then routes the
        /// message. Returns -1 only when delivery fails; exceptions are logged and reported as 0.
        /// </summary>
        public short ProcessCustomIndexTouchlineScrip(
            TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow,
            byte[] f_btCustomIndex)
        {
            try
            {
                // The trimmed name is the key into m_objCustomIndexCountHashtable.
                // GetCustomIndexInfo and the copy into m_btIndexName receive the untrimmed bytes.
                string strCustomIndex = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btCustomIndex);
                Tickerplant_CustomIndex.CTickerPlantTickerCustomIndexInfo objCustomIndexInfo = new Tickerplant_CustomIndex.CTickerPlantTickerCustomIndexInfo();
                if (m_objCustomIndexCountHashtable.ContainsKey(strCustomIndex))
                {
                    if (-1 == m_objCustomIndexDataInfo.GetCustomIndexInfo(f_btCustomIndex, objCustomIndexInfo))
                    {
                        //Data not yet initialized. Send Default.
                        objCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10001;
                        // Default header for an index whose data is not yet initialised: fixed
                        // segment value, FUTIDC instrument type, touchline-change code, FTCode 0
                        // and the raw index name.
                        objCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)TickerPlant_Common.eInfoFeedInstrumentType.INSTRUMENT_TYPE_FUTIDC;
                        objCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode = 0;
                        objCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_Global.eTouchlineChange.eTOUCHLINE_CHANGE;
                        Buffer.BlockCopy(f_btCustomIndex, 0, objCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, f_btCustomIndex.Length);
                    }
                }
                else
                {
                    //Custom Index Not Requested by user..
                    objCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10001;
                    // Same defaults as above, except that FTCode keeps whatever value the new
                    // object was created with.
                    objCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)TickerPlant_Common.eInfoFeedInstrumentType.INSTRUMENT_TYPE_FUTIDC;
                    objCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_Global.eTouchlineChange.eTOUCHLINE_CHANGE;
                    Buffer.BlockCopy(f_btCustomIndex, 0, objCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, 0, f_btCustomIndex.Length);
                }

                TickerPlant_Common.CGeneralMessage objGeneralMessage = null;
                objGeneralMessage = objCustomIndexInfo;
                // Routing is identical to the spread method. A non-market-watch window receives
                // nothing, and a null window sends the message to ProcessOtherWindowMessages.
                if (null != f_objGeneralUIWindow)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
                    {
                        TickerPlant_UI.CfrmMarketWatch objUIMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
                        if (-1 == objUIMarketWatch.ProcessMessage(
                            objGeneralMessage,
                            (short)TickerPlant_UI.CfrmMarketWatch.eMarketDrDataType.eMKT_WATCH_DATA))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTickerSpreadTouchlineScrip()", "ProcessMessage() for Market Watch Failed.",
                                (short)45);
                            return -1;
                        }
                    }
                }
                else
                {
                    if (-1 == ProcessOtherWindowMessages(objGeneralMessage,
                        (int)TickerPlant_UI.CfrmMarketWatch.eMarketDrDataType.eMKT_WATCH_DATA))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTickerSpreadTouchlineScrip()", "ProcessOtherWindowMessages() Failed.",
                            (short)45);
                        return -1;
                    }
                }
            }
            catch (Exception objException)
            {
                // Any exception, including a BlockCopy failure from an index name longer than
                // m_btIndexName, is logged here and the method still returns 0.
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTickerSpreadTouchlineScrip()", objException.Message, (short)45);
            }
            return 0;
        }

        /// <summary>
        /// Builds a world economic-indicator touchline for one event and delivers it to the given
        /// window or to the other windows. Returns 0 without doing anything when the privilege is
        /// absent. Returns -1 when the scrip lookup or a delivery fails.
        /// </summary>
        public short ProcessECOINDWorldTouchlineScrip(TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nEventHeaderId, byte[] f_btEventCountryName, byte[] f_btEventFrequencyName)
        {
            // Missing the world economic-indicator privilege ends the call with 0, and no message
            // is built.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant_Common.eInfoFeedExchanges.MKT_INFEED_WECOIND, (int)TickerPlant_Global.eSegmentType.eSEGMENT_ECONOMIC_INDICATOR_WORLD))
            {
                return 0;
            }

            TickerPlant_Common.CGeneralMessage objGeneralMessage = null;
            TickerPlant_ECOIND.CTickerPlantECONDayScripInfo objLorvaDexECONDayScripInfo = new TickerPlant_ECOIND.CTickerPlantECONDayScripInfo();
            TickerPlant_ECOIND.CTickerPlantECONDayTouchline objLorvaDexECONDayTouchline = new TickerPlant_ECOIND.CTickerPlantECONDayTouchline();
            // The scrip info is required because the default touchline and the identity fields
            // below are copied from it. A failed lookup is logged and returns -1.
            if (-1 == m_objECOINDDataInfo.GetECOINDWorldScripInfo(f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName, objLorvaDexECONDayScripInfo))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", " GetECOINDWorldScripInfo() Failed.", (short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
                return -1;
            }

            // When no touchline record is stored yet, the header's segment, instrument type and
            // length, along with the FT code, come from the scrip info. The message code is set to
            // touchline change.
            if (-1 == m_objECOINDDataInfo.GetECOINDWorldTouchlineRecord(f_nFTCode, f_nEventHeaderId, f_btEventCountryName, f_btEventFrequencyName, objLorvaDexECONDayTouchline))
            {
                //Data not yet initialized. Send Default.
                objLorvaDexECONDayTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objLorvaDexECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                objLorvaDexECONDayTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objLorvaDexECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objLorvaDexECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)TickerPlant_Global.eTouchlineChange.eTOUCHLINE_CHANGE;
                objLorvaDexECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objLorvaDexECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                //Update m_nFTCode...
                objLorvaDexECONDayTouchline.m_nFTCode = objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode;
            }

            // These identity fields are overwritten from the scrip info in both cases, stored or
            // default. Each copy moves a fixed byte count given by a constant, and
            // Buffer.BlockCopy throws if a source or destination array is shorter than that count.
            objLorvaDexECONDayTouchline.m_nEventHeaderId = objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId;
            Buffer.BlockCopy(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, objLorvaDexECONDayTouchline.m_btEventCountryName, 0, (int)TickerPlant_ECOIND.CTickerPlantECONDayScripDetail.INFOFEED_ECOIND_MAX_COUNTRY_NAME_SIZE);
            Buffer.BlockCopy(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, objLorvaDexECONDayTouchline.m_btEventFrequencyName, 0, (int)TickerPlant_ECOIND.CTickerPlantECONDayScripDetail.INFOFEED_ECOIND_MAX_COUNTRY_NAME_SIZE);
            Buffer.BlockCopy(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName, 0, objLorvaDexECONDayTouchline.m_btEventName, 0, (int)TickerPlant_ECOIND.CTickerPlantECONDayScripDetail.INFOFEED_ECOIND_MAX_EVENT_NAME_SIZE);
            Buffer.BlockCopy(objLorvaDexECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, objLorvaDexECONDayTouchline.m_btUniqueSymbol, 0, (int)TickerPlant_ECOIND.CTickerPlantECONDayScripDetail.INFOFEED_ECOIND_MAX_COUNTRY_NAME_SIZE);

            objGeneralMessage = objLorvaDexECONDayTouchline;
            // The window-name checks are separate ifs, not else-ifs. A window matching one name is
            // handled once, a failing handler returns -1, and a window matching no name gets
            // nothing while the call returns 0.
            if (null != f_objGeneralUIWindow)
            {
				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
				{
					TickerPlant_UI.CFrmMarketDepth objMD = (TickerPlant_UI.CFrmMarketDepth)f_objGeneralUIWindow;
					if (-1 == objMD.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CfrmMarketWatch.GetMarketWatchString())
				{
					TickerPlant_UI.CfrmMarketWatch objUIMarketWatch = (TickerPlant_UI.CfrmMarketWatch)f_objGeneralUIWindow;
					if (-1 == objUIMarketWatch.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmGetQuotes.GetGetQuoteString())
				{
					
					TickerPlant_UI.CFrmGetQuotes objGetQuotes = (TickerPlant_UI.CFrmGetQuotes)f_objGeneralUIWindow;
					if (-1 == objGetQuotes.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
				{
					VelviNor.CFrmSelectChart objNormalChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
					if (-1 == objNormalChart.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}

				if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
				{
					VelviNor.CFrmPerformanceChart objPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
					if (-1 == objPerformanceChart.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
				{
					
					TickerPlant_UI.CFrmTimeSales objFrmTmSls = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
					if (-1 == objFrmTmSls.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip", " ProcessMessage() for TimeSales Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmPivotPointCalculator.GetPivotPointCalculatorString())
				{
					TickerPlant_UI.CFrmPivotPointCalculator objPivot = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;
					if (-1 == objPivot.ProcessMessage(objGeneralMessage, (short)0))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmParityCalculator.GetParityCalculatorString())
				{
					TickerPlant_UI.CFrmParityCalculator objParity = (TickerPlant_UI.CFrmParityCalculator)f_objGeneralUIWindow;
					// The parity calculator's ProcessMessage takes only the message. The other
					// windows are also passed 0 as the second argument.
					if (-1 == objParity.ProcessMessage(objGeneralMessage))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", 
							(short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
						return -1;
					}
				}
            }
            else
            {
                // With no window, the message is broadcast through ProcessOtherWindowMessages as
                // time-sales data. The spread and custom-index methods pass market-watch data
                // instead.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, (int)TickerPlant_UI.CFrmTimeSales.eTimeSalesDataType.eTIMESALES_DATA))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessECOINDWorldTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", (short)CFileLogInfo.enumFileLogType.FILE_LOG_TYPE_CRITICAL);
                    return -1;
                }
            }
            // Reached after a successful delivery or when the named window matched none of the
            // known types.
            return 0;
        }
	}
}
