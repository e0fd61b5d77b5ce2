/*
 * Builds and sends touchline broadcast control requests for two futures-and-options segments, GBOT
 * (segment 55) and BFX (segment 56), and pushes GBOT touchline data to UI windows. The two control
 * routines follow one pattern: walk the input list, update instance bookkeeping in
 * m_objControlBCastMonitor, pack qualifying scrips into a 50-slot request struct, and send it as a
 * network message once 20 entries have gathered or the list ends. They share the class counters
 * m_nBCastProcessedItems, m_nBCastSentItems and m_nBCastSentForMarketWatch, and pause 100 ms after
 * every 20 sent items while work remains. ProcessGBOTFAOTouchlineScrip fills one touchline message
 * from stored scrip and touchline records and hands it to the matching window or to
 * ProcessOtherWindowMessages.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using TickerPlant_Common;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_Global;
using TickerPlant_UI;
using VelviNor;
using System.Configuration.Install;
using TickerPlant_NSE;
using TickerPlant_NSEL;
using TickerPlant_BSE;
using TickerPlant_CSE;
using TickerPlant_ACE;

namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
		/// <summary>
		/// Takes pipe-delimited scrip keys whose fields 2 to 6 are FTCode, underlying identifier,
		/// expiry date, strike price and option type, and sends GBOT delete control requests.
		/// Returns -1 on a null list or any failing step, and 0 otherwise. Each key needs at least
		/// seven fields, numeric fields 2 to 5 and an option type of at most three ASCII
		/// characters; otherwise the indexing, Convert.ToInt32 or BlockCopy calls throw.
		/// </summary>
		private short ProcessGBOTFAODelBCastRequest(ArrayList f_objArrayListGBOTFAOTouchlineProfileData, short f_nControlBCastType)
		{
			int num4;
			if (f_objArrayListGBOTFAOTouchlineProfileData == null)
			{
				CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAODelBCastRequest()", "ProcessGBOTFAODelBCastRequest() Failed.", 1);
				return -1;
			}
			// A missing segment 55 privilege returns 0, the same value as success, and nothing is
			// sent.
			if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1) == 0)
			{
				return 0;
			}
			// num drives the loop, num2 is the read index and always equals num, num3 counts
			// entries in the current batch, arrayList holds an entry to re-add, and num6 records
			// whether that re-add is fixed (1) or non-fixed (2).
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			ArrayList arrayList = new ArrayList();
			short num6 = 0;
			int count = f_objArrayListGBOTFAOTouchlineProfileData.Count;
			tagInfoFeedGBOTFAOCntrlBCastReqMsg tagInfoFeedGBOTFAOCntrlBCastReqMsg = new  tagInfoFeedGBOTFAOCntrlBCastReqMsg();
			for (num = 0; num < count; num++)
			{
				string text = f_objArrayListGBOTFAOTouchlineProfileData[num2].ToString();
				string expr_101 = text;
				char[] array = new char[]
				{
					'|'
				};
				string[] array2 = expr_101.Split(array);
				// This shared counter is compared with m_nBCastTotalItemsToBeProcess by the
				// throttle at the end of each iteration.
				this.m_nBCastProcessedItems++;
				// A fresh request struct is started only after the previous batch has been flushed
				// and num3 reset, so entries from an earlier batch are never resent.
				if (num3 == 0)
				{
					tagInfoFeedGBOTFAOCntrlBCastReqMsg = new tagInfoFeedGBOTFAOCntrlBCastReqMsg();
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 55;
					// Type 3 uses MsgCode 10207; every other type uses 10209.
					if (f_nControlBCastType == 3)
					{
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10207;
					}
					else
					{
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10209;
					}
					// 50 slots are allocated although a batch is flushed at 20 entries; the unused
					// slots are left out of MsgLength.
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq = new tagInfoFeedGBOTFAOProfileReq[50];
				}
				// For type 1 or 3 this check runs before the instance is removed below, and lowers
				// the market-watch count when the key is on its last fixed instance.
				if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
				{
					if (1 == this.m_objControlBCastMonitor.IsLastInstancesForFixedBCast(text))
					{
						this.m_nBCastSentForMarketWatch--;
					}
				}
				// num5 is set by CheckAndDeleteScripInstances; a value of 1 puts the scrip into
				// the delete request and removes its stored touchline record at the num5 == 1 step
				// below.
				short num5 = 0;
				if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
				{
					// While m_bIsMDAddSent is raised, instance counts are not touched and the
					// scrip goes straight into the batch; num5 stays 0, so the later num5 == 1
					// step does not add it again.
					if (!this.m_objControlBCastMonitor.m_bIsMDAddSent)
					{
						if (-1 == this.m_objControlBCastMonitor.CheckAndDeleteScripInstances(text, f_nControlBCastType, ref num5))
						{
							CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
							return -1;
						}
					}
					else
					{
						byte[] bytes = Encoding.ASCII.GetBytes(array2[6]);
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].OptionType = new byte[3];
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].IdentifierOfTheUnderlying = Convert.ToInt32(array2[3]);
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].StrikePrice = Convert.ToInt32(array2[5]);
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].ExpiryDate = Convert.ToInt32(array2[4]);
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].FTCode = Convert.ToInt32(array2[2]);
						Buffer.BlockCopy(bytes, 0, tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].OptionType, 0, bytes.Length);
						this.m_objGBOTDataInfo.DeleteGBOTFAOTouchlineRecord(Convert.ToInt32(array2[2]), Convert.ToInt32(array2[3]), Convert.ToInt32(array2[4]), Convert.ToInt32(array2[5]), bytes);
						num3++;
						this.m_nBCastSentItems++;
					}
				}
				else if (f_nControlBCastType == 3 && this.m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(text))
				{
					// Type 3 reaches here only for keys already in the monitor's table; an
					// untracked key keeps num5 at 0 and adds nothing.
					if (-1 == this.m_objControlBCastMonitor.CheckAndDeleteScripInstances(text, f_nControlBCastType, ref num5))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
						return -1;
					}
					CControlBCastDetail cControlBCastDetail = (CControlBCastDetail)this.m_objControlBCastMonitor.m_objHashControlBCastMonitor[text];
					int num7 = 0;
					// A re-add is considered only when this delete reports num5 == 1. A remaining
					// fixed instance queues a type 1 re-add (num6 = 1); otherwise a remaining
					// non-fixed instance queues a type 2 re-add (num6 = 2).
					if (num5 == 1 && cControlBCastDetail != null)
					{
						cControlBCastDetail.GetFixedInstancesCount(ref num7);
						if (num7 > 0)
						{
							// The entry is built from the same key fields as the delete entry and
							// boxed into arrayList, which ProcessGBOTFAOCntrlBCast receives at the
							// end of this iteration.
							tagInfoFeedGBOTFAOProfileReq tagInfoFeedGBOTFAOProfileReq = new tagInfoFeedGBOTFAOProfileReq();
							string expr_46F = text;
							char[] array3 = new char[]
							{
								'|'
							};
							string[] array4 = expr_46F.Split(array3);
							int fTCode = Convert.ToInt32(array4[2]);
							byte[] bytes2 = Encoding.ASCII.GetBytes(array4[6]);
							tagInfoFeedGBOTFAOProfileReq.FTCode = fTCode;
							tagInfoFeedGBOTFAOProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(array4[3]);
							tagInfoFeedGBOTFAOProfileReq.ExpiryDate = Convert.ToInt32(array4[4]);
							tagInfoFeedGBOTFAOProfileReq.OptionType = new byte[3];
							Buffer.BlockCopy(bytes2, 0, tagInfoFeedGBOTFAOProfileReq.OptionType, 0, bytes2.Length);
							tagInfoFeedGBOTFAOProfileReq.StrikePrice = Convert.ToInt32(array4[5]);
							arrayList.Add(tagInfoFeedGBOTFAOProfileReq);
							num6 = 1;
						}
						else
						{
							cControlBCastDetail.GetNonFixedInstancesCount(ref num7);
							if (num7 > 0)
							{
								tagInfoFeedGBOTFAOProfileReq tagInfoFeedGBOTFAOProfileReq2 = new tagInfoFeedGBOTFAOProfileReq();
								string expr_509 = text;
								char[] array5 = new char[]
								{
									'|'
								};
								string[] array6 = expr_509.Split(array5);
								int fTCode2 = Convert.ToInt32(array6[2]);
								byte[] bytes3 = Encoding.ASCII.GetBytes(array6[6]);
								tagInfoFeedGBOTFAOProfileReq2.FTCode = fTCode2;
								tagInfoFeedGBOTFAOProfileReq2.IdentifierOfTheUnderlying = Convert.ToInt32(array6[3]);
								tagInfoFeedGBOTFAOProfileReq2.ExpiryDate = Convert.ToInt32(array6[4]);
								tagInfoFeedGBOTFAOProfileReq2.OptionType = new byte[3];
								Buffer.BlockCopy(bytes3, 0, tagInfoFeedGBOTFAOProfileReq2.OptionType, 0, bytes3.Length);
								tagInfoFeedGBOTFAOProfileReq2.StrikePrice = Convert.ToInt32(array6[5]);
								arrayList.Add(tagInfoFeedGBOTFAOProfileReq2);
								num6 = 2;
							}
						}
					}
				}
				// Every path that set num5 to 1 adds the scrip here, so a type 3 scrip can be
				// deleted in this batch and still be re-added below.
				if (num5 == 1)
				{
					int fTCode3 = Convert.ToInt32(array2[2]);
					int num8 = Convert.ToInt32(array2[3]);
					int expiryDate = Convert.ToInt32(array2[4]);
					int strikePrice = Convert.ToInt32(array2[5]);
					byte[] bytes4 = Encoding.ASCII.GetBytes(array2[6]);
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].FTCode = fTCode3;
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].IdentifierOfTheUnderlying = num8;
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].ExpiryDate = expiryDate;
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].StrikePrice = strikePrice;
					tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].OptionType = new byte[3];
					Buffer.BlockCopy(bytes4, 0, tagInfoFeedGBOTFAOCntrlBCastReqMsg.GBOTFAOProfileReq[num3].OptionType, 0, bytes4.Length);
					this.m_objGBOTDataInfo.DeleteGBOTFAOTouchlineRecord(fTCode3, num8, expiryDate, strikePrice, bytes4);
					num3++;
					this.m_nBCastSentItems++;
				}
				num2++;
				// The batch is flushed at 20 entries or after the last list item. With 45 items
				// that all qualify, this sends batches of 20, 20 and 5.
				if (num3 >= 20 || num2 >= count)
				{
					// If every item since the last flush was skipped, the batch is empty and
					// nothing is sent.
					if (num3 > 0)
					{
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords = num3;
						// MsgLength is the full struct size less the 50 - NoOfRecords unused
						// slots. With 5 records it is the struct size minus 45 slot sizes.
						tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOProfileReq)) + tagInfoFeedGBOTFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedGBOTFAOProfileReq));
						byte[] array7 = new byte[tagInfoFeedGBOTFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedGBOTFAOCntrlBCastReqMsg, ref array7))
						{
							CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAODelBCastRequest()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
							return -1;
						}
						// Control code 100 goes with the message. When the connection is not open,
						// nothing is sent, no error is returned, and num3 still resets, so those
						// entries are not sent later.
						num4 = 100;
						if (1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == this.SendMessageToCommCliInterface(num4, array7, array7.Length))
						{
							CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAODelBCastRequest()", "SendMessageToCommCliInterface() Failed.", 1);
							return -1;
						}
					}
					num3 = 0;
				}
				// After 20 sent items the loop sleeps 100 ms and restarts the sent count. It does
				// this only while processed items are below m_nBCastTotalItemsToBeProcess, so the
				// last item never waits.
				if (this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
				{
					Thread.Sleep(100);
					this.m_nBCastSentItems = 0;
				}
				// arrayList is cleared after it is resubmitted, so a later iteration resubmits
				// only the entry queued for its own key.
				if (arrayList.Count > 0)
				{
					// num11 and num10 save the monitor's instance counts for this key before the
					// re-add and are written back after it, so the re-add leaves those counts as
					// they were.
					int num11 = 0;
					int num10 = 0;
					if (num6 == 1)
					{
						this.m_objControlBCastMonitor.GetInstanceCount(text, ref num11, ref num10);
						this.ProcessGBOTFAOCntrlBCast(arrayList, 1);
						// Only the fixed re-add lowers m_nBCastSentForMarketWatch; the type 2
						// branch does not.
						this.m_nBCastSentForMarketWatch--;
						this.m_objControlBCastMonitor.UpdateInstanceCount(text, num11, num10);
					}
					else if (num6 == 2)
					{
						this.m_objControlBCastMonitor.GetInstanceCount(text, ref num11, ref num10);
						this.ProcessGBOTFAOCntrlBCast(arrayList, 2);
						this.m_objControlBCastMonitor.UpdateInstanceCount(text, num11, num10);
					}
					arrayList.Clear();
				}
			}
			return 0;
		}
		/// <summary>
		/// Builds a GBOT touchline message for one scrip and delivers it. Returns 0 on success or
		/// when the segment 55 privilege is missing, and -1 when the scrip lookup, the expiry check
		/// or any window's ProcessMessage fails.
		/// </summary>
		private short ProcessGBOTFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nIdentifierOfTheUnderLying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nContractType)
		{
			if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1) == 0)
			{
				return 0;
			}
			int contractExpiry = 0;
			CTickerPlantGBOTScripInfo cLorvaDexGBOTScripInfo = new CTickerPlantGBOTScripInfo();
			CTickerPlantGBOTFAOTouchline cLorvaDexGBOTFAOTouchline = new CTickerPlantGBOTFAOTouchline();
			if (-1 == this.m_objGBOTDataInfo.GetGBOTFAOScripInfo(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, cLorvaDexGBOTScripInfo))
			{
				CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", " GetGBOTFAOScripInfo() Failed.", 1);
				return -1;
			}
			contractExpiry = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry;
			// A contract expiry of 0 skips the expiry check. Otherwise CheckForExpiry must both
			// succeed and set num to 1; either failure logs the same text and returns -1.
			if (contractExpiry != 0)
			{
				short num = 1;
				if (-1 == CCommonFunctions.CheckForExpiry(55, this.m_nTimeStamp, contractExpiry, ref num))
				{
					CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
					return -1;
				}
				if (num != 1)
				{
					CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", 1);
					return -1;
				}
			}
			// When no touchline record is stored (-1), the header and identifying fields are
			// filled from the scrip info with MsgCode 1. When a record exists, its stored values
			// are kept and only the fields below are overwritten.
			if (-1 == this.m_objGBOTDataInfo.GetGBOTFAOTouchlineRecord(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, cLorvaDexGBOTFAOTouchline))
			{
				cLorvaDexGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = cLorvaDexGBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
				cLorvaDexGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = cLorvaDexGBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
				cLorvaDexGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
				cLorvaDexGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = cLorvaDexGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
				cLorvaDexGBOTFAOTouchline.m_nFTCode = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode;
				Buffer.BlockCopy(cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType, 0, cLorvaDexGBOTFAOTouchline.m_btOptionType, 0, 3);
				cLorvaDexGBOTFAOTouchline.m_nInstrumentIdentifier = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUniqueIdentifier;
				cLorvaDexGBOTFAOTouchline.m_nIdentifierOfTheUnderlying = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;
				cLorvaDexGBOTFAOTouchline.m_nExpiryDate = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry;
			}
			// Descriptive fields are always refreshed from the scrip info using fixed byte counts
			// (101, 26, 31, 7 and 11), and the record type bytes go into m_btInstrumentName. A
			// source or target array shorter than its count makes BlockCopy throw.
			Buffer.BlockCopy(cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription, 0, cLorvaDexGBOTFAOTouchline.m_btDescription, 0, 101);
			Buffer.BlockCopy(cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingGroup, 0, cLorvaDexGBOTFAOTouchline.m_btUnderlyingGroup, 0, 26);
			Buffer.BlockCopy(cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol, 0, cLorvaDexGBOTFAOTouchline.m_btDisplaySymbol, 0, 31);
			Buffer.BlockCopy(cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordType, 0, cLorvaDexGBOTFAOTouchline.m_btInstrumentName, 0, 7);
			Buffer.BlockCopy(cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btContractMonth, 0, cLorvaDexGBOTFAOTouchline.m_btContractMonth, 0, 11);
			cLorvaDexGBOTFAOTouchline.m_nStrikePrice = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice;
			// The contract type comes from the caller, not from the scrip info.
			cLorvaDexGBOTFAOTouchline.m_nContractType = f_nContractType;
			cLorvaDexGBOTFAOTouchline.m_nInstrumentId = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId;
			cLorvaDexGBOTFAOTouchline.m_nTPPrecision = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTPPrecision;
			cLorvaDexGBOTFAOTouchline.m_nMarketLot = cLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTradableLot;
			CGeneralMessage cGeneralMessage = cLorvaDexGBOTFAOTouchline;
			// With a window, the message goes only to that window, chosen by comparing its name
			// with each window type's name string. Each check is separate, and a name matching
			// none of them delivers nothing yet still returns 0. Without a window,
			// ProcessOtherWindowMessages does the delivery.
			if (f_objGeneralUIWindow != null)
			{
				if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
				{
					CFrmMarketDepth cFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
					if (-1 == cFrmMarketDepth.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", " ProcessMessage() for Market Depth Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
				{
					CfrmMarketWatch cfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
					if (-1 == cfrmMarketWatch.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", " ProcessMessage() for Market Watch Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
				{
					CFrmGetQuotes cFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
					if (-1 == cFrmGetQuotes.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip", " ProcessMessage() for Get Quote Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
				{
					CFrmSelectChart cFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
					if (-1 == cFrmSelectChart.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
				{
					CFrmPerformanceChart cFrmPerformanceChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
					if (-1 == cFrmPerformanceChart.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", " ProcessMessage() for Performance Chart Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
				{
					CFrmCustomIndexChart cFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
					if (-1 == cFrmCustomIndexChart.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
				{
					CFrmTimeSales cFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
					if (-1 == cFrmTimeSales.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", " ProcessMessage() for TimeNSales Failed.", 1);
						return -1;
					}
				}
				if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
				{
					CFrmPivotPointCalculator cFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
					if (-1 == cFrmPivotPointCalculator.ProcessMessage(cGeneralMessage, 0))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
						return -1;
					}
				}
			}
			else if (-1 == this.ProcessOtherWindowMessages(cGeneralMessage, 0))
			{
				CErrorLog.WriteLog("BroadCastApp.cs", "ProcessGBOTFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", 1);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Sends BFX add control requests for boxed tagInfoFeedBFXFAOProfileReq entries and updates
		/// instance counts in m_objControlBCastMonitor. Unlike the GBOT delete routine, the input
		/// holds structs rather than key strings; a key is built from each entry with
		/// CBFXFAOTouchlineDetail.CreateKey. Returns 0 on success or a missing segment 56
		/// privilege, and -1 on any failing step. The list must be non-null because its Count is
		/// read without a check.
		/// </summary>
		private short ProcessBFXFAOCntrlBCast(ArrayList f_objArrayListBFXFAOTouchlineProfileData, short f_nControlBCastType)
		{
			if (this.m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1) == 0)
			{
				return 0;
			}
			// num counts every item seen and decides the end-of-list flush, num2 counts entries in
			// the current batch, and num3 is the per-item skip flag.
			int num = 0;
			int num2 = 0;
			int count = f_objArrayListBFXFAOTouchlineProfileData.Count;
			short num3 = 0;
			// The header and slot array are set each time a batch starts, when num2 is 0.
			tagInfoFeedBFXFAOCntrlBCastReqMsg tagInfoFeedBFXFAOCntrlBCastReqMsg = default(tagInfoFeedBFXFAOCntrlBCastReqMsg);
			foreach (object current in f_objArrayListBFXFAOTouchlineProfileData)
			{
				this.m_nBCastProcessedItems++;
				tagInfoFeedBFXFAOProfileReq tagInfoFeedBFXFAOProfileReq = (tagInfoFeedBFXFAOProfileReq)current;
				if (num2 == 0)
				{
					tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader = default(tagInfoFeedMsgHeader);
					tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = 1;
					tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = 56;
					// Type 3 uses MsgCode 10210; every other type uses 10212.
					if (f_nControlBCastType == 3)
					{
						tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10210;
					}
					else
					{
						tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10212;
					}
					tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq = new tagInfoFeedBFXFAOProfileReq[50];
				}
				string text = "";
				if (-1 == CBFXFAOTouchlineDetail.CreateKey(56, 1, tagInfoFeedBFXFAOProfileReq.FTCode, tagInfoFeedBFXFAOProfileReq.IdentifierOfTheUnderlying, tagInfoFeedBFXFAOProfileReq.ExpiryDate, tagInfoFeedBFXFAOProfileReq.StrikePrice, tagInfoFeedBFXFAOProfileReq.OptionType, ref text))
				{
					CErrorLog.WriteLog("BroadCastApp.cs", "ProcessBFXFAOCntrlBCast()", "CBFXFAOTouchlineDetail.CreateKey() Failed", 1);
					return -1;
				}
				// For type 1 or 3, a key not yet under fixed broadcast raises the market-watch
				// count. This check runs before CheckAndAddScripInstances registers the key.
				if (f_nControlBCastType == 1 || f_nControlBCastType == 3)
				{
					if (this.m_objControlBCastMonitor.IsKeyExistForFixedBCast(text.Trim()) == 0)
					{
						this.m_nBCastSentForMarketWatch++;
					}
				}
				num3 = 0;
				if (f_nControlBCastType == 3)
				{
					// For a tracked key with no market-depth instance, an existing subscription is
					// first deleted through ProcessBFXFAODelBCastRequest, with fixed instances
					// tried before non-fixed ones and m_bIsMDAddSent raised only for that call. In
					// ProcessGBOTFAODelBCastRequest the same flag sends a type 1 or 2 delete
					// without touching instance counts.
					if (this.m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(text.Trim()))
					{
						CControlBCastDetail cControlBCastDetail = (CControlBCastDetail)this.m_objControlBCastMonitor.m_objHashControlBCastMonitor[text];
						int num4 = 0;
						cControlBCastDetail.GetMarketDepthInstancesCount(ref num4);
						if (num4 == 0 && cControlBCastDetail != null)
						{
							cControlBCastDetail.GetFixedInstancesCount(ref num4);
							if (num4 > 0)
							{
								ArrayList arrayList = new ArrayList();
								arrayList.Add(text);
								this.m_objControlBCastMonitor.m_bIsMDAddSent = true;
								this.ProcessBFXFAODelBCastRequest(arrayList, 1);
								if (num4 == 1)
								{
									this.m_nBCastSentForMarketWatch++;
								}
								this.m_objControlBCastMonitor.m_bIsMDAddSent = false;
							}
							else
							{
								cControlBCastDetail.GetNonFixedInstancesCount(ref num4);
								if (num4 > 0)
								{
									ArrayList arrayList2 = new ArrayList();
									arrayList2.Add(text);
									this.m_objControlBCastMonitor.m_bIsMDAddSent = true;
									this.ProcessBFXFAODelBCastRequest(arrayList2, 2);
									this.m_objControlBCastMonitor.m_bIsMDAddSent = false;
								}
							}
						}
					}
					// Registers the type 3 instance; a nonzero num3 set here keeps the scrip out
					// of the request.
					if (-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(text.Trim(), f_nControlBCastType, 1, ref num3))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessBFXFAOCntrlBCast()", " CheckAndAddScripInstances() Failed.", 1);
						return -1;
					}
				}
				// For type 1 or 2 the instance is registered first. A scrip that then has any
				// market-depth instance is kept out of the request (num3 = 1), even when
				// CheckAndAddScripInstances set num3 to 0.
				if (f_nControlBCastType == 1 || f_nControlBCastType == 2)
				{
					if (-1 == this.m_objControlBCastMonitor.CheckAndAddScripInstances(text.Trim(), f_nControlBCastType, 1, ref num3))
					{
						CErrorLog.WriteLog("BroadCastApp.cs", "ProcessBFXFAOCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
						return -1;
					}
					if (this.m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(text.Trim()))
					{
						CControlBCastDetail cControlBCastDetail2 = (CControlBCastDetail)this.m_objControlBCastMonitor.m_objHashControlBCastMonitor[text.Trim()];
						int num5 = 0;
						cControlBCastDetail2.GetMarketDepthInstancesCount(ref num5);
						if (num5 > 0)
						{
							num3 = 1;
						}
					}
				}
				// Only items with num3 == 0 take a slot. Skipped items still advance num, so they
				// count toward the end-of-list flush.
				if (num3 == 0)
				{
					tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[num2].OptionType = new byte[3];
					tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[num2].FTCode = tagInfoFeedBFXFAOProfileReq.FTCode;
					tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[num2].ExpiryDate = tagInfoFeedBFXFAOProfileReq.ExpiryDate;
					tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[num2].IdentifierOfTheUnderlying = tagInfoFeedBFXFAOProfileReq.IdentifierOfTheUnderlying;
					tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[num2].StrikePrice = tagInfoFeedBFXFAOProfileReq.StrikePrice;
					// The option type must be at most three bytes, or BlockCopy throws.
					Buffer.BlockCopy(tagInfoFeedBFXFAOProfileReq.OptionType, 0, tagInfoFeedBFXFAOCntrlBCastReqMsg.BFXFAOProfileReq[num2].OptionType, 0, tagInfoFeedBFXFAOProfileReq.OptionType.Length);
					num2++;
					this.m_nBCastSentItems++;
				}
				num++;
				// Same flush rule as the GBOT routine. With 30 items of which 10 are skipped, the
				// batch fills to 20 and is sent then; if only skipped items follow, the
				// end-of-list check finds num2 at 0 and sends nothing.
				if (num2 >= 20 || num >= count)
				{
					if (num2 > 0)
					{
						tagInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords = num2;
						// Same length rule as the GBOT delete request: the full struct size less
						// the 50 - NoOfRecords unused slots.
						tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(typeof(tagInfoFeedBFXFAOCntrlBCastReqMsg)) - 50 * Marshal.SizeOf(typeof(tagInfoFeedBFXFAOProfileReq)) + tagInfoFeedBFXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(typeof(tagInfoFeedBFXFAOProfileReq));
						byte[] array = new byte[tagInfoFeedBFXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
						if (-1 == this.m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(tagInfoFeedBFXFAOCntrlBCastReqMsg, ref array))
						{
							CErrorLog.WriteLog("BroadCastApp.cs", "ProcessBFXFAOCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
							return -1;
						}
						int nControlCode = 100;
						// When the connection is not open, the batch is not sent, no error is
						// returned, and num2 still resets.
						if (1 == this.m_objCommCliInterfaceInfo.GetConnectionOpenStatus() && -1 == this.SendMessageToCommCliInterface(nControlCode, array, array.Length))
						{
							CErrorLog.WriteLog("BroadCastApp.cs", "ProcessBFXFAOCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
							return -1;
						}
					}
					num2 = 0;
				}
				// Same 100 ms throttle as the delete routine, using the same shared counters.
				if (this.m_nBCastTotalItemsToBeProcess > this.m_nBCastProcessedItems && this.m_nBCastSentItems >= 20)
				{
					Thread.Sleep(100);
					this.m_nBCastSentItems = 0;
				}
			}
			return 0;
		}
	}
}
