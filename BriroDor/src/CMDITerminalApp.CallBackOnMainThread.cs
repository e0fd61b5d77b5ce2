/*
 * Dispatches one decoded market data message to the terminal's per-exchange data stores and its
 * open windows. A few message classes are recognised by type first and handed straight to their
 * window groups: bulk deals, advance/declines, Market EYE events and news. Everything else is
 * routed by segment id, then instrument type, then message code. On most branches the method fills
 * in display fields from master data held in the m_obj…DataInfo objects, saves the record in its
 * exchange's store, and only then pushes it to the market watch windows, with index records also
 * going to the index windows. A failed step is logged through CErrorLog.WriteLog, and on many
 * branches the log entry is followed by a return, so the later steps never run.
 */
using System;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using VelviNor;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace BriroDor
{
	public partial class CMDITerminalApp
		: Form
	{
		
		/// <summary>
		/// Handles a single message and returns nothing. The order of the tests matters: the type
		/// checks run before any field is read, so messages whose codes collide with touchline
		/// codes never reach the casts in the segment switch. A null message passes every is test
		/// as false, and the null guard below then skips the switch, so nothing at all happens for
		/// null. A message whose segment, instrument type or code matches no case is dropped
		/// without a log entry.
		/// </summary>
		private void CallBackOnMainThread(CGeneralMessage f_objresultStructure)
		{
			// a bulk deal (its class code, 1, is the touchline's too) goes to the bulk deal windows
			if (f_objresultStructure is CTickerPlantBlockDealInfo)
			{
				// The is test has just passed, so this cast cannot fail. Returning here keeps the
				// block deal out of the segment switch, where a touchline branch could try to cast
				// it to a touchline class.
				SendBulkDealDataToAllActiveWindows((CTickerPlantBlockDealInfo)f_objresultStructure);
				return;
			}
			// The F&O block deal goes to the same bulk deal sender, with its own class, and it
			// also stops here.
			if (f_objresultStructure is CTickerPlantFAOBlockDealInfo)
			{
				SendBulkDealDataToAllActiveWindows((CTickerPlantFAOBlockDealInfo)f_objresultStructure);
				return;
			}
			// an advance/declines event (class code 36, the VAS type the window subscribes with) goes to the advance/declines windows
			if (f_objresultStructure is CTickerPlantEventTracker && f_objresultStructure.GetMsgCode() == (int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_USER_ADVANCE_DECLINES_MSG_CODE)
			{
				// This test must stay ahead of the broader event tracker test below. A
				// CTickerPlantEventTracker carrying the advance/declines code matches both tests,
				// and with the order reversed it would go to the Market EYE windows instead of the
				// advance/declines windows.
				SendAdvanceDeclinesDataToAllActiveWindows(f_objresultStructure);
				return;
			}
			// a Market EYE event (equity, index or F&O) goes to the event trackers and the profile based market eyes
			if (f_objresultStructure is CTickerPlantEventTracker || f_objresultStructure is CTickerPlantEventTrackerEquityIndex || f_objresultStructure is CTickerPlantEventTrackerFAO)
			{
				// Any CTickerPlantEventTracker that reaches this point has some code other than
				// advance/declines, and every such code lands here. None of these events is saved
				// in a data store; they are only pushed.
				SendEventTrackerDataToAllActiveWindows(f_objresultStructure);
				return;
			}
			// a news story (ticker news, TPContents, CMOTS) or a BSE announcement goes to the open windows, the news and the
			// BSE announcements online windows among them (their ProcessMessage)
			if (f_objresultStructure is TickerPlant_NorviNor.CNorviNorMsg || f_objresultStructure is TickerPlant_TPContentsNews.CTPContentsNewsMsg || f_objresultStructure is TickerPlant_CMOTSNews.CTickerPlantCMOTSNewsMsg
				|| f_objresultStructure is TickerPlant_BSE.CTerminalBSEAnnouncementMsg)
			{
				// News and announcements go through the market watch sender unchanged. No store is
				// updated for them, so a window opened later does not receive earlier stories from
				// this method.
				SendMarketWatchDataToAllActiveWindows(f_objresultStructure);
				return;
			}
			// Only null reaches the else side of this test, because every non-null message
			// continues into the routing switch below.
			if (f_objresultStructure != null)
			{
				// The three routing keys are read once. The nested switches then compare them in
				// that order: segment, then instrument type where the segment has several, then
				// message code.
				int segmentId = f_objresultStructure.GetSegmentId();
				int instrumentType = f_objresultStructure.GetInstrumentType();
				int msgCode = f_objresultStructure.GetMsgCode();
				// Each case ends in break or return, and nothing follows this switch. Both
				// therefore end the method, and the only practical difference between them is
				// whether a failure was logged first.
				switch (segmentId)
				{
					// Segment 4 carries the NSE classes, judging by the casts below: equity (1),
					// F&O (2), WDM (4) and debt (6), plus the instrument-less price analysis
					// broadcast (0).
					case 4:
					{
						switch (instrumentType)
						{
							// Instrument type 0 has only message code 11 handled here. Any other
							// code under it falls through with no effect.
							case 0:
							{
								switch (msgCode)
								{
									case 11:
									{
										// The equity price analysis broadcast (CTickerPlantEQMultiPriceAnalysisInfo carries no instrument
										// type and code 11) goes to the live top gainers, losers and volume toppers windows.
										CTickerPlantEQMultiPriceAnalysisInfo cTickerPlantEQMultiPriceAnalysisInfo = (CTickerPlantEQMultiPriceAnalysisInfo)f_objresultStructure;
										// All three senders get the same object one after another,
										// and no store is updated. Their results are not checked,
										// so a failure in one sender does not keep the next from
										// running.
										this.SendEQPriceAnalysisTopGainersDataToAllActiveWindows(cTickerPlantEQMultiPriceAnalysisInfo);
										this.SendEQPriceAnalysisTopLosersDataToAllActiveWindows(cTickerPlantEQMultiPriceAnalysisInfo);
										this.SendEQPriceAnalysisVolumeToppersDataToAllActiveWindows(cTickerPlantEQMultiPriceAnalysisInfo);
										break;
									}
								}
								break;
							}
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										// An NSE equity touchline goes through four steps in a
										// fixed order: company name lookup, price tick lookup,
										// store update, market watch push. A failure at any
										// numbered step except the price tick lookup ends the
										// handling of this message.
										TickerPlant_NSE.CTickerPlantNSEEQTouchline cTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)f_objresultStructure;
										string strCompanyName = "";
										// GetCompanyName signals failure with -1. In that case the
										// touchline is neither stored nor pushed: the else branch
										// below logs and returns, so an unknown FT code is dropped
										// entirely.
										if (this.m_objGlobalDataInfo.GetCompanyName(cTickerPlantNSEEQTouchline.m_nFTCode, ref strCompanyName) != -1)
										{
											// The name is encoded as ASCII, so a non-ASCII
											// character becomes '?'. Its bytes are written from
											// offset 0 of m_btFTDescription. Only the name's
											// length is written, so for a 10-character name
											// offsets 0 to 9 change and later bytes keep their
											// previous contents. If the name were longer than the
											// array, BlockCopy would throw ArgumentException.
											Buffer.BlockCopy(Encoding.ASCII.GetBytes(strCompanyName), 0, cTickerPlantNSEEQTouchline.m_btFTDescription, 0, Encoding.ASCII.GetBytes(strCompanyName).Length);
											TickerPlant_NSE.CTickerPlantNSEEQScripInfo cTickerPlantNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
											// The equity scrip is keyed by FT code, series and
											// market type, and a return of 0 means it was found.
											// On a miss the touchline keeps the price tick it
											// arrived with, and processing still goes on to the
											// store.
											if (this.m_objNSEDataInfo.GetNSEEQScrip(cTickerPlantNSEEQTouchline.m_nFTCode, cTickerPlantNSEEQTouchline.m_btSeries, cTickerPlantNSEEQTouchline.m_btMarketType, ref cTickerPlantNSEEQScripInfo) == 0)
											{
												cTickerPlantNSEEQTouchline.m_nPriceTick = cTickerPlantNSEEQScripInfo.m_objScripDetail.m_nPriceTick;
											}
											// The store is updated before any window is told. If
											// AddOrUpdateNSEEQTouchlineInfo returns -1, the method
											// returns here and no window receives the tick, so the
											// windows never show a value that the store lacks.
											if (this.m_objNSEDataInfo.AddOrUpdateNSEEQTouchlineInfo(cTickerPlantNSEEQTouchline) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNSEEQTouchlineInfo() Failed <INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE>.", 1);
												return;
											}
											else
											{
												// The push happens only after a successful store. A
												// -1 from the sender is logged. There is no retry,
												// and the store keeps the new values either way.
												if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) == -1)
												{
													TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE>.", 1);
													return;
												}
												else
												{
													// This break leaves only the message-code switch.
													// Each enclosing case also ends in break, so the
													// method finishes just as the return above would.
													break;
												}
											}
										}
										else
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CallBackOnMainThread()", "  GetCompanyName() Failed.", 1);
											return;
										}
									}
									case 2:
									{
										// The NSE index broadcast is cast directly and needs no
										// master lookup. It is stored first, then sent to the
										// index windows, then to the market watch windows. Each
										// step runs only if the one before did not return -1.
										TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast cTickerPlantNSEEQMultipleIndicesBcast = (TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast)f_objresultStructure;
										if (this.m_objNSEDataInfo.AddOrUpdateNSEEQIndexInfo(cTickerPlantNSEEQMultipleIndicesBcast) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNYMEXFAOTouchlineInfo() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
												return;
											}
											else
											{
												// The market watch windows are reached only when the
												// index windows accepted the update. A -1 from
												// SendIndicesDataToAllActiveWindows returns before
												// this line is reached.
												if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE>.", 1);
												return;
											}
										}
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										// The NSE F&O touchline follows the same order as the
										// equity touchline: name, tick size, store, push. A failed
										// name lookup likewise drops the message without storing
										// or pushing it.
										TickerPlant_NSE.CTickerPlantNSEFAOTouchline cTickerPlantNSEFAOTouchline = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)f_objresultStructure;
										string strCompanyName = "";
										if (this.m_objGlobalDataInfo.GetCompanyName(cTickerPlantNSEFAOTouchline.m_nFTCode, ref strCompanyName) != -1)
										{
											Buffer.BlockCopy(Encoding.ASCII.GetBytes(strCompanyName), 0, cTickerPlantNSEFAOTouchline.m_btFTDescription, 0, Encoding.ASCII.GetBytes(strCompanyName).Length);
											TickerPlant_NSE.CTickerPlantNSEFAOScripInfo cTickerPlantNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
											// An F&O scrip needs five keys: FT code, instrument,
											// expiry date, strike price and option type. Only a
											// return of 0 replaces m_nTickSize. Otherwise the
											// broadcast's own tick size is stored and shown.
											if (this.m_objNSEDataInfo.GetNSEFAOScrip(cTickerPlantNSEFAOTouchline.m_nFTCode, cTickerPlantNSEFAOTouchline.m_btInstrument, cTickerPlantNSEFAOTouchline.m_nExpiryDate, cTickerPlantNSEFAOTouchline.m_nStrikePrice, cTickerPlantNSEFAOTouchline.m_btOptionType, ref cTickerPlantNSEFAOScripInfo) == 0)
											{
												cTickerPlantNSEFAOTouchline.m_nTickSize = cTickerPlantNSEFAOScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
											}
											// As with equity, a store failure returns before the
											// push, so the market watch windows see an F&O tick
											// only after the store holds it.
											if (this.m_objNSEDataInfo.AddOrUpdateNSEFAOTouchlineInfo(cTickerPlantNSEFAOTouchline) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNCDEXTouchlineInfo() Failed <TERMINAL_NSE_TOUCHLINE_MSG_CODE>.", 1);
												return;
											}
											else
											{
												if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_NSE_TOUCHLINE_MSG_CODE>.", 1);
												return;
											}
										}
										else
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CallBackOnMainThread", "  GetCompanyName() Failed.", 1);
											return;
										}
									}
									case 3:
									{
										// Open interest needs no lookup. It is stored and then
										// pushed through the same market watch sender as the
										// touchlines, so the windows tell the two apart by the
										// message itself.
										TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo cTickerPlantNSEFAOOpenInterestInfo = (TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo)f_objresultStructure;
										if (this.m_objNSEDataInfo.AddOrUpdateNSEFAOOpenInterestInfo(cTickerPlantNSEFAOOpenInterestInfo) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " AddOrUpdateNSEFAOOpenInterestInfo() Failed <TERMINAL_NSE_OPEN_INTEREST_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_NSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 4:
							{
								switch (msgCode)
								{
									case 1:
									{
										// The WDM touchline is stored and pushed as it arrived.
										// There is no company name or scrip lookup on this path.
										TickerPlant_NSE.CTickerPlantNSEWDMTouchline cTickerPlantNSEWDMTouchline = (TickerPlant_NSE.CTickerPlantNSEWDMTouchline)f_objresultStructure;
										if (this.m_objNSEDataInfo.AddOrUpdateNSEWDMTouchlineInfo(cTickerPlantNSEWDMTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNSEEQTouchlineInfo() Failed <INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NSE_EQ_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 6:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_NSE.CTickerPlantNSEDEBTTouchline cTickerPlantNSEDEBTTouchline = (TickerPlant_NSE.CTickerPlantNSEDEBTTouchline)f_objresultStructure;
										TickerPlant_NSE.CTickerPlantNSEDEBTScripInfo cTickerPlantNSEDEBTScripInfo = new TickerPlant_NSE.CTickerPlantNSEDEBTScripInfo();
										// The debt scrip is keyed by FT code, instrument, symbol
										// and maturity date. Unlike equity and F&O, no company
										// name lookup is made for debt.
										if (this.m_objNSEDataInfo.GetNSEDEBTScrip(cTickerPlantNSEDEBTTouchline.m_nFTCode, cTickerPlantNSEDEBTTouchline.m_btInstrument, cTickerPlantNSEDEBTTouchline.m_btSymbol, cTickerPlantNSEDEBTTouchline.m_nMaturityDate, ref cTickerPlantNSEDEBTScripInfo) == 0)
										{
											// The unique symbol and price multiplier are taken
											// from the scrip detail only when the lookup returns
											// 0. On a miss both keep the values that came in the
											// broadcast, and the store step below still runs.
											cTickerPlantNSEDEBTTouchline.m_btUniqueSymbol = cTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol;
											cTickerPlantNSEDEBTTouchline.m_nPriceMultiplier = cTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPriceMultipiler;
										}
										// A store failure returns before the push, as on the other
										// NSE touchline paths.
										if (this.m_objNSEDataInfo.AddOrUpdateNSEDEBTTouchlineInfo(cTickerPlantNSEDEBTTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNSEDEBTTouchlineInfo() Failed <INFOFEED_NSE_DEBT_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NSE_DEBT_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
						}
						break;
					}
					// Segment 3 carries the BSE classes. Instrument 0 code 11 is the same price
					// analysis path as under NSE. Instrument 1 carries the market pictures (codes
					// 1 and 5000), the additional info, and the indices (code 3).
					case 3:
					{
						switch (instrumentType)
						{
							case 0:
							{
								switch (msgCode)
								{
									case 11:
									{
										// The equity price analysis broadcast (CTickerPlantEQMultiPriceAnalysisInfo carries no instrument
										// type and code 11) goes to the live top gainers, losers and volume toppers windows.
										CTickerPlantEQMultiPriceAnalysisInfo cTickerPlantEQMultiPriceAnalysisInfo = (CTickerPlantEQMultiPriceAnalysisInfo)f_objresultStructure;
										this.SendEQPriceAnalysisTopGainersDataToAllActiveWindows(cTickerPlantEQMultiPriceAnalysisInfo);
										this.SendEQPriceAnalysisTopLosersDataToAllActiveWindows(cTickerPlantEQMultiPriceAnalysisInfo);
										this.SendEQPriceAnalysisVolumeToppersDataToAllActiveWindows(cTickerPlantEQMultiPriceAnalysisInfo);
										break;
									}
								}
								break;
							}
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										// Both market picture codes cast to the same class. They
										// differ only in what a failed company name lookup does:
										// code 1 carries on, code 5000 drops the message.
										TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo cTickerPlantBSEEQMarketPictureInfo = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)f_objresultStructure;
										string strCompanyName = "";
										// Under code 1, a failed name lookup is only logged. The
										// copy below still runs with whatever strCompanyName
										// holds. If it is still empty, zero bytes are copied and
										// the description stays as it arrived.
										if (this.m_objGlobalDataInfo.GetCompanyName(cTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, ref strCompanyName) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip()", "  GetCompanyName() Failed.", 1);
										}
										Buffer.BlockCopy(Encoding.ASCII.GetBytes(strCompanyName), 0, cTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, Encoding.ASCII.GetBytes(strCompanyName).Length);
										// The market picture detail is stored before it is pushed.
										// A -1 from the store returns before any window sees the
										// update.
										if (this.m_objBSEDataInfo.AddorUpdateBSEEQMarketPictureDetail(cTickerPlantBSEEQMarketPictureInfo) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateBSEEQMarketPictureDetail() Failed <INFOFEED_BSE_EQ_NOMD_MARKET_PICTURE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_NOMD_MARKET_PICTURE_MSG_CODE>.", 1);
											return;
										}
									}
									case 5000:
									{
										TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo cTickerPlantBSEEQMarketPictureInfo = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)f_objresultStructure;
										string strCompanyName = "";
										// Under code 5000, a failed lookup sends control to the
										// else branch, which logs and returns. That market picture
										// is neither stored nor shown.
										if (this.m_objGlobalDataInfo.GetCompanyName(cTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, ref strCompanyName) != -1)
										{
											// The ASCII name is copied at its own length into
											// m_btFTDescription, exactly as on the code 1 path.
											Buffer.BlockCopy(Encoding.ASCII.GetBytes(strCompanyName), 0, cTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_btFTDescription, 0, Encoding.ASCII.GetBytes(strCompanyName).Length);
											if (this.m_objBSEDataInfo.AddorUpdateBSEEQMarketPictureDetail(cTickerPlantBSEEQMarketPictureInfo) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateBSEEQMarketPictureDetail() Failed <INFOFEED_BSE_EQ_MARKET_PICTURE_MSG_CODE>.", 1);
												return;
											}
											else
											{
												if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MARKET_PICTURE_MSG_CODE>.", 1);
												return;
											}
										}
										else
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip()", "  GetCompanyName() Failed.", 1);
											return;
										}
									}
									case enumBSE.INFOFEED_BSEEQ_ADDITIONALINFO:
									{
										// A scrip's additional info is held by its FT code: its market pictures take their scrip id and group from it.
										if (this.m_objBSEDataInfo.AddBSEEQAdditionalInfo((TickerPlant_BSE.CTickerPlantBSEEQAdditional)f_objresultStructure) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddBSEEQAdditionalInfo() Failed <INFOFEED_BSEEQ_ADDITIONALINFO>.", 1);
										}
										break;
									}
									case 3:
									{
										// The BSE index reply takes its name from the index master
										// record found by FT code. On a miss it keeps the name it
										// arrived with.
										TickerPlant_BSE.CTerminalBSEEQIndicesInfo cTerminalBSEEQIndicesInfo = (TickerPlant_BSE.CTerminalBSEEQIndicesInfo)f_objresultStructure;
										TickerPlant_BSE.CTerminalGarnoTecMasterInfo cTerminalGarnoTecMasterInfo = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
										short nRecordIndex = 0;
										// GetBSEEQIndexMasterRecord fills both nRecordIndex and
										// the master info by ref. Only the master info is read
										// after the call.
										if (this.m_objBSEDataInfo.GetBSEEQIndexMasterRecord(cTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode, ref nRecordIndex, ref cTerminalGarnoTecMasterInfo) == 0)
										{
											// A fixed 25 bytes are copied from the master's index
											// name into the reply's name field. Both arrays must
											// hold at least 25 bytes, or BlockCopy throws.
											Buffer.BlockCopy(cTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName, 0, cTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_btIndexName, 0, 25);
										}
										// The index is stored before either push. A -1 here
										// returns, so neither the index windows nor the market
										// watch windows get the update.
										if (this.m_objBSEDataInfo.AddorUpdateBSEIndicesInfo(cTerminalBSEEQIndicesInfo) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateBSEIndicesInfo() Failed <INFOFEED_BSE_EQ_MULTI_INDEX_MSG_CODE>.", 1);
											return;
										}
										else
										{
											// The index windows are told first. If they fail, the
											// market watch push is skipped and the failure is
											// logged.
											if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MULTI_INDEX_MSG_CODE>.", 1);
												return;
											}
											else
											{
												// The market watch push runs last on the BSE index
												// path, only after both the store and the index
												// windows succeeded.
												if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BSE_EQ_MULTI_INDEX_MSG_CODE>.", 1);
												return;
											}
										}
									}
								}
								break;
							}
						}
						break;
					}
					// Segment 9 carries the NCDEX classes. Instrument 1 handles codes 1
					// (touchline), 2 (index) and 3 (open interest). Instrument 2 handles codes 1
					// (spot touchline) and 2 (index).
					case 9:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline cTickerPlantNCDEXFAOTouchline = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)f_objresultStructure;
										// The NCDEX touchline needs no master lookup. It is stored
										// as it arrived, and a store failure returns before the
										// push.
										if (this.m_objNCDEXDataInfo.AddOrUpdateNCDEXTouchlineInfo(cTickerPlantNCDEXFAOTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNCDEXTouchlineInfo() Failed <INFOFEED_NCDEX_FAO_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NCDEX_FAO_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
									case 2:
									{
										TickerPlant_NCDEX.CTickerPlantNCDEXIndex cTickerPlantNCDEXIndex = new TickerPlant_NCDEX.CTickerPlantNCDEXIndex();
										if (this.m_objNCDEXDataInfo.AddOrUpdateNCDEXIndexInfo(cTickerPlantNCDEXIndex) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNCDEXIndexInfo() Failed <INFOFEED_NCDEX_INDEX_INFO_MSG_CODE>.", 1);
											return;
										}
										else
										{
											CGeneralMessage objGeneralMessage = cTickerPlantNCDEXIndex;
											if (this.SendIndicesDataToAllActiveWindows(objGeneralMessage) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_NCDEX_INDEX_INFO_MSG_CODE>.", 1);
												return;
											}
											else
											{
												if (this.SendMarketWatchDataToAllActiveWindows(objGeneralMessage) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NCDEX_INDEX_MSG_CODE>.", 1);
												return;
											}
										}
									}
									case 3:
									{
										TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest cTickerPlantNCDEXOpenInterest = (TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest)f_objresultStructure;
										// NCDEX open interest is stored and pushed to the market
										// watch windows only. It does not go to the index windows.
										if (this.m_objNCDEXDataInfo.AddOrUpdateNCDEXOpenInterestInfo(cTickerPlantNCDEXOpenInterest) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNCDEXIndexInfo() Failed <INFOFEED_NCDEX_OPEN_INTEREST_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NCDEX_INDEX_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline cTickerPlantNCDEXSpotTouchline = (TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline)f_objresultStructure;
										// The spot touchline is saved through the same
										// AddOrUpdateNCDEXTouchlineInfo call as the F&O touchline
										// under instrument 1. The two message classes share one
										// store call.
										if (this.m_objNCDEXDataInfo.AddOrUpdateNCDEXTouchlineInfo(cTickerPlantNCDEXSpotTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNCDEXTouchlineInfo() Failed <INFOFEED_NCDEX_SPOT_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NCDEX_SPOT_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
									case 2:
									{
										TickerPlant_NCDEX.CTickerPlantNCDEXIndex cTickerPlantNCDEXIndex = new TickerPlant_NCDEX.CTickerPlantNCDEXIndex();
										if (this.m_objNCDEXDataInfo.AddOrUpdateNCDEXIndexInfo(cTickerPlantNCDEXIndex) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNCDEXIndexInfo() Failed <INFOFEED_NCDEX_INDEX_INFO_MSG_CODE>.", 1);
											return;
										}
										else
										{
											CGeneralMessage objGeneralMessage = cTickerPlantNCDEXIndex;
											if (this.SendIndicesDataToAllActiveWindows(objGeneralMessage) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_NCDEX_INDEX_INFO_MSG_CODE>.", 1);
												return;
											}
											else
											{
												if (this.SendMarketWatchDataToAllActiveWindows(objGeneralMessage) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NCDEX_INDEX_MSG_CODE>.", 1);
												return;
											}
										}
									}
								}
								break;
							}
						}
						break;
					}
					// MCX has no instrument type switch. The message code alone picks the branch,
					// so a code 1 message of any instrument type in this segment is cast to
					// CTickerPlantMCXTouchline.
					case 2:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_MCX.CTickerPlantMCXTouchline cTickerPlantMCXTouchline = (TickerPlant_MCX.CTickerPlantMCXTouchline)f_objresultStructure;
								TickerPlant_MCX.CTickerPlantMCXScripInfo cTickerPlantMCXScripInfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
								// The MCX scrip is keyed by FT code, underlying identifier, option
								// type, contract expiry and strike price. A return of 0 replaces
								// the touchline's tick size with the master's. Otherwise the
								// broadcast value is kept.
								if (this.m_objMCXDataInfo.GetMCXFAOScripInfo(cTickerPlantMCXTouchline.m_nFTCode, cTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying, cTickerPlantMCXTouchline.m_btMCXOptionType, cTickerPlantMCXTouchline.m_nMCXContractExpiry, cTickerPlantMCXTouchline.m_nMCXStrikePrice, ref cTickerPlantMCXScripInfo) == 0)
								{
									cTickerPlantMCXTouchline.m_nTickSize = cTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize;
								}
								// A store failure returns before the market watch push, so MCX
								// windows receive only ticks the store accepted.
								if (this.m_objMCXDataInfo.AddOrUpdateMCXTouchlineInfo(cTickerPlantMCXTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXTouchlineInfo() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
							case (int)TickerPlant_MCX.CMCXConstants.TerminalMCXMsgTypes.TERMINAL_MCX_INDEX_MSG_CODE: // the code CTickerPlantMCXIndex reports (2)
							{
								TickerPlant_MCX.CTickerPlantMCXIndex cTickerPlantMCXIndex = new TickerPlant_MCX.CTickerPlantMCXIndex();
								if (this.m_objMCXDataInfo.AddOrUpdateMCXIndexInfo(cTickerPlantMCXIndex) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXIndexInfo() Failed <INFOFEED_MCX_INDEX_INFO_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
									{
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_MCX_INDEX_INFO_MSG_CODE>.", 1);
										return;
									}
									else
									{
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_INDEX_MSG_CODE>.", 1);
										return;
									}
								}
							}
						}
						break;
					}
					// COMEX has one handled code. Unlike MCX, a failed store is only logged, and
					// the touchline is still pushed to the windows.
					case 5:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_COMEX.CTickerPlantCOMEXTouchline cTickerPlantCOMEXTouchline = (TickerPlant_COMEX.CTickerPlantCOMEXTouchline)f_objresultStructure;
								if (this.m_objCOMEXDataInfo.AddOrUpdateCOMEXFAOTouchlineInfo(cTickerPlantCOMEXTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateCOMEXFAOTouchlineInfo() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
								}
								// objGeneralMessage is the same object as the received message,
								// viewed through its base type. The windows get the same instance
								// that was just stored.
								CGeneralMessage objGeneralMessage = cTickerPlantCOMEXTouchline;
								if (this.SendMarketWatchDataToAllActiveWindows(objGeneralMessage) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// The LME metal touchline (COMDTY > LME Report's windows): stored, so that a window subscribing the scrip
					// later gets it, and pushed as the other exchanges' touchlines are.
					case 7:
					{
						// Only the metal instrument with the touchline code is handled. Any other
						// LME instrument type or code in segment 7 is ignored. A failed store is
						// logged but does not stop the push.
						if (instrumentType == (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEInstrumentTypes.INFOFEED_LME_METAL_INST && msgCode == (int)TickerPlant_LME.CLMEConstants.InfoFeedLMEMsgCode.INFOFEED_LME_TOUCHLINE_MSG_CODE)
						{
							if (this.m_objLMEDataInfo.AddOrUpdateLMETouchlineInfo((TickerPlant_LME.CTickerPlantLMETouchline)f_objresultStructure) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateLMETouchlineInfo() Failed <INFOFEED_LME_TOUCHLINE_MSG_CODE>.", 1);
							}
							// The return after a failed push ends the method, as the break below
							// would. It only marks that the failure has been logged.
							if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_LME_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// NYMEX follows the COMEX pattern: a store failure is logged, and the
					// touchline is pushed all the same.
					case 8:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_NYMEX.CTickerPlantNYMEXTouchline cTickerPlantNYMEXTouchline = (TickerPlant_NYMEX.CTickerPlantNYMEXTouchline)f_objresultStructure;
								if (this.m_objNYMEXDataInfo.AddOrUpdateNYMEXFAOTouchlineInfo(cTickerPlantNYMEXTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNYMEXFAOTouchlineInfo() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
								}
								CGeneralMessage objGeneralMessage = cTickerPlantNYMEXTouchline;
								if (this.SendMarketWatchDataToAllActiveWindows(objGeneralMessage) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// The contributors' spot touchline (the index watch tool bar's USDINR, Forex Quote) and forward touchline (the
					// FWD rate calculator's tenors): stored (030 keeps each in its instrument's store), so that a window
					// subscribing the scrip later gets it, and pushed as the other exchanges' touchlines are.
					case 17:
					{
						// Forex spot and forward messages are both cast to
						// CLorvaDexTPContributorsFOREXTouchline, and both need the touchline
						// detail code. Any other instrument type or code in segment 17 is ignored.
						if ((instrumentType == (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_SPOT || instrumentType == (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_FWD) && msgCode == CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL)
						{
							TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline cTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objresultStructure;
							// A failed store is only logged. The push below still runs, so a
							// window can show a contributor tick that the store does not hold.
							if (this.m_objTPContributorsDataInfo.AddOrUpdateTPContributorTouchlineInfo(cTPContributorsFOREXTouchline) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateTPContributorTouchlineInfo() Failed <TPCONTRIBUTORS_FOREX_SPOT_TOUCHLINE>.", 1);
							}
							if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TPCONTRIBUTORS_FOREX_SPOT_TOUCHLINE>.", 1);
								return;
							}
						}
						break;
					}
					// CCIL's RBI NDS-OM touchline (the tool bar's 10Y G-sec yield, which it takes as an index): stored, then
					// pushed to the index windows and the others, as the BSE indices are.
					case 24:
					{
						// Only the RBI NDS-OM instrument with its touchline code is handled in
						// segment 24. Unlike the forex contributors, a store failure here returns,
						// so nothing is pushed.
						if (instrumentType == (int)CCCILConstants.InfoFeedCCILInstrumentTypes.INFOFEED_CCIL_RBI_NDS_OM_INST && msgCode == enumCCIL.INFOFEED_RBINDSOM_TL)
						{
							CTickerPlantCCILRBINDSOMTouchline cTickerPlantCCILRBINDSOMTouchline = (CTickerPlantCCILRBINDSOMTouchline)f_objresultStructure;
							if (this.m_objCCILDataInfo.AddorUpdateCCILRBINDSOMTouchlineInfo(cTickerPlantCCILRBINDSOMTouchline) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateCCILRBINDSOMTouchlineInfo() Failed <INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
							// The || stops at the first -1. If the index windows fail, the market
							// watch windows are not tried, and a single log line covers either
							// failure.
							if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1 || this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " Send...DataToAllActiveWindows() Failed <INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// SGX stores and pushes a code 1 touchline. A store failure is logged but does
					// not stop the push.
					case 45:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_SGX.CTickerPlantSGXTouchline cTickerPlantSGXTouchline = (TickerPlant_SGX.CTickerPlantSGXTouchline)f_objresultStructure;
								if (this.m_objSGXDataInfo.AddOrUpdateSGXFAOTouchlineInfo(cTickerPlantSGXTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateSGXFAOTouchlineInfo() Failed <TERMINAL_SGX_TOUCHLINE_MSG_CODE>.", 1);
								}
								if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_SGX_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// ICE futures touchlines follow the same pattern: the store result is logged
					// on failure, and the push still runs.
					case 46:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_ICE.CTickerPlantICEFuturesTouchline cTickerPlantICEFuturesTouchline = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)f_objresultStructure;
								if (this.m_objICEDataInfo.AddOrUpdateICETouchlineInfo(cTickerPlantICEFuturesTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateICETouchlineInfo() Failed <TERMINAL_ICE_TOUCHLINE_MSG_CODE>.", 1);
								}
								if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_ICE_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// CBOT splits by instrument type only to pick the scrip lookup. Instrument 1
					// uses GetCBOTFXIDXScripInfo, instrument 2 uses GetCBOTCommodityScripInfo, and
					// both then run the same store and push steps.
					case 48:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_CBOT.CTickerPlantCBOTTouchline cTickerPlantCBOTTouchline = (TickerPlant_CBOT.CTickerPlantCBOTTouchline)f_objresultStructure;
										TickerPlant_CBOT.CTickerPlantCBOTScripInfo cTickerPlantCBOTScripInfo = new TickerPlant_CBOT.CTickerPlantCBOTScripInfo();
										// The lookup is keyed by FT code and exchange symbol. On a
										// return of 0, the first 21 bytes of the master's symbol
										// overwrite the touchline's symbol. On any other return
										// the broadcast symbol stays.
										if (this.m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(cTickerPlantCBOTTouchline.m_nFTCode, cTickerPlantCBOTTouchline.m_btExchangeSymbol, cTickerPlantCBOTScripInfo) == 0)
										{
											Buffer.BlockCopy(cTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, cTickerPlantCBOTTouchline.m_btSymbol, 0, 21);
										}
										// A failed CBOT store is only logged. The touchline still
										// reaches the market watch windows.
										if (this.m_objCBOTDataInfo.AddOrUpdateCBOTTouchlineInfo(cTickerPlantCBOTTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateICEFAOTouchlineInfo() Failed <INFOFEED_CBOT_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_CBOT_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_CBOT.CTickerPlantCBOTTouchline cTickerPlantCBOTTouchline = (TickerPlant_CBOT.CTickerPlantCBOTTouchline)f_objresultStructure;
										TickerPlant_CBOT.CTickerPlantCBOTScripInfo cTickerPlantCBOTScripInfo = new TickerPlant_CBOT.CTickerPlantCBOTScripInfo();
										// This is the commodity counterpart of the FX/index lookup
										// above. It uses the same keys and the same 21-byte symbol
										// copy, which also applies only on a return of 0.
										if (this.m_objCBOTDataInfo.GetCBOTCommodityScripInfo(cTickerPlantCBOTTouchline.m_nFTCode, cTickerPlantCBOTTouchline.m_btExchangeSymbol, cTickerPlantCBOTScripInfo) == 0)
										{
											Buffer.BlockCopy(cTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, cTickerPlantCBOTTouchline.m_btSymbol, 0, 21);
										}
										if (this.m_objCBOTDataInfo.AddOrUpdateCBOTTouchlineInfo(cTickerPlantCBOTTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateCBOTTouchlineInfo() Failed <INFOFEED_CBOT_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_CBOT_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
						}
						break;
					}
					// CME instrument types 1 and 2 are handled identically: no lookup, store with
					// failure only logged, then push. Any other CME instrument type is ignored.
					case 49:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_CME.CTickerPlantCMETouchline cTickerPlantCMETouchline = (TickerPlant_CME.CTickerPlantCMETouchline)f_objresultStructure;
										if (this.m_objCMEDataInfo.AddOrUpdateCMETouchlineInfo(cTickerPlantCMETouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateCMETouchlineInfo() Failed <INFOFEED_CME_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_CME_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_CME.CTickerPlantCMETouchline cTickerPlantCMETouchline = (TickerPlant_CME.CTickerPlantCMETouchline)f_objresultStructure;
										if (this.m_objCMEDataInfo.AddOrUpdateCMETouchlineInfo(cTickerPlantCMETouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateCMETouchlineInfo() Failed <INFOFEED_CME_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_CME_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
						}
						break;
					}
					// Bursa Malaysia instrument types 1 to 4 run the same store-then-push steps on
					// the same class. Any other instrument type falls through untouched.
					case 50:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline cTickerPlantBURSAMALAYSIATouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objresultStructure;
										// The store result only decides whether a log line is
										// written. The push below runs in both cases.
										if (this.m_objBURSAMALAYSIADataInfo.AddOrUpdateBURSAMALYSIATouchlineInfo(cTickerPlantBURSAMALAYSIATouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateBURSAMALYSIATouchlineInfo() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline cTickerPlantBURSAMALAYSIATouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objresultStructure;
										if (this.m_objBURSAMALAYSIADataInfo.AddOrUpdateBURSAMALYSIATouchlineInfo(cTickerPlantBURSAMALAYSIATouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateBURSAMALYSIATouchlineInfo() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
							case 3:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline cTickerPlantBURSAMALAYSIATouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objresultStructure;
										if (this.m_objBURSAMALAYSIADataInfo.AddOrUpdateBURSAMALYSIATouchlineInfo(cTickerPlantBURSAMALAYSIATouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateBURSAMALYSIATouchlineInfo() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
							case 4:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline cTickerPlantBURSAMALAYSIATouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objresultStructure;
										if (this.m_objBURSAMALAYSIADataInfo.AddOrUpdateBURSAMALYSIATouchlineInfo(cTickerPlantBURSAMALAYSIATouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateBURSAMALYSIATouchlineInfo() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
						}
						break;
					}
					// SMX is one of the strict segments: a failed store returns before the push,
					// so the windows see only stored SMX ticks.
					case 52:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_SMX.CTickerPlantSMXFAOTouchline cTickerPlantSMXFAOTouchline = (TickerPlant_SMX.CTickerPlantSMXFAOTouchline)f_objresultStructure;
								if (this.m_objSMXDataInfo.AddOrUpdateSMXFAOTouchlineInfo(cTickerPlantSMXFAOTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateSMXFAOTouchlineInfo() Failed <INFOFEED_SMX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
						}
						break;
					}
					// LIFFE touchlines are also strict: the push runs only after a successful
					// store.
					case 54:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_LIFFE.CTickerPlantLIFFETouchline cTickerPlantLIFFETouchline = (TickerPlant_LIFFE.CTickerPlantLIFFETouchline)f_objresultStructure;
								if (this.m_objLIFFEDataInfo.AddOrUpdateLIFFETouchlineInfo(cTickerPlantLIFFETouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateLIFFETouchlineInfo() Failed <TERMINAL_LIFFE_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_LIFFE_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
						}
						break;
					}
					// DGCX handles code 1, a plain touchline stored and pushed as received, and
					// code 7, an F&O touchline that needs a master lookup first.
					case 10:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_DGCX.CTickerPlantDGCXTouchline cTickerPlantDGCXTouchline = (TickerPlant_DGCX.CTickerPlantDGCXTouchline)f_objresultStructure;
								if (this.m_objDGCXDataInfo.AddOrUpdateDGCXFAOTouchlineInfo(cTickerPlantDGCXTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateDGCXFAOTouchlineInfo() Failed <INFOFEED_DGCX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " frmpiSendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
							case 7:
							{
								TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline cTickerPlantDGCXFNOTouchline = (TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline)f_objresultStructure;
								TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo cTickerPlantDGCXFNOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();
								// The F&O scrip is keyed by FT code, unique identifier and symbol.
								// Anything other than -1 counts as found. On -1 the else branch
								// breaks without a log entry, so that touchline is silently
								// neither stored nor pushed.
								if (this.m_objDGCXDataInfo.GetDGCXFNOScripInfo(cTickerPlantDGCXFNOTouchline.m_nFTCode, cTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier, cTickerPlantDGCXFNOTouchline.m_btSymbol, cTickerPlantDGCXFNOScripInfo) != -1)
								{
									// Exactly 33 bytes of the master's display symbol replace the
									// touchline's display symbol. Both arrays must be at least
									// that long for BlockCopy to succeed.
									Buffer.BlockCopy(cTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol, 0, cTickerPlantDGCXFNOTouchline.m_btDisplaySymbol, 0, 33);
									// The store and push run only inside the found branch, and a
									// store failure returns before the push.
									if (this.m_objDGCXDataInfo.AddOrUpdateDGCXFNOTouchlineInfo(cTickerPlantDGCXFNOTouchline) == -1)
									{
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateDGCXFNOTouchlineInfo() Failed <TERMINAL_DGCX_FNO_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
									else
									{
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " frmpiSendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_DGCX_FNO_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
								else
								{
									break;
								}
							}
						}
						break;
					}
					// Insurance touchlines under instrument 1 are stored and pushed. A store
					// failure is logged only, and other instrument types are ignored.
					case 43:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_Insurance.CTickerPlantINSURANCETouchline cTickerPlantINSURANCETouchline = (TickerPlant_Insurance.CTickerPlantINSURANCETouchline)f_objresultStructure;
										if (this.m_objInsuranceDataInfo.AddOrUpdateInsuranceTouchlineInfo(cTickerPlantINSURANCETouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateInsuranceTouchlineInfo() Failed <TERMINAL_INSURANCE_INFO_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_INSURANCE_INFO_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
						}
						break;
					}
					// Mutual fund touchlines follow the insurance pattern: instrument 1 only, and
					// a failed store is logged but still pushed.
					case 28:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_MutualFund.CTickerPlantMFTouchline cTickerPlantMFTouchline = (TickerPlant_MutualFund.CTickerPlantMFTouchline)f_objresultStructure;
										if (this.m_objMutualFundDataInfo.AddOrUpdateMFTouchlineInfo(cTickerPlantMFTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMFTouchlineInfo() Failed <INFOFEED_MUTUAL_FUND_INFO_MSG_CODE>.", 1);
										}
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MUTUAL_FUND_INFO_MSG_CODE>.", 1);
										return;
									}
								}
								break;
							}
						}
						break;
					}
					// GBOT handles code 1 (touchline) and code 3 (index). Both are strict, so a
					// store failure returns before any push.
					case 55:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline cTickerPlantGBOTFAOTouchline = (TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline)f_objresultStructure;
								if (this.m_objGBOTDataInfo.AddOrUpdateGBOTFAOTouchlineInfo(cTickerPlantGBOTFAOTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateGBOTFAOTouchlineInfo() Failed <INFOFEED_GBOT_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_GBOT_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
							case 3:
							{
								// The GBOT index is cast from the received message, stored, then
								// sent to the index windows and, only if that succeeds, to the
								// market watch windows.
								TickerPlant_GBOT.CTickerPlantGBOTIndex cTickerPlantGBOTIndex = (TickerPlant_GBOT.CTickerPlantGBOTIndex)f_objresultStructure;
								if (this.m_objGBOTDataInfo.AddOrUpdateGBOTIndexInfo(cTickerPlantGBOTIndex) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateGBOTIndexInfo() Failed <INFOFEED_GBOT_INDEX_INFO_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
									{
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_GBOT_INDEX_INFO_MSG_CODE>.", 1);
										return;
									}
									else
									{
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_GBOT_INDEX_MSG_CODE>.", 1);
										return;
									}
								}
							}
						}
						break;
					}
					// BFX mirrors GBOT: a touchline under code 1 and an index under code 3, each
					// stored before being pushed.
					case 56:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_BFX.CTickerPlantBFXFAOTouchline cTickerPlantBFXFAOTouchline = (TickerPlant_BFX.CTickerPlantBFXFAOTouchline)f_objresultStructure;
								if (this.m_objBFXDataInfo.AddOrUpdateBFXFAOTouchlineInfo(cTickerPlantBFXFAOTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateBFXFAOTouchlineInfo() Failed <INFOFEED_BFX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BFX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
							case 3:
							{
								// After a successful store, the BFX index goes to the index
								// windows and then to the market watch windows, stopping at the
								// first -1.
								TickerPlant_BFX.CTickerPlantBFXIndex cTickerPlantBFXIndex = (TickerPlant_BFX.CTickerPlantBFXIndex)f_objresultStructure;
								if (this.m_objBFXDataInfo.AddOrUpdateBFXIndexInfo(cTickerPlantBFXIndex) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateBFXIndexInfo() Failed <INFOFEED_BFX_INDEX_INFO_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
									{
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_BFX_INDEX_INFO_MSG_CODE>.", 1);
										return;
									}
									else
									{
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_BFX_INDEX_MSG_CODE>.", 1);
										return;
									}
								}
							}
						}
						break;
					}
					// Segment 36 handles code 4 (market picture) and code 7 (open interest). Both
					// are stored first and go only to the market watch windows.
					case 36:
					{
						switch (msgCode)
						{
							case 4:
							{
								TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo cTickerPlantBCXFAOMarketPictureInfo = (TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo)f_objresultStructure;
								if (this.m_objBCXFAODataInfo.AddorUpdateBCXFAOMarketPictureDetail(cTickerPlantBCXFAOMarketPictureInfo) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateBCXFAOMarketPictureDetail() Failed <TERMINAL_BCX_FAO_MARKET_PICTURE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_BCX_FAO_MARKET_PICTURE_MSG_CODE>.", 1);
									return;
								}
							}
							case 7:
							{
								TickerPlant_USE.CTickerPlantBCXFAOOpenInterestInfo cTickerPlantBCXFAOOpenInterestInfo = (TickerPlant_USE.CTickerPlantBCXFAOOpenInterestInfo)f_objresultStructure;
								// A failed open interest store returns before the push, so windows
								// never show open interest the store lacks.
								if (this.m_objBCXFAODataInfo.AddOrUpdateBCXFAOOpenInterestInfo(cTickerPlantBCXFAOOpenInterestInfo) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " AddOrUpdateNSEFAOOpenInterestInfo() Failed <TERMINAL_BCX_FAO_OPEN_INTEREST_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_NSE_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
						}
						break;
					}
					// MCX-SX splits by instrument type. Type 1 is the currency touchline, type 2
					// the IRD touchline, type 3 equity touchlines and indices, type 4 derivatives,
					// and type 5 debt. All of them are strict about store failures.
					case 34:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_MCX_SE.CTickerPlantMCXSETouchline cTickerPlantMCXSETouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)f_objresultStructure;
										TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo cTickerPlantMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
										// The literal first argument matches the enclosing
										// instrument type (1 here, 2 in the IRD case). The
										// lookup's return value is not tested, so the copy and
										// tick size below run on either outcome.
										this.m_objMCXSEDataInfo.GetMCXSEScripInfo(1, cTickerPlantMCXSETouchline.m_nFTCode, cTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying, cTickerPlantMCXSETouchline.m_btMCXSEOptionType, cTickerPlantMCXSETouchline.m_nMCXSEContractExpiry, cTickerPlantMCXSETouchline.m_nMCXSEStrikePrice, ref cTickerPlantMCXSEScripInfo);
										// A fixed 21 bytes of the master's display symbol replace
										// the touchline's display symbol. BlockCopy throws if
										// either array is shorter.
										Buffer.BlockCopy(cTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, cTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol, 0, 21);
										// The master's tick size always overwrites the broadcast's
										// on this path, because no lookup result guards it.
										cTickerPlantMCXSETouchline.m_nMCXSETickSize = cTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_nTickSize;
										if (this.m_objMCXSEDataInfo.AddOrUpdateMCXSETouchline(cTickerPlantMCXSETouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXSETouchlineInfo() Failed <INFOFEED_MCXSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCXSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline cTickerPlantMCXSEIRDTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline)f_objresultStructure;
										TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo cTickerPlantMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
										// The IRD touchline gets the same 21-byte display symbol
										// copy. Unlike instrument type 1, it takes no tick size
										// from the master.
										this.m_objMCXSEDataInfo.GetMCXSEScripInfo(2, cTickerPlantMCXSEIRDTouchline.m_nFTCode, cTickerPlantMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying, cTickerPlantMCXSEIRDTouchline.m_btMCXSEOptionType, cTickerPlantMCXSEIRDTouchline.m_nMCXSEContractExpiry, cTickerPlantMCXSEIRDTouchline.m_nMCXSEStrikePrice, ref cTickerPlantMCXSEScripInfo);
										Buffer.BlockCopy(cTickerPlantMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, cTickerPlantMCXSEIRDTouchline.m_btMCXSEDisplaySymbol, 0, 21);
										if (this.m_objMCXSEDataInfo.AddOrUpdateMCXSEIRDTouchline(cTickerPlantMCXSEIRDTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXSETouchlineInfo() Failed <INFOFEED_MCXSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCXSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 3:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline cTickerPlantMCXSEEQTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline)f_objresultStructure;
										TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo cTickerPlantMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
										// The equity scrip is keyed by FT code, series and market
										// type. Only a return of 0 updates the price tick, which
										// here is copied from the master's m_nTickSize field.
										if (this.m_objMCXSEDataInfo.GetMCXSEEQScrip(cTickerPlantMCXSEEQTouchline.m_nFTCode, cTickerPlantMCXSEEQTouchline.m_btSeries, cTickerPlantMCXSEEQTouchline.m_nMarketType, ref cTickerPlantMCXSEEQScripInfo) == 0)
										{
											cTickerPlantMCXSEEQTouchline.m_nPriceTick = cTickerPlantMCXSEEQScripInfo.m_objScripDetail.m_nTickSize;
										}
										if (this.m_objMCXSEDataInfo.AddOrUpdateMCXSEEQTouchlineInfo(cTickerPlantMCXSEEQTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXSEEQTouchlineInfo() Failed <INFOFEED_MCXSE_EQ_NOMD_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCXSE_EQ_NOMD_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
									case 2:
									{
										// The MCX-SX index is cast from the received message and
										// goes through store, index windows and market watch
										// windows, stopping at the first -1.
										TickerPlant_MCX_SE.CTickerPlantMCXSEIndex cTickerPlantMCXSEIndex = (TickerPlant_MCX_SE.CTickerPlantMCXSEIndex)f_objresultStructure;
										if (this.m_objMCXSEDataInfo.AddOrUpdateMCXSEIndexInfo(cTickerPlantMCXSEIndex) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXSEIndexInfo() Failed <INFOFEED_MCXSE_EQ_INDEX_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
											{
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_MCXSE_EQ_INDEX_MSG_CODE>.", 1);
												return;
											}
											else
											{
												if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
												{
													break;
												}
												TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCXSE_EQ_INDEX_MSG_CODE>.", 1);
												return;
											}
										}
									}
								}
								break;
							}
							case 4:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline cTickerPlantMCXSEDERVTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline)f_objresultStructure;
										TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo cTickerPlantMCXSEDERScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
										// The derivative scrip lookup's result is not tested. The
										// instrument name, product start date and tick size below
										// are copied from whatever the scrip info holds after the
										// call.
										this.m_objMCXSEDataInfo.GetMCXSEDERScrip(cTickerPlantMCXSEDERVTouchline.m_nFTCode, cTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier, null, cTickerPlantMCXSEDERVTouchline.m_nExpiryDate, cTickerPlantMCXSEDERVTouchline.m_nStrikePrice, cTickerPlantMCXSEDERVTouchline.m_btOptionType, ref cTickerPlantMCXSEDERScripInfo);
										// Only 7 bytes of the instrument name are copied, so both
										// arrays must be at least that long.
										Buffer.BlockCopy(cTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentName, 0, cTickerPlantMCXSEDERVTouchline.m_btInstrumentName, 0, 7);
										cTickerPlantMCXSEDERVTouchline.m_nProductStartDate = cTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nProductStartDate;
										cTickerPlantMCXSEDERVTouchline.m_nTickSize = cTickerPlantMCXSEDERScripInfo.m_objScripDetail.m_nTickSize;
										if (this.m_objMCXSEDataInfo.AddOrUpdateMCXSEDERVTouchline(cTickerPlantMCXSEDERVTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXSEDERVTouchlineInfo() Failed <INFOFEED_MCXSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCXSE_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 5:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTTouchline cTickerPlantMCXSEDEBTTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTTouchline)f_objresultStructure;
										TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTScripInfo cTickerPlantMCXSEDEBTScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTScripInfo();
										this.m_objMCXSEDataInfo.GetMCXSEDEBTScrip(cTickerPlantMCXSEDEBTTouchline.m_nFTCode, cTickerPlantMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier, ref cTickerPlantMCXSEDEBTScripInfo);
										if (this.m_objMCXSEDataInfo.AddOrUpdateMCXSEDEBTTouchlineInfo(cTickerPlantMCXSEDEBTTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateMCXSEDEBTTouchlineInfo() Failed <INFOFEED_MCXSE_DEBT_NOMD_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_MCXSE_DEBT_NOMD_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
						}
						break;
					}
					case 13:
					{
						// a precious metal touchline (ConvertBroadcastMessage's segment 13) is stored and handed on as the
						// international forex spot's below
						TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline cTickerPlantPreciousMetalTouchline = (TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline)f_objresultStructure;
						// Every segment 13 message is treated as a precious metal touchline,
						// whatever its instrument type or code. Because of the ||, a failed store
						// skips the push, and one log line covers both failures.
						if (this.m_objPRECIOUSMETALDataInfo.AddOrUpdatePRECIOUSMETALTouchlineInfo(cTickerPlantPreciousMetalTouchline) == -1 || this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) == -1)
						{
							TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " PRECIOUSMETAL touchline not stored or handed on.", 1);
							return;
						}
						break;
					}
					case 12:
					{
						switch (msgCode)
						{
							case 1:
							{
								// Under segment 12, only code 1 is handled, for any instrument
								// type. The touchline's source names come from the international
								// contributor master.
								TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline cTickerPlantIntlFOREXTouchline = (TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline)f_objresultStructure;
								TickerPlant_Global.CTickerPlantIntlContributorScripInfo cTickerPlantIntlContributorScripInfo = new TickerPlant_Global.CTickerPlantIntlContributorScripInfo();
								int nContributorCode = cTickerPlantIntlFOREXTouchline.m_nContributorCode;
								int nCityCode = cTickerPlantIntlFOREXTouchline.m_nCityCode;
								int nRegionCode = cTickerPlantIntlFOREXTouchline.m_nRegionCode;
								// The contributor is found by its contributor, city and region
								// codes. A -1 is only logged, and the copies below then use the
								// fields of the scrip info as it stands after the call.
								if (this.m_objGlobalDataInfo.GetIntlContributorScripInfo(nContributorCode, nCityCode, nRegionCode, ref cTickerPlantIntlContributorScripInfo) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " GetIntlContributorScripInfo() Failed <INFOFEED_INTL_FOREX_SEGMENT_ID>.", 1);
								}
								byte[] btSourceName = cTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btSourceName;
								// The copy length is the source array's length, not the
								// destination's. A master source name longer than the touchline's
								// array makes BlockCopy throw.
								Buffer.BlockCopy(btSourceName, 0, cTickerPlantIntlFOREXTouchline.m_btSourceName, 0, btSourceName.Length);
								byte[] btShortSourceName = cTickerPlantIntlContributorScripInfo.m_objTerminalIntlContributorScripDetail.m_btShortSourceName;
								Buffer.BlockCopy(btShortSourceName, 0, cTickerPlantIntlFOREXTouchline.m_btShortSourceName, 0, btShortSourceName.Length);
								// The source names are filled in before the store call, so the
								// stored touchline carries them. A store failure returns before
								// the push.
								if (this.m_objIntlFOREXDataInfo.AddOrUpdateIntlFOREXTouchlineInfo(cTickerPlantIntlFOREXTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateIntlFOREXTouchlineInfo() Failed <TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
						}
						break;
					}
					// The ECOIND segment uses two classes: the Indian touchline under instrument 1
					// and the general one under instrument 2. Both are saved through
					// AddorUpdateEconDayTouchlineInfo, and both are strict about store failures.
					case 38:
					{
						switch (instrumentType)
						{
							case 1:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_ECOIND.CTickerPlantECONDayIndianTouchline cTickerPlantECONDayIndianTouchline = (TickerPlant_ECOIND.CTickerPlantECONDayIndianTouchline)f_objresultStructure;
										if (this.m_objECOINDDataInfo.AddorUpdateEconDayTouchlineInfo(cTickerPlantECONDayIndianTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateEconDayTouchlineInfo() Failed <TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
							case 2:
							{
								switch (msgCode)
								{
									case 1:
									{
										TickerPlant_ECOIND.CTickerPlantECONDayTouchline cTickerPlantECONDayTouchline = (TickerPlant_ECOIND.CTickerPlantECONDayTouchline)f_objresultStructure;
										if (this.m_objECOINDDataInfo.AddorUpdateEconDayTouchlineInfo(cTickerPlantECONDayTouchline) == -1)
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateEconDayTouchlineInfo() Failed <TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
										else
										{
											if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
											{
												break;
											}
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE>.", 1);
											return;
										}
									}
								}
								break;
							}
						}
						break;
					}
					// A DCE touchline is pushed even when its store fails. The failure is only
					// logged.
					case 57:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_DCE.CTickerPlantDCETouchline cTickerPlantDCETouchline = (TickerPlant_DCE.CTickerPlantDCETouchline)f_objresultStructure;
								if (this.m_objDCEDataInfo.AddOrUpdateDCEFAOTouchlineInfo(cTickerPlantDCETouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateDCEFAOTouchlineInfo() Failed <TERMINAL_DCE_TOUCHLINE_MSG_CODE>.", 1);
								}
								CGeneralMessage objGeneralMessage = cTickerPlantDCETouchline;
								if (this.SendMarketWatchDataToAllActiveWindows(objGeneralMessage) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_DCE_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
					// CSE handles code 1 (touchline) and code 2 (index). The touchline path only
					// logs a store failure and still pushes, while the index path returns on one.
					case 59:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_CSE.CTickerPlantCSETouchlineInfo cTickerPlantCSETouchlineInfo = (TickerPlant_CSE.CTickerPlantCSETouchlineInfo)f_objresultStructure;
								if (this.m_objCSEDataInfo.AddOrUpdateCSEEQTouchlineDetail(cTickerPlantCSETouchlineInfo) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateCSEEQTouchlineDetail() Failed <TERMINAL_CSE_TOUCHLINE_MSG_CODE>.", 1);
								}
								CGeneralMessage objGeneralMessage = cTickerPlantCSETouchlineInfo;
								if (this.SendMarketWatchDataToAllActiveWindows(objGeneralMessage) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_CSE_TOUCHLINE_MSG_CODE>.", 1);
								return;
							}
							case 2:
							{
								TickerPlant_CSE.CTickerPlantCSEEQIndexInformation cTickerPlantCSEEQIndexInformation = (TickerPlant_CSE.CTickerPlantCSEEQIndexInformation)f_objresultStructure;
								// A failed CSE index store returns before either push. A failed
								// index push skips the market watch push.
								if (this.m_objCSEDataInfo.AddOrUpdateCSEEQIndexInfo(cTickerPlantCSEEQIndexInformation) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateCSEEQIndexInfo() Failed <INFOFEED_CSEEQ_INDEX_INFORMATION_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendIndicesDataToAllActiveWindows(f_objresultStructure) == -1)
									{
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendIndicesDataToAllActiveWindows() Failed <INFOFEED_CSEEQ_INDEX_INFORMATION_MSG_CODE>.", 1);
										return;
									}
									else
									{
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_CSEEQ_INDEX_INFORMATION_MSG_CODE>.", 1);
										return;
									}
								}
							}
						}
						break;
					}
					// ACE handles codes 100 and 101. Under code 100 the touchline is stored first
					// and enriched from the master only afterwards.
					case 60:
					{
						switch (msgCode)
						{
							case 100:
							{
								TickerPlant_ACE.CTickerPlantACETouchline cTickerPlantACETouchline = (TickerPlant_ACE.CTickerPlantACETouchline)f_objresultStructure;
								TickerPlant_ACE.CTickerPlantACEScripInfo cTickerPlantACEScripInfo = new TickerPlant_ACE.CTickerPlantACEScripInfo();
								// The store call runs before the lookup below. If the lookup later
								// fails, the method returns without pushing, but the store call
								// has already been made.
								if (this.m_objACEDataInfo.AddOrUpdateACETouchlineInfo(cTickerPlantACETouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateACETouchlineInfo() Failed <INFOFEED_ACE_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									// The FAO scrip is keyed by FT code, ACE symbol and unique
									// identifier. A -1 is logged and the touchline never reaches
									// the windows.
									if (this.m_objACEDataInfo.GetACEFAOScripInfo(cTickerPlantACETouchline.m_nFTCode, cTickerPlantACETouchline.m_btACESymbol, cTickerPlantACETouchline.m_btUniqueIdentifier, cTickerPlantACEScripInfo) == -1)
									{
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CallBackOnMainThread()", " GetACEFAOScripInfo() Failed.", 1);
										return;
									}
									else
									{
										// The touchline takes 31 bytes of the base delivery center
										// and 26 bytes of the security type name, which goes into
										// its instrument name field. Both copies happen after the
										// store call and before the push.
										Buffer.BlockCopy(cTickerPlantACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter, 0, cTickerPlantACETouchline.m_btBaseDeliveryCenter, 0, 31);
										Buffer.BlockCopy(cTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme, 0, cTickerPlantACETouchline.m_btInstrumentName, 0, 26);
										if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
										{
											break;
										}
										TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_ACE_TOUCHLINE_MSG_CODE>.", 1);
										return;
									}
								}
							}
							case 101:
							{
								TickerPlant_ACE.CTickerPlantACETouchline cTickerPlantACETouchline = new TickerPlant_ACE.CTickerPlantACETouchline();
								if (this.m_objACEDataInfo.AddOrUpdateACETouchlineInfo(cTickerPlantACETouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateACETouchlineInfo() Failed <INFOFEED_ACE_NOMD_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_ACE_NOMD_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
						}
						break;
					}
					// NSEL touchlines under code 1 are strict: a store failure returns before the
					// push.
					case 40:
					{
						switch (msgCode)
						{
							case 1:
							{
								TickerPlant_NSEL.CTickerPlantNSELTouchline cTickerPlantNSELTouchline = (TickerPlant_NSEL.CTickerPlantNSELTouchline)f_objresultStructure;
								if (this.m_objNSELDataInfo.AddOrUpdateNSELTouchlineInfo(cTickerPlantNSELTouchline) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddOrUpdateNSELTouchlineInfo() Failed <INFOFEED_NSEL_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <INFOFEED_NSEL_TOUCHLINE_MSG_CODE>.", 1);
									return;
								}
							}
						}
						break;
					}
					// Segment 64 handles code 5 (market picture) and code 8 (open interest). Both
					// go to the market watch windows only after a successful store.
					case 64:
					{
						switch (msgCode)
						{
							case 5:
							{
								TickerPlant_BSEINX.CTickerPlantBSEINXMarketPictureInfo cTickerPlantBSEINXMarketPictureInfo = (TickerPlant_BSEINX.CTickerPlantBSEINXMarketPictureInfo)f_objresultStructure;
								if (this.m_objBSEINXDataInfo.AddorUpdateBSEINXMarketPictureDetail(cTickerPlantBSEINXMarketPictureInfo) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " AddorUpdateBSEINXMarketPictureDetail() Failed <TERMINAL_BSEINX_MARKET_PICTURE_MSG_CODE>.", 1);
									return;
								}
								else
								{
									if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
									{
										break;
									}
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " CallBackOnMainThread()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_BSEINX_MARKET_PICTURE_MSG_CODE>.", 1);
									return;
								}
							}
							case 8:
							{
								TickerPlant_BSEINX.CTickerPlantBSEINXOpenInterestInfo cTickerPlantBSEINXOpenInterestInfo = (TickerPlant_BSEINX.CTickerPlantBSEINXOpenInterestInfo)f_objresultStructure;
								if (this.m_objBSEINXDataInfo.AddOrUpdateBSEINXOpenInterestInfo(cTickerPlantBSEINXOpenInterestInfo) == -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " AddOrUpdateBSEINXOpenInterestInfo() Failed <TERMINAL_BSEINX_OPEN_INTEREST_MSG_CODE>.", 1);
									return;
								}
								// This push runs only when the store call above did not return -1.
								// A failed push is logged, and the method then ends.
								if (this.SendMarketWatchDataToAllActiveWindows(f_objresultStructure) != -1)
								{
									break;
								}
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " ProcessMessage()", " SendMarketWatchDataToAllActiveWindows() Failed <TERMINAL_BSEINX_MSG_CODE>.", 1);
								return;
							}
						}
						break;
					}
				}
			}
		}
	}
}
