/*
 * Batches touchline subscribe and unsubscribe requests for ICEX F&O and MCX spot instruments into
 * fixed-layout messages, converts each batch to network form and sends it through the comm client
 * interface. It also merges a cached touchline with scrip details for one MCX spot or ICEX spot
 * scrip and delivers the result to a UI window. The batch methods share the counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch, and throttle against
 * m_nBCastTotalItemsToBeProcess. m_objControlBCastMonitor keeps per-key instance counts, and its
 * add and delete checks decide which items go on the wire. A user privilege check runs first in
 * every method, and a denied check returns 0 with no work done.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VelviNor;
using TickerPlant_Common;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_UI;

namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
		/// <summary>
		/// Sends ICEX F&amp;O requests built from tagInfoFeedICEXProfileReq items, using message
		/// code 10324 for type 3 and 10326 for every other type. Each item is keyed, registered
		/// with the monitor and added to the current batch only if the monitor's output flag stays
		/// 0. It returns -1 on a key, conversion or send failure, and 0 otherwise, including when
		/// an exception is caught.
		/// </summary>
		private short ProcessICEXFAOCntrlBCast(ArrayList f_objICEXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			short result;
			try
			{
				// A denied privilege returns 0, so callers cannot tell it apart from a successful
				// run.
				if (0 == this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1))
				{
					result = 0;
					return result;
				}
				// num counts items examined, num2 counts records in the open batch, and num3
				// receives the monitor's skip flag for each item.
				int num = 0;
				int num2 = 0;
				int count = f_objICEXFAOTouchlineProfileData.Count;
				short num3 = 0;
				tagInfoFeedICEXCntrlBCastReqMsg mICEXCntrlBCastReqMsg = default(tagInfoFeedICEXCntrlBCastReqMsg);
				foreach (object current in f_objICEXFAOTouchlineProfileData)
				{
					// The processed counter rises before the cast and key checks, so items that
					// fail later are still counted.
					this.m_nBCastProcessedItems++;
					tagInfoFeedICEXProfileReq objICEXFAOProfileReq = (tagInfoFeedICEXProfileReq)current;
					// A new header and a fresh 50-slot record array are set up only when a batch
					// starts (num2 is 0), so slots from a batch already sent are never reused.
					if (num2 == 0)
					{
						mICEXCntrlBCastReqMsg.InfoFeedMsgHeader = default(tagInfoFeedMsgHeader);
						mICEXCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
						mICEXCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 66;
						if (f_nControlBCastType == 3)
						{
							mICEXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10324;
						}
						else
						{
							mICEXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10326;
						}
						mICEXCntrlBCastReqMsg.ICEXProfileReq = new tagInfoFeedICEXProfileReq[50];
					}
					string text = "";
					// The key is built from the fixed values 66 and 1 plus the contract fields,
					// and it indexes the monitor's hashtable. If key creation fails the whole call
					// aborts, but batches already sent stay sent.
					if (-1 == CICEXFAOTouchlineDetail.CreateKey(66, 1, objICEXFAOProfileReq.FTCode, objICEXFAOProfileReq.UniqueIdentifier, objICEXFAOProfileReq.Symbol, objICEXFAOProfileReq.ExpiryDate, objICEXFAOProfileReq.StrikePrice, objICEXFAOProfileReq.OptionType, ref text))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessICEXCntrlBCast()", "CICEXTouchlineDetail.CreateKey() Failed.", 1);
						result = -1;
						return result;
					}
					else
					{
						// For types 1 and 3, the market-watch counter counts a key only when the
						// monitor reports no fixed instance for it yet (a result of 0).
						if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
						{
							if (this.m_objControlBCastMonitor.IsKeyExistForFixedBCast(text.Trim()) == 0)
							{
								this.m_nBCastSentForMarketWatch++;
							}
						}
						num3 = 0;
						// Type 3 only: if the key is known but has no market-depth instances, the
						// key is recorded in m_objHashAppliedBCastKeys. Its existing fixed
						// instances are then released through ProcessICEXFAODelBCastRequest with
						// type 1, or, if there are none, its non-fixed instances with type 2.
						if (f_nControlBCastType == 3)
						{
							if (this.m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(text.Trim()))
							{
								CControlBCastDetail cControlBCastDetail = (CControlBCastDetail)this.m_objControlBCastMonitor.m_objHashControlBCastMonitor[text];
								int instancesCount = 0;
								cControlBCastDetail.GetMarketDepthInstancesCount(ref instancesCount);
								if (instancesCount == 0)
								{
									if (!this.m_objHashAppliedBCastKeys.ContainsKey(text))
									{
										this.m_objHashAppliedBCastKeys.Add(text, text);
									}
									if (cControlBCastDetail != null)
									{
										// instancesCount is reused here, so GetFixedInstancesCount
										// overwrites the market-depth count read above.
										cControlBCastDetail.GetFixedInstancesCount(ref instancesCount);
										if (instancesCount > 0)
										{
											ArrayList arrayList = new ArrayList();
											arrayList.Add(text);
											// m_bIsMDAddSent is true only for the duration of the
											// delete call and is cleared right after it.
											this.m_objControlBCastMonitor.m_bIsMDAddSent = true;
											this.ProcessICEXFAODelBCastRequest(arrayList, 1);
											// When exactly one fixed instance existed, the
											// market-watch counter is incremented after the delete
											// call returns.
											if (instancesCount == 1)
											{
												this.m_nBCastSentForMarketWatch++;
											}
											this.m_objControlBCastMonitor.m_bIsMDAddSent = false;
										}
										else
										{
											cControlBCastDetail.GetNonFixedInstancesCount(ref instancesCount);
											if (instancesCount > 0)
											{
												ArrayList arrayList2 = new ArrayList();
												arrayList2.Add(text);
												this.m_objControlBCastMonitor.m_bIsMDAddSent = true;
												this.ProcessICEXFAODelBCastRequest(arrayList2, 2);
												this.m_objControlBCastMonitor.m_bIsMDAddSent = false;
											}
										}
									}
								}
							}
							// After any release, the type 3 instance is registered, and a nonzero
							// num3 keeps the item out of the outgoing batch.
							if (-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(text.Trim(), f_nControlBCastType, 1, ref num3))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessICXEFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
								result = -1;
								return result;
							}
						}
						// Types 1 and 2 register first and then force num3 to 1 if the key already
						// has market-depth instances. Example: a key with two market-depth
						// instances is registered but never added to the batch.
						if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
						{
							if (-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(text.Trim(), f_nControlBCastType, 1, ref num3))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessICEXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
								result = -1;
								return result;
							}
							if (this.m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(text.Trim()))
							{
								CControlBCastDetail cControlBCastDetail2 = (CControlBCastDetail)this.m_objControlBCastMonitor.m_objHashControlBCastMonitor[text.Trim()];
								int num4 = 0;
								cControlBCastDetail2.GetMarketDepthInstancesCount(ref num4);
								if (num4 > 0)
								{
									num3 = 1;
								}
							}
						}
						// The slot gets fresh buffers of 31 bytes for UniqueIdentifier and Symbol
						// and 3 bytes for OptionType. BlockCopy throws if a source is longer,
						// which lands in the catch below and returns 0.
						if (num3 == 0)
						{
							mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].OptionType = new byte[3];
							mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].FTCode = objICEXFAOProfileReq.FTCode;
							mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].UniqueIdentifier = new byte[31];
							Buffer.BlockCopy(objICEXFAOProfileReq.UniqueIdentifier, 0, mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].UniqueIdentifier, 0, objICEXFAOProfileReq.UniqueIdentifier.Length);
							mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].ExpiryDate = objICEXFAOProfileReq.ExpiryDate;
							mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].StrikePrice = objICEXFAOProfileReq.StrikePrice;
							mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].Symbol = new byte[31];
							Buffer.BlockCopy(objICEXFAOProfileReq.Symbol, 0, mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].Symbol, 0, objICEXFAOProfileReq.Symbol.Length);
							Buffer.BlockCopy(objICEXFAOProfileReq.OptionType, 0, mICEXCntrlBCastReqMsg.ICEXProfileReq[num2].OptionType, 0, objICEXFAOProfileReq.OptionType.Length);
							num2++;
							this.m_nBCastSentItems++;
						}
						num++;
						// A batch is flushed at 20 records or on the last item. Example: 45
						// accepted items go out as 20, 20 and 5. If every item in the final
						// stretch was skipped, num2 is 0 and nothing is sent.
						if (num2 >= 20 || num >= count)
						{
							if (num2 > 0)
							{
								mICEXCntrlBCastReqMsg.NoOfRecords = num2;
								// The length is the full struct size minus all 50 slots plus only
								// the used slots. With record size R and 5 records, that is struct
								// size minus 45R.
								mICEXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(default(tagInfoFeedICEXCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(default(tagInfoFeedICEXProfileReq)) + mICEXCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(default(tagInfoFeedICEXProfileReq));
								byte[] array = new byte[mICEXCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
								if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(mICEXCntrlBCastReqMsg, ref array))
								{
									CErrorLog.WriteLog("BroadCastApp.cs", "ProcessICEXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
									result = -1;
									return result;
								}
								int f_nReqType = 100;
								// The batch is sent only when the connection status is 1.
								// Otherwise it is dropped without logging and processing
								// continues.
								if (1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == this.SendMessageToCommCliInterface(f_nReqType, array, array.Length))
								{
									CErrorLog.WriteLog("BroadCastApp.cs", "ProcessICEXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
									result = -1;
									return result;
								}
							}
							// The batch is reset even when it was empty, so the next item rebuilds
							// the header and array.
							num2 = 0;
						}
						// Throttle: once 20 or more items have gone into batches since the last
						// pause and more work remains in total, the calling thread sleeps 100 ms
						// and the sent counter restarts.
						if (this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
						{
							Thread.Sleep(100);
							this.m_nBCastSentItems = 0;
						}
					}
				}
				result = 0;
			}
			catch (Exception)
			{
				// Any exception is swallowed and reported as 0, the same value as success.
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Builds an MCX spot touchline object for one scrip and delivers it to the given window,
		/// or to ProcessOtherWindowMessages when the window is null. Scrip info is required (its
		/// absence returns -1), but a stored touchline record is optional.
		/// </summary>
		public short ProcessMCXSpotTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nInstrumentIdentifier)
		{
			CTickerPlantMCXScripInfo cLorvaDexMCXScripInfo = new CTickerPlantMCXScripInfo();
			CTickerPlantMCXTouchline cLorvaDexMCXTouchline = new CTickerPlantMCXTouchline();
			short result;
			if (0 == this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2))
			{
				result = 0;
			}
			else
			{
				// num stays 1 only when a stored touchline record was found. It controls header
				// filling below and delivery to the tick watch window.
				short num = 1;
				if (-1 == this.m_objMCXDataInfo.GetMCXSpotTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, cLorvaDexMCXTouchline))
				{
					num = 0;
				}
				if (-1 == this.m_objMCXDataInfo.GetMCXSpotScripInfo(f_nFTCode, f_nInstrumentIdentifier, ref cLorvaDexMCXScripInfo))
				{
					CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "GetMCXSpotScripInfo() Failed.", 1);
					result = -1;
				}
				else
				{
					// With no stored record, the object gets message code 1 and takes its segment,
					// instrument type, length and identifiers from the scrip info, so it still
					// names the scrip.
					if (num == 0)
					{
						cLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = cLorvaDexMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
						cLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = cLorvaDexMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
						cLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
						cLorvaDexMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = cLorvaDexMCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
						cLorvaDexMCXTouchline.m_nFTCode = cLorvaDexMCXScripInfo.m_objScripDetail.m_nFTCode;
						cLorvaDexMCXTouchline.m_nInstrumentIdentifier = cLorvaDexMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
					}
					// Symbol (14 bytes), price quote unit (6 bytes) and commodity group (26 bytes)
					// come from the scrip info in both cases, which overwrites those fields in any
					// stored record.
					Buffer.BlockCopy(cLorvaDexMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0, cLorvaDexMCXTouchline.m_btMCXSymbol, 0, 14);
					cLorvaDexMCXTouchline.m_nMCXPriceQuoteQuantity = cLorvaDexMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
					Buffer.BlockCopy(cLorvaDexMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, cLorvaDexMCXTouchline.m_btMCXPriceQuoteUnit, 0, 6);
					Buffer.BlockCopy(cLorvaDexMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, cLorvaDexMCXTouchline.m_btCommodityGroup, 0, 26);
					CGeneralMessage f_objData = cLorvaDexMCXTouchline;
					// The name checks are separate ifs, not else-ifs. Each one whose name matches
					// gets the message. The first ProcessMessage that returns -1 ends the call
					// with -1, and a name matching none of them still returns 0.
					if (f_objGeneralUIWindow != null)
					{
						if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
						{
							CFrmMarketDepth cFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
							if (-1 == cFrmMarketDepth.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
						{
							CfrmMarketWatch cfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
							if (-1 == cfrmMarketWatch.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
						{
							CFrmSelectChart cFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
							if (-1 == cFrmSelectChart.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Normal Chart Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
						{
							CFrmPerformanceChart cFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
							if (-1 == cFrmPerformanceChart.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
						{
							CFrmCustomIndexChart cFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
							if (-1 == cFrmCustomIndexChart.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
								result = -1;
								return result;
							}
						}
						// The tick watch window receives the message only when a real touchline
						// record was found, never the one built from scrip info alone.
						if (num == 1 && f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
						{
							CFrmScripWatch cFrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
							if (-1 == cFrmScripWatch.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
								result = -1;
								return result;
							}
						}
						result = 0;
					}
					else if (-1 == this.ProcessOtherWindowMessages(f_objData, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
						result = -1;
					}
					else
					{
						result = 0;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sends MCX spot subscribe requests with message code 10014, each record carrying only
		/// FTCode and InstrumentIdentifier. The processed counter rises once per call here, not
		/// once per item. With no try/catch, cast or conversion exceptions reach the caller.
		/// </summary>
		private short ProcessMCXSpotCntrlBCast(ArrayList f_objMCXSpotTouchlineProfileData, short f_nControlBCastType)
		{
			short result;
			this.m_nBCastProcessedItems++;
			if (0 == this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
			{
				result = 0;
			}
			else
			{
				int num = 0;
				int num2 = 0;
				int count = f_objMCXSpotTouchlineProfileData.Count;
				short num3 = 0;
				tagInfoFeedMCXSpotCntrlBCastReqMsg mMCXSpotCntrlBCastReqMsg = default(tagInfoFeedMCXSpotCntrlBCastReqMsg);
				foreach (object current in f_objMCXSpotTouchlineProfileData)
				{
					tagInfoFeedMCXSpotProfileReq objMCXSpotProfileReq = (tagInfoFeedMCXSpotProfileReq)current;
					if (num2 == 0)
					{
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader = default(tagInfoFeedMsgHeader);
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 2;
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10014;
						mMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq = new tagInfoFeedMCXSpotProfileReq[50];
					}
					string text = "";
					// The key is built from the fixed values 2 and 2 plus FTCode and
					// InstrumentIdentifier. ProcessMCXSpotDelBCastRequest later splits keys of
					// this kind on '|'.
					if (-1 == CMCXSpotTouchlineDetail.CreateKey(2, 2, objMCXSpotProfileReq.FTCode, objMCXSpotProfileReq.InstrumentIdentifier, ref text))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotCntrlBCast()", "CMCXSpotTouchlineDetail.CreateKey() Failed.", 1);
						result = -1;
						return result;
					}
					else
					{
						// Only type 1 counts new keys toward the market-watch counter, and only
						// when no fixed instance exists yet.
						if (f_nControlBCastType == 1 && this.m_objControlBCastMonitor.IsKeyExistForFixedBCast(text.Trim()) == 0)
						{
							this.m_nBCastSentForMarketWatch++;
						}
						num3 = 0;
						// Every type registers its instance. A nonzero num3 means the monitor
						// already covers the key, so no record is added.
						if (-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(text.Trim(), f_nControlBCastType, 1, ref num3))
						{
							CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
							result = -1;
							return result;
						}
						else
						{
							if (num3 == 0)
							{
								mMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[num2].FTCode = objMCXSpotProfileReq.FTCode;
								mMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[num2].InstrumentIdentifier = objMCXSpotProfileReq.InstrumentIdentifier;
								num2++;
								this.m_nBCastSentItems++;
							}
							num++;
							// Flushes at 20 records or after the last item, with the same length
							// trimming and open-connection check as the ICEX path.
							if (num2 >= 20 || num >= count)
							{
								if (num2 > 0)
								{
									mMCXSpotCntrlBCastReqMsg.NoOfRecords = num2;
									mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(default(tagInfoFeedMCXSpotCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(default(tagInfoFeedMCXSpotProfileReq)) + mMCXSpotCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(default(tagInfoFeedMCXSpotProfileReq));
									byte[] array = new byte[mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
									if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(mMCXSpotCntrlBCastReqMsg, ref array))
									{
										CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
										result = -1;
										return result;
									}
									int f_nReqType = 100;
									if (1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == this.SendMessageToCommCliInterface(f_nReqType, array, array.Length))
									{
										CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
										result = -1;
										return result;
									}
								}
								num2 = 0;
							}
						}
						// Same throttle: a 100 ms pause after 20 sent items while the processed
						// total is below the expected total.
						if (this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
						{
							Thread.Sleep(100);
							this.m_nBCastSentItems = 0;
						}
					}
				}
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Unsubscribes MCX spot scrips with message code 10015. Each list element's ToString is a
		/// '|'-separated key, and fields 2 and 3 are parsed as FTCode and InstrumentIdentifier. A
		/// null list logs and returns -1.
		/// </summary>
		private short ProcessMCXSpotDelBCastRequest(ArrayList f_objMCXArrayList, short f_nControlBCastType)
		{
			short result;
			if (null == f_objMCXArrayList)
			{
				CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotDelBCastRequest()", "ArrayList Evaluation Failed.", 1);
				result = -1;
			}
			else if (0 == this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2))
			{
				result = 0;
			}
			else
			{
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int count = f_objMCXArrayList.Count;
				tagInfoFeedMCXSpotCntrlBCastReqMsg mMCXSpotCntrlBCastReqMsg = default(tagInfoFeedMCXSpotCntrlBCastReqMsg);
				num = 0;
				while (num < count)
				{
					// The element is read at num2. Both num and num2 advance once per pass, so the
					// index equals the loop counter.
					string s = f_objMCXArrayList[num2].ToString();
					string text = s;
					char[] separator = new char[]
					{
						'|'
					};
					string[] array = text.Split(separator);
					this.m_nBCastProcessedItems++;
					if (num3 == 0)
					{
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader = default(tagInfoFeedMsgHeader);
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 2;
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 2;
						mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10015;
						mMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq = new tagInfoFeedMCXSpotProfileReq[50];
					}
					// The last-fixed-instance check runs before CheckAndDeleteScripInstances
					// removes the instance, and it lowers the market-watch counter for type 1
					// only.
					if (f_nControlBCastType == 1 && 1 == this.m_objControlBCastMonitor.IsLastInstancesForFixedBCast(s))
					{
						this.m_nBCastSentForMarketWatch--;
					}
					short num4 = 0;
					if (-1 == this.m_objControlBCastMonitor.CheckAndDeleteScripInstances(s, f_nControlBCastType, ref num4))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
						result = -1;
						return result;
					}
					// num4 is 1 when the monitor says the key has no instances left to serve. The
					// scrip is then added to the unsubscribe batch, and its cached touchline and
					// additional records are deleted. A key with fewer than four fields, or with
					// non-numeric fields, throws here, and nothing here catches it.
					if (num4 == 1)
					{
						int num5 = Convert.ToInt32(array[2]);
						int num6 = Convert.ToInt32(array[3]);
						mMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[num3].FTCode = num5;
						mMCXSpotCntrlBCastReqMsg.MCXSpotProfileReq[num3].InstrumentIdentifier = num6;
						this.m_objMCXDataInfo.DeleteMCXSpotTouchlineRecord(num5, num6);
						this.m_objMCXDataInfo.DeleteMCXSpotAdditionalRecord(num5, num6);
						num3++;
						this.m_nBCastSentItems++;
					}
					num2++;
					// Flushes at 20 records or at the last element. Example: 25 released keys go
					// out as 20 and then 5.
					if (num3 >= 20 || num2 >= count)
					{
						if (num3 > 0)
						{
							mMCXSpotCntrlBCastReqMsg.NoOfRecords = num3;
							mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(default(tagInfoFeedMCXSpotCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(default(tagInfoFeedMCXSpotProfileReq)) + mMCXSpotCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(default(tagInfoFeedMCXSpotProfileReq));
							byte[] array2 = new byte[mMCXSpotCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
							if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(mMCXSpotCntrlBCastReqMsg, ref array2))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotDelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
								result = -1;
								return result;
							}
							int f_nReqType = 100;
							if (1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == this.SendMessageToCommCliInterface(f_nReqType, array2, array2.Length))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotDelBCastRequest()", "SendMessageToCommCliInterface() Failed.", 1);
								result = -1;
								return result;
							}
						}
						num3 = 0;
					}
					// Same throttle as the add paths, using the shared counters.
					if (this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
					{
						Thread.Sleep(100);
						this.m_nBCastSentItems = 0;
					}
					num++;
				}
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// ICEX spot version of the scrip delivery above, keyed by FT code, unique identifier,
		/// symbol, expiry, strike and option type. It returns 0 on success or denied privilege, and
		/// -1 when scrip info is missing or a window rejects the message.
		/// </summary>
		public short ProcessICEXSpotTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int l_nFTcode, byte[] l_btUniqueid, int l_nExpiryDate, int l_nStrikePrice, byte[] l_btOptionType, byte[] l_btSymbol, int l_nContractType)
		{
			CTickerPlantICEXScripInfo cLorvaDexICEXScripInfo = new CTickerPlantICEXScripInfo();
			CTickerPlantICEXTouchline cLorvaDexICEXTouchline = new CTickerPlantICEXTouchline();
			short result;
			if (0 == this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 2))
			{
				result = 0;
			}
			else
			{
				// num is 1 only when a stored ICEX touchline record exists. That decides header
				// filling and tick watch delivery.
				short num = 1;
				if (-1 == this.m_objICEXDataInfo.GetICEXSpotTouchlineRecord(l_nFTcode, l_btUniqueid, l_btSymbol, l_nExpiryDate, l_nStrikePrice, l_btOptionType, cLorvaDexICEXTouchline))
				{
					num = 0;
				}
				if (-1 == this.m_objICEXDataInfo.GetICEXSpotScripInfo(l_nFTcode, l_btUniqueid, l_btSymbol, l_nExpiryDate, l_nStrikePrice, l_btOptionType, ref cLorvaDexICEXScripInfo))
				{
					CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "GetMCXSpotScripInfo() Failed.", 1);
					result = -1;
				}
				else
				{
					// With no stored record, the header gets message code 1 and takes segment,
					// instrument type and length from the scrip info, and the contract fields are
					// copied over.
					if (num == 0)
					{
						cLorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = cLorvaDexICEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
						cLorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = cLorvaDexICEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
						cLorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
						cLorvaDexICEXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = cLorvaDexICEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
						cLorvaDexICEXTouchline.m_nFTCode = cLorvaDexICEXScripInfo.m_objScripDetail.m_nFTCode;
						cLorvaDexICEXTouchline.m_nExpiryDate = cLorvaDexICEXScripInfo.m_objScripDetail.m_nExpiryDate;
						cLorvaDexICEXTouchline.m_nStrikePrice = cLorvaDexICEXScripInfo.m_objScripDetail.m_nStrikePrice;
						Buffer.BlockCopy(cLorvaDexICEXScripInfo.m_objScripDetail.m_btOptionType, 0, cLorvaDexICEXTouchline.m_btOptionType, 0, 3);
					}
					// Unique identifier and symbol (31 bytes each) and option type (3 bytes)
					// always come from the scrip info, even when a stored record was found.
					Buffer.BlockCopy(cLorvaDexICEXScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, cLorvaDexICEXTouchline.m_btUniqueIdentifier, 0, 31);
					Buffer.BlockCopy(cLorvaDexICEXScripInfo.m_objScripDetail.m_btSymbol, 0, cLorvaDexICEXTouchline.m_btSymbol, 0, 31);
					Buffer.BlockCopy(cLorvaDexICEXScripInfo.m_objScripDetail.m_btOptionType, 0, cLorvaDexICEXTouchline.m_btOptionType, 0, 3);
					CGeneralMessage f_objData = cLorvaDexICEXTouchline;
					// The dispatch works as in the MCX path: independent name checks, the first
					// failing window returns -1, and an unmatched name returns 0.
					if (f_objGeneralUIWindow != null)
					{
						if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
						{
							CFrmMarketDepth cFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
							if (-1 == cFrmMarketDepth.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
						{
							CfrmMarketWatch cfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
							if (-1 == cfrmMarketWatch.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
						{
							CFrmSelectChart cFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
							if (-1 == cFrmSelectChart.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Normal Chart Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
						{
							CFrmPerformanceChart cFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
							if (-1 == cFrmPerformanceChart.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
								result = -1;
								return result;
							}
						}
						if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
						{
							CFrmCustomIndexChart cFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
							if (-1 == cFrmCustomIndexChart.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
								result = -1;
								return result;
							}
						}
						// Only a touchline backed by a stored record reaches the tick watch
						// window.
						if (num == 1 && f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
						{
							CFrmScripWatch cFrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
							if (-1 == cFrmScripWatch.ProcessMessage(f_objData, 0))
							{
								CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
								result = -1;
								return result;
							}
						}
						result = 0;
					}
					else if (-1 == this.ProcessOtherWindowMessages(f_objData, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSpotTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
						result = -1;
					}
					else
					{
						result = 0;
					}
				}
			}
			return result;
		}
	}
}
