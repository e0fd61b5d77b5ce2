/*
 * Pairs incoming touchline messages with the latest stored quotes of their other legs, matched by
 * FTCode, and feeds the result to the arbitrage watch rows. ProcessMessage switches on segment,
 * instrument type and message code. It builds the message's own key and its counterparts' keys,
 * reads the counterparts from m_objMarketDifferentPictureHash, and lets m_strSelectedConfiguration
 * pick the CopyFrom overload that fills a CArbitrageWatchDataInfo. It then stores the message
 * under its own key, where later quotes from the other side find it, and calls
 * AddInArbitrageWatchListView. Side tables map FTCodes to near and mid keys, series, contract
 * types, symbols and expiry lists, so a pair completes only after both legs arrive.
 */
#region Using Directives

using System;
using System.Text;
using System.Windows.Forms;

#region USer defined NameSpace References
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using System.Collections;

#endregion

#endregion

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
		#region IGeneralUIWindow Members

		/// <summary>
		/// Returns -1 when a CreateKey call fails, after logging the failure, and 0 in every other
		/// case, including ignored messages and caught exceptions. f_nOnlineFlag selects the mode.
		/// With 1, a message only refreshes a ListView row that already exists under its row key.
		/// With any other value, the row is added or refreshed unconditionally, and in the futures
		/// branches the message's contract type is also recorded for later online messages to
		/// reuse.
		/// </summary>
		public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
		{
			#region Tickerplanr Message for Processing

			// The whole body runs inside this try. The empty catch at the end discards any
			// exception, such as an invalid cast or an out-of-range list index, and the method
			// then falls through to return 0. Anything written to the side tables before the
			// exception stays in place.
			try
			{
				// These three header values choose the branch below. A message whose segment,
				// instrument type or code matches none of the handled combinations passes through
				// every switch untouched and yields 0.
				int snSegmentId = f_objGeneralMessage.GetSegmentId();
				int snInstrumentType = f_objGeneralMessage.GetInstrumentType();
				int snMessageCode = f_objGeneralMessage.GetMsgCode();
				// nSegmentId and nInstrumentType receive the segment and instrument type of the
				// leg named first in m_strSelectedConfiguration. For example, "NSE/BSE" gives
				// NSE_EQ with CAPITAL_MKT and "BSE/NSE" gives BSE_EQ with CAPITAL_MKT. They only
				// reach CopyFrom. When the configuration matches no branch they stay 0 and
				// CopyFrom is not called, so the row info keeps its defaults.
				int nSegmentId = 0;
				int nInstrumentType = 0;
				// Each case handles one segment and checks instrument type and message code
				// itself. Cases end with break, so exactly one segment branch runs per message.
				switch (snSegmentId)
				{
						#region BSE Segment Checking

					// BSE_EQ messages are handled only when they are CAPITAL_MKT touchlines. The
					// branch looks up the NSE_EQ touchline and the near and mid FUTSTK touchlines
					// that carry the same FTCode, so quotes are paired across segments purely by
					// equal FTCode.
					case ((int)TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ):

						if (snInstrumentType == (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT)
						{
							if (snMessageCode == (int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
							{
								#region Definitions
								// strMessageKey receives this BSE message's own storage key.
								// strFTCodeKeyToCheck receives the key under which the NSE_EQ
								// branch stores the touchline with the same FTCode.
								string strMessageKey = "";
								string strFTCodeKeyToCheck = "";
								CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
								// The cast relies on the header checks above having selected a
								// BSE_EQ CAPITAL_MKT touchline. A message of any other type throws
								// here and ends in the outer catch with 0.
								TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo objTickerPlantBSEEQMarketPictureInfo = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)(f_objGeneralMessage);
								TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchlineCM = null;
								TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchlineFO = null;
								// The message time stamp is handed unchanged to
								// AddInArbitrageWatchListView with the row.
								int nTimeStamp = objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
								#endregion

								#region  Hashtable Processing
								// The own key comes from the header's segment and instrument type
								// plus the FTCode. On failure the method logs and returns -1
								// before touching any table, so no partial state is written for
								// this message.
								if (-1 == CBSEEQMarketPictureInfo.CreateKey((int)objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
								   (int)objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, (int)objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, ref strMessageKey))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CBSEEQMarketPictureInfo.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
									return -1;
								}

								// The series text is known only after an NSE_EQ touchline with
								// this FTCode has been processed, because that branch records it.
								// Until then an empty series is passed to the NSE key built below.
								String strSeries = "";
								if (m_objFTCodeAndSeries[objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode] != null)
									strSeries = Convert.ToString(m_objFTCodeAndSeries[objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode]);

								// Rebuilds the NSE_EQ key from the NSE segment, CAPITAL_MKT, this
								// FTCode, the recorded series and the fixed market type byte 'N'.
								// The lookup in the configuration branches below finds the NSE
								// quote only if this key equals the one the NSE branch built from
								// its own message fields when it stored that quote.
								if (-1 == CNSEEQTouchlineDetail.CreateKey(
									(int)CTickerPlantExchangeConstants.NSE_EQ,
										(int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT,
										objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode,
										Encoding.ASCII.GetBytes(strSeries),
										Convert.ToByte('N'),
										ref strFTCodeKeyToCheck))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEEQTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
									return -1;
								}

								// The near FUTSTK leg is found in two steps. m_objFTCodeAnd1MHash
								// maps the FTCode to the contract key the FUTSTK branch registered
								// for its NEAR_MONTH contract, and that key then indexes
								// m_objMarketDifferentPictureHash. A missing entry at either step
								// leaves the leg null, and CopyFrom receives it as is.
								if (m_objFTCodeAnd1MHash[objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode] == null)
								{
									objTickerPlantNSEFAOTouchlineCM = null;
								}
								else
								{
									String strMessageKeyCM = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode]);
									if (m_objMarketDifferentPictureHash[strMessageKeyCM] != null)
									{
										objTickerPlantNSEFAOTouchlineCM = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyCM]);
									}
									else
										objTickerPlantNSEFAOTouchlineCM = null;
								}

								// Same two-step lookup for the MID_MONTH contract, this time
								// through m_objFTCodeAnd2MHash. A missing mapping or snapshot
								// leaves this leg null.
								if (m_objFTCodeAnd2MHash[objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode] == null)
								{
									objTickerPlantNSEFAOTouchlineFO = null;
								}
								else
								{
									String strMessageKeyFO = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode]);
									if (m_objMarketDifferentPictureHash[strMessageKeyFO] != null)
									{
										objTickerPlantNSEFAOTouchlineFO = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFO]);
									}
									else
										objTickerPlantNSEFAOTouchlineFO = null;
								}

								// The NSE_EQ leg is needed only by the two plain equity
								// configurations. The FAO configurations use the near and mid legs
								// found above instead.
								TickerPlant_NSE.CTickerPlantNSEEQTouchline objTickerPlantNSEEQTouchline = null;

								// The four configurations known here differ only in which legs go
								// to CopyFrom and in the segment and instrument type passed with
								// them. Any other configuration leaves the row info unfilled, but
								// the message is still stored and passed on to the UI step.
								if (m_strSelectedConfiguration == "NSE/BSE")
								{
									nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
									nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;
									if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
									{
										objTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
									}
									else
										objTickerPlantNSEEQTouchline = null;
									// The NSE leg may be null when no NSE_EQ touchline with this
									// FTCode has arrived yet; CopyFrom receives it as is.
									objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfo, objTickerPlantNSEEQTouchline, nSegmentId, nInstrumentType);
								}
								else if (m_strSelectedConfiguration == "BSE/NSE")
								{
									// Same lookup as the "NSE/BSE" case. Only the segment passed
									// to CopyFrom changes, naming BSE_EQ as the first leg.
									nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ;
									nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;
									if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
									{
										objTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
									}
									else
										objTickerPlantNSEEQTouchline = null;
									objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfo, objTickerPlantNSEEQTouchline, nSegmentId, nInstrumentType);
								}

								else if (m_strSelectedConfiguration == "BSE/NSE FAO")
								{
									// Here the BSE quote pairs with the near and mid FUTSTK legs,
									// and the NSE_EQ key built above is not used.
									nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ;
									nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;
									objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfo, objTickerPlantNSEFAOTouchlineCM, objTickerPlantNSEFAOTouchlineFO, nSegmentId, nInstrumentType);
								}
								else if (m_strSelectedConfiguration == "NSE FAO/BSE")
								{
									// Same legs as "BSE/NSE FAO", but NSE_EQ with FUTSTK is passed
									// as the first leg's segment and instrument type.
									nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
									nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK;
									objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfo, objTickerPlantNSEFAOTouchlineCM, objTickerPlantNSEFAOTouchlineFO, nSegmentId, nInstrumentType);
								}

								// The message is stored after CopyFrom and replaces any earlier
								// snapshot under the same key, so the hash holds only the latest
								// touchline per key. NSE and FUTSTK messages that arrive later
								// read this entry as their BSE leg.
								if (m_objMarketDifferentPictureHash[strMessageKey] == null)
									m_objMarketDifferentPictureHash.Add(strMessageKey, objTickerPlantBSEEQMarketPictureInfo);
								else
									m_objMarketDifferentPictureHash[strMessageKey] = objTickerPlantBSEEQMarketPictureInfo;
								#endregion

								#region UI Processing
								// In online mode (flag 1) the row is updated only if the ListView
								// already has an item keyed by the FTCode text, for example "500"
								// for FTCode 500. Other FTCodes are still stored above but not
								// shown. Any other flag value always calls
								// AddInArbitrageWatchListView.
								if (1 == f_nOnlineFlag)
								{
									if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString()) > -1)
										AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKey, f_nOnlineFlag, nTimeStamp);
								}
								else
									AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKey, f_nOnlineFlag, nTimeStamp);
								#endregion
							}
						}
						break;
					#endregion

						#region NSE Segment Checking
					// NSE_EQ carries two kinds of traffic. CAPITAL_MKT touchlines form the cash
					// leg. FUTSTK touchlines and open-interest messages feed the futures legs.
					case ((int)(TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ)):
						{
							if (snInstrumentType == (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT)
							{
								if (snMessageCode == (int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
								{
									#region Definitions
									// As in the BSE branch, the cast depends on the header checks
									// having selected an NSE_EQ CAPITAL_MKT touchline.
									TickerPlant_NSE.CTickerPlantNSEEQTouchline objTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(f_objGeneralMessage);
									CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
									TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchlineNSEFAO = null;
									TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchlineNSEFAOButter = null;
									string strMessageKey = "";
									// strFTCodeKeyToCheck will hold the BSE_EQ key for the same
									// FTCode.
									string strFTCodeKeyToCheck = "";
									int nTimeStamp = objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
									#endregion

									#region  Hashtable Processing
									// The own key is built from the message's series and market
									// type as well as its FTCode. The BSE and FUTSTK branches
									// rebuild this key from the series recorded below and the
									// market type 'N'.
									if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey((int)objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
									  (int)objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, (int)objTickerPlantNSEEQTouchline.m_nFTCode,
										objTickerPlantNSEEQTouchline.m_btSeries, objTickerPlantNSEEQTouchline.m_btMarketType, ref strMessageKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEEQTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}

									// Only the first series seen for an FTCode is kept, and later
									// touchlines with another series do not replace it. The BSE
									// and FUTSTK branches read this entry to rebuild this branch's
									// key.
									if (m_objFTCodeAndSeries[objTickerPlantNSEEQTouchline.m_nFTCode] == null)
									{
										// The series is stored as the string
										// RemoveTrailingNullChar returns for the byte field, the
										// same form the other branches re-encode with ASCII.
										m_objFTCodeAndSeries.Add(objTickerPlantNSEEQTouchline.m_nFTCode, CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEEQTouchline.m_btSeries));
									}

									// The near FUTSTK leg is found through m_objFTCodeAnd1MHash
									// and then the picture hash. If either lookup misses, the leg
									// stays null.
									if (m_objFTCodeAnd1MHash[objTickerPlantNSEEQTouchline.m_nFTCode] == null)
										objTickerPlantNSEFAOTouchlineNSEFAO = null;

									else
									{
										String strMessgeKey = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantNSEEQTouchline.m_nFTCode]);
										if (m_objMarketDifferentPictureHash[strMessgeKey] != null)
										{
											objTickerPlantNSEFAOTouchlineNSEFAO = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(m_objMarketDifferentPictureHash[strMessgeKey]);
										}
										else
											objTickerPlantNSEFAOTouchlineNSEFAO = null;
									}

									// The mid FUTSTK leg is found the same way through
									// m_objFTCodeAnd2MHash.
									if (m_objFTCodeAnd2MHash[objTickerPlantNSEEQTouchline.m_nFTCode] == null)
										objTickerPlantNSEFAOTouchlineNSEFAOButter = null;

									else
									{
										String strMessageKeyNSEFAOButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantNSEEQTouchline.m_nFTCode]);
										if (m_objMarketDifferentPictureHash[strMessageKeyNSEFAOButter] != null)
										{
											objTickerPlantNSEFAOTouchlineNSEFAOButter = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNSEFAOButter]);
										}
										else
											objTickerPlantNSEFAOTouchlineNSEFAOButter = null;
									}

									#region Getting BSE macthing FTCode Key

									// BSE keys need only segment, instrument type and FTCode. The
									// BSE counterpart's key is therefore built from this message's
									// FTCode with the BSE_EQ and CAPITAL_MKT constants.
									if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey((int)TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ,
									  (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT, (int)objTickerPlantNSEEQTouchline.m_nFTCode, ref strFTCodeKeyToCheck))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CBSEEQMarketPictureInfo.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}
									#endregion

									// The BSE leg is read only in the two equity configurations.
									// It stays null if no BSE touchline with this FTCode has
									// arrived.
									TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo objTickerPlantBSEEQMarketPictureInfoBSE = null;

									if (m_strSelectedConfiguration == "NSE/BSE")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;
										if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
										{
											objTickerPlantBSEEQMarketPictureInfoBSE = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
										}
										else
											objTickerPlantBSEEQMarketPictureInfoBSE = null;
										// CopyFrom takes the BSE leg first in both equity
										// configurations. Only the segment argument differs
										// between "NSE/BSE" and "BSE/NSE".
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfoBSE, objTickerPlantNSEEQTouchline, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "BSE/NSE")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;
										if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
										{
											objTickerPlantBSEEQMarketPictureInfoBSE = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
										}
										else
											objTickerPlantBSEEQMarketPictureInfoBSE = null;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfoBSE, objTickerPlantNSEEQTouchline, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "NSE/NSE FAO")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNSEEQTouchline, objTickerPlantNSEFAOTouchlineNSEFAO, objTickerPlantNSEFAOTouchlineNSEFAOButter, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "NSE FAO/NSE")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNSEEQTouchline, objTickerPlantNSEFAOTouchlineNSEFAO, objTickerPlantNSEFAOTouchlineNSEFAOButter, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "NSE FAO/NSE FAO")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNSEEQTouchline, objTickerPlantNSEFAOTouchlineNSEFAO, objTickerPlantNSEFAOTouchlineNSEFAOButter, nSegmentId, nInstrumentType);
									}

									// The touchline is stored after CopyFrom so that BSE and
									// FUTSTK messages arriving later find it as their NSE_EQ leg.
									// An existing entry is replaced.
									if (m_objMarketDifferentPictureHash[strMessageKey] == null)
										m_objMarketDifferentPictureHash.Add(strMessageKey, objTickerPlantNSEEQTouchline);
									else
										m_objMarketDifferentPictureHash[strMessageKey] = objTickerPlantNSEEQTouchline;
									#endregion

									#region UI Processing

									// Same online rule as the BSE branch. The row key is the
									// FTCode text, and only existing rows are refreshed while
									// online.
									if (1 == f_nOnlineFlag)
									{
										if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString()) > -1)
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKey, f_nOnlineFlag, nTimeStamp);
									}
									else
										AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKey, f_nOnlineFlag, nTimeStamp);
									#endregion
								}
							}

							#region NSE-FAO Segment Checking
							else if (snInstrumentType == (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK)
							{
								// FUTSTK traffic is split by message code. Codes other than
								// touchline and open interest are ignored and yield 0.
								switch (snMessageCode)
								{
										#region Touchline Processing
									case ((int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC):
										{
											#region Definitions
											CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
											// FUTSTK-typed messages whose instrument text is not
											// "FUTSTK" are dropped here. The break leaves this
											// switch, so nothing is stored and 0 is returned.
											TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchline = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(f_objGeneralMessage);
											if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNSEFAOTouchline.m_btInstrument) != "FUTSTK")
												break;
											TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchlineFUTSTK = null;
											TickerPlant_NSE.CTickerPlantNSEFAOTouchline objTickerPlantNSEFAOTouchlineFUTSTKButter = null;
											string strMessageKeyFTCode = "";
											string strFTCodeKeyToCheck = "";
											string strMessageKey = "";
											// nCTType will hold the contract type that decides
											// whether this touchline is the near or the mid leg.
											int nCTType = 0;
											int nTimeStamp = 0;
											nTimeStamp = objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
											#endregion


											#region  Hashtable Processing
											// The own key is built from instrument, expiry, strike
											// and option type in addition to the FTCode and header
											// fields. It is the value later registered in
											// m_objFTCodeAnd1MHash or m_objFTCodeAnd2MHash.
											if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey((int)objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
											   (int)objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, (int)objTickerPlantNSEFAOTouchline.m_nFTCode,
											   objTickerPlantNSEFAOTouchline.m_btInstrument, objTickerPlantNSEFAOTouchline.m_nExpiryDate,
												objTickerPlantNSEFAOTouchline.m_nStrikePrice, objTickerPlantNSEFAOTouchline.m_btOptionType, ref strMessageKeyFTCode))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
												return -1;
											}

											// A contract type recorded earlier under this key in
											// m_objKeyAndContractType takes precedence over the
											// type carried by the message. That table is written
											// in the non-online path below, and the message's own
											// type is used only when nothing was recorded.
											if (m_objKeyAndContractType[strMessageKeyFTCode] != null)
												nCTType = Convert.ToInt32(m_objKeyAndContractType[strMessageKeyFTCode]);

											else
												nCTType = objTickerPlantNSEFAOTouchline.m_nContractType;

											// Only NEAR_MONTH and MID_MONTH contracts are
											// processed. A touchline with any other contract type
											// skips the lookups, the storage and the UI update,
											// and the method returns 0.
											if ((nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
												|| (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.MID_MONTH)))
											{
												if (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
												{
													// A near touchline is itself the near leg. Its key
													// is registered under the FTCode only if no near key
													// exists yet, so the first near contract seen for an
													// FTCode stays the one other branches look up.
													objTickerPlantNSEFAOTouchlineFUTSTK = objTickerPlantNSEFAOTouchline;
													if (m_objFTCodeAnd1MHash[objTickerPlantNSEFAOTouchline.m_nFTCode] == null)
														m_objFTCodeAnd1MHash.Add(objTickerPlantNSEFAOTouchline.m_nFTCode, strMessageKeyFTCode);

													// The mid leg comes from the mid key registered for
													// this FTCode, if any, and the snapshot stored under
													// that key.
													if (m_objFTCodeAnd2MHash[objTickerPlantNSEFAOTouchline.m_nFTCode] == null)
														objTickerPlantNSEFAOTouchlineFUTSTKButter = null;

													else
													{
														String strMessageKeyNSEFAOButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantNSEFAOTouchline.m_nFTCode]);
														if (m_objMarketDifferentPictureHash[strMessageKeyNSEFAOButter] != null)
														{
															objTickerPlantNSEFAOTouchlineFUTSTKButter = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNSEFAOButter]);
														}
														else
															objTickerPlantNSEFAOTouchlineFUTSTKButter = null;
													}
												}

												else
												{
													if (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.MID_MONTH))
													{
														// Mirror of the near case. This touchline becomes
														// the mid leg, its key is registered in
														// m_objFTCodeAnd2MHash the first time, and the near
														// leg is fetched from the stored near snapshot.
														objTickerPlantNSEFAOTouchlineFUTSTKButter = objTickerPlantNSEFAOTouchline;
														if (m_objFTCodeAnd2MHash[objTickerPlantNSEFAOTouchline.m_nFTCode] == null)
															m_objFTCodeAnd2MHash.Add(objTickerPlantNSEFAOTouchline.m_nFTCode, strMessageKeyFTCode);

														if (m_objFTCodeAnd1MHash[objTickerPlantNSEFAOTouchline.m_nFTCode] == null)
															objTickerPlantNSEFAOTouchlineFUTSTK = null;

														else
														{
															string strNearMessageKey = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantNSEFAOTouchline.m_nFTCode]);
															if (m_objMarketDifferentPictureHash[strNearMessageKey] != null)
															{
																objTickerPlantNSEFAOTouchlineFUTSTK = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(m_objMarketDifferentPictureHash[strNearMessageKey]);
															}
															else
																objTickerPlantNSEFAOTouchlineFUTSTK = null;
														}
													}
												}

												// Rebuilds the NSE_EQ cash key for this FTCode as
												// the BSE branch does, from the recorded series and
												// market type 'N'. Without a recorded series an
												// empty one is passed.
												string strSeriesKeyToCheck = "";

												if (m_objFTCodeAndSeries[objTickerPlantNSEFAOTouchline.m_nFTCode] != null)
													strSeriesKeyToCheck = Convert.ToString(m_objFTCodeAndSeries[objTickerPlantNSEFAOTouchline.m_nFTCode]);


												if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey((int)(TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ),
									(int)(TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT), (int)objTickerPlantNSEFAOTouchline.m_nFTCode,
									Encoding.ASCII.GetBytes(strSeriesKeyToCheck), Convert.ToByte('N'), ref strFTCodeKeyToCheck))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEEQTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
													return -1;
												}
												// strMessageKey here receives the BSE_EQ key for the
												// same FTCode, not this message's own key, which
												// stays in strMessageKeyFTCode.
												if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey((int)(TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ),
									(int)(TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT), (int)objTickerPlantNSEFAOTouchline.m_nFTCode, ref strMessageKey))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CBSEEQMarketPictureInfo.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
													return -1;
												}

												// Both cash legs start null, and each configuration
												// below fills at most the one it needs.
												TickerPlant_NSE.CTickerPlantNSEEQTouchline objTickerPlantNSEEQTouchline = null;

												TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo objTickerPlantBSEEQMarketPictureInfo = null;
												// Five configurations are handled. Three pair the
												// FUTSTK legs with the NSE_EQ touchline and two pair
												// them with the BSE_EQ one. The cash leg is read
												// from the picture hash and stays null if it has not
												// arrived.
												if (m_strSelectedConfiguration == "NSE/NSE FAO")
												{
													nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
													nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;

													if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
													{
														objTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
													}
													else
														objTickerPlantNSEEQTouchline = null;

													objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNSEEQTouchline, objTickerPlantNSEFAOTouchlineFUTSTK, objTickerPlantNSEFAOTouchlineFUTSTKButter, nSegmentId, nInstrumentType);
												}
												else if (m_strSelectedConfiguration == "NSE FAO/NSE")
												{
													nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
													nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK;

													if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
													{
														objTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
													}
													else
														objTickerPlantNSEEQTouchline = null;

													objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNSEEQTouchline, objTickerPlantNSEFAOTouchlineFUTSTK, objTickerPlantNSEFAOTouchlineFUTSTKButter, nSegmentId, nInstrumentType);
												}
												else if (m_strSelectedConfiguration == "BSE/NSE FAO")
												{
													nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.BSE_EQ;
													nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.CAPITAL_MKT;

													// The BSE leg is read through the BSE_EQ key that
													// was built into strMessageKey above.
													if (m_objMarketDifferentPictureHash[strMessageKey] != null)
														objTickerPlantBSEEQMarketPictureInfo = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)(m_objMarketDifferentPictureHash[strMessageKey]);

													else
														objTickerPlantBSEEQMarketPictureInfo = null;

													objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfo, objTickerPlantNSEFAOTouchlineFUTSTK, objTickerPlantNSEFAOTouchlineFUTSTKButter, nSegmentId, nInstrumentType);
												}
												else if (m_strSelectedConfiguration == "NSE FAO/BSE")
												{
													nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
													nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK;

													if (m_objMarketDifferentPictureHash[strMessageKey] != null)
														objTickerPlantBSEEQMarketPictureInfo = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)(m_objMarketDifferentPictureHash[strMessageKey]);

													else
														objTickerPlantBSEEQMarketPictureInfo = null;

													objArbitrageWatchDataInfo.CopyFrom(objTickerPlantBSEEQMarketPictureInfo, objTickerPlantNSEFAOTouchlineFUTSTK, objTickerPlantNSEFAOTouchlineFUTSTKButter, nSegmentId, nInstrumentType);
												}
												else if (m_strSelectedConfiguration == "NSE FAO/NSE FAO")
												{
													nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ;
													nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK;

													if (m_objMarketDifferentPictureHash[strFTCodeKeyToCheck] != null)
													{
														objTickerPlantNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(m_objMarketDifferentPictureHash[strFTCodeKeyToCheck]);
													}
													else
														objTickerPlantNSEEQTouchline = null;

													objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNSEEQTouchline, objTickerPlantNSEFAOTouchlineFUTSTK, objTickerPlantNSEFAOTouchlineFUTSTKButter, nSegmentId, nInstrumentType);
												}

												// This touchline is stored under its own contract
												// key, the value that m_objFTCodeAnd1MHash or
												// m_objFTCodeAnd2MHash points to. Equity messages
												// and the other futures leg read the latest snapshot
												// from here.
												if (m_objMarketDifferentPictureHash[strMessageKeyFTCode] == null)
													m_objMarketDifferentPictureHash.Add(strMessageKeyFTCode, objTickerPlantNSEFAOTouchline);
												else
													m_objMarketDifferentPictureHash[strMessageKeyFTCode] = objTickerPlantNSEFAOTouchline;
												#endregion

												#region UI Processing

												// In online mode the row keyed by the FTCode text is
												// refreshed only if it exists. It carries the
												// contract type chosen above, which may come from
												// m_objKeyAndContractType. The own contract key is
												// passed on rather than a cash key.
												if (1 == f_nOnlineFlag)
												{
													if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString()) > -1)
													{
														objArbitrageWatchDataInfo.m_nContractType = nCTType;
														AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
													}
												}
												else
												{
													// Outside online mode the contract type of this key
													// is recorded the first time it is seen, and the row
													// takes the message's own type. Later online
													// touchlines for the key reuse the recorded type at
													// the lookup above.
													if (m_objKeyAndContractType[strMessageKeyFTCode] == null)
														m_objKeyAndContractType.Add(strMessageKeyFTCode, objTickerPlantNSEFAOTouchline.m_nContractType);
													objArbitrageWatchDataInfo.m_nContractType = objTickerPlantNSEFAOTouchline.m_nContractType;

													AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
												}

												#endregion
											}
										}
										break;
										#endregion

										#region OI Processing
									// Open-interest messages build the same kind of contract key
									// as FUTSTK touchlines, from instrument, expiry, strike and
									// option type. UpdateArbitrageWatchOpenInterest receives it
									// with the FTCode text as row key. The update is applied only
									// online and only when that row exists; otherwise the message
									// is dropped.
									case ((int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_NSE_OPEN_INTEREST):
										{
											#region Definitions
											TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo objTickerPlantNSEFAOOpenInterestInfo = (TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo)(f_objGeneralMessage);
											string strMessageKeyFTCode = "";

											if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(
												(int)objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, (int)objTickerPlantNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
												(int)objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode, objTickerPlantNSEFAOOpenInterestInfo.m_btInstrument, objTickerPlantNSEFAOOpenInterestInfo.m_nExpiryDate,
												objTickerPlantNSEFAOOpenInterestInfo.m_nStrikePrice, objTickerPlantNSEFAOOpenInterestInfo.m_btOptionType, ref strMessageKeyFTCode))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
												return -1;
											}
											#endregion

											#region UI Processing
											if (1 == f_nOnlineFlag)
											{
												if (m_ListViewControl.Items.IndexOfKey(objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode.ToString()) > -1)
													UpdateArbitrageWatchOpenInterest((int)TickerPlant_Common.CTickerPlantExchangeConstants.NSE_EQ, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTSTK, objTickerPlantNSEFAOOpenInterestInfo.m_nOpenInterest, strMessageKeyFTCode, objTickerPlantNSEFAOOpenInterestInfo.m_nFTCode.ToString());
											}
											#endregion
										}
										break;
										#endregion
								}
							}
							#endregion
						}
						break;
						#endregion

						#region MCX Segment Checking

					// MCX_FAO messages are handled only as FUTIDX touchlines. The branch pairs
					// this contract with the other MCX contract of the same FTCode and underlying
					// identifier. It also pairs it with NCDEX contracts of the same FTCode whose
					// symbol text equals this message's description.
					case ((int)(TickerPlant_Common.CTickerPlantExchangeConstants.MCX_FAO)):
						{
							if (snInstrumentType == (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX)
							{
								if (snMessageCode == (int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
								{
									#region Definitions
									CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
									TickerPlant_MCX.CTickerPlantMCXTouchline objTickerPlantMCXTouchline = (TickerPlant_MCX.CTickerPlantMCXTouchline)(f_objGeneralMessage);
									// Four legs are gathered here: near and mid MCX, and near and
									// mid NCDEX. Any of them may stay null.
									TickerPlant_MCX.CTickerPlantMCXTouchline objTickerPlantMCXTouchlineNear = null;
									TickerPlant_MCX.CTickerPlantMCXTouchline objTickerPlantMCXTouchlineButter = null;
									TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline objTickerPlantNCDEXTouchlineNear = null;
									TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline objTickerPlantNCDEXTouchLineButter = null;

									string strMessageKeyFTCode = "";
									int nCTType = 0;
									int nTimeStamp = 0;
									nTimeStamp = objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
									#endregion

									#region  Hashtable Processing

									// When the description is empty, the first 21 bytes of the MCX
									// symbol are copied into it, so the keys and row texts below
									// always have a description. If the symbol is empty too, the
									// message is ignored and 0 is returned before any state
									// changes. The copy requires both byte fields to hold at least
									// 21 bytes.
									if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription) == "")
									{
										if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btMCXSymbol) != "")
											Buffer.BlockCopy(objTickerPlantMCXTouchline.m_btMCXSymbol, 0, objTickerPlantMCXTouchline.m_btFTDescription, 0, 21);
										else
											return 0;
									}

									// The own contract key is built from FTCode, underlying
									// identifier, expiry, strike and option type along with the
									// header segment and instrument type.
									if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey((int)objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
									   (int)objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, (int)objTickerPlantMCXTouchline.m_nFTCode,
									   (int)objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying, (int)objTickerPlantMCXTouchline.m_nMCXContractExpiry,
										 (int)objTickerPlantMCXTouchline.m_nMCXStrikePrice, objTickerPlantMCXTouchline.m_btMCXOptionType, ref strMessageKeyFTCode))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}
									// The trimmed description is appended after "|", so a key K
									// with description ABC becomes "K|ABC". This full text is the
									// key used in every table below and the one passed to the UI.
									strMessageKeyFTCode = strMessageKeyFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription);

									// As in the FUTSTK branch, a contract type recorded earlier
									// for this key overrides the message's own.
									if (m_objKeyAndContractType[strMessageKeyFTCode] != null)
										nCTType = Convert.ToInt32(m_objKeyAndContractType[strMessageKeyFTCode]);

									else
										nCTType = objTickerPlantMCXTouchline.m_nContractType;

									// Only NEAR_MONTH and MID_MONTH contracts update the tables.
									// Other types skip to the UI block below with an unfilled row
									// info.
									if ((nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
										|| (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.MID_MONTH)))
									{
										if (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
										{
											// This touchline is the near MCX leg, and its 21-byte
											// symbol becomes the row's description.
											objTickerPlantMCXTouchlineNear = objTickerPlantMCXTouchline;
											Buffer.BlockCopy(objTickerPlantMCXTouchlineNear.m_btMCXSymbol, 0, objArbitrageWatchDataInfo.m_btFTDescription, 0, 21);

											// MCX legs are indexed by "FTCode|identifier of the
											// underlying"; FTCode 12 with identifier 34 gives
											// "12|34". The near key is registered only if absent,
											// so the first near contract seen stays registered.
											if (m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying)] == null)
											{
												m_objFTCodeAnd1MHash.Add(objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying), strMessageKeyFTCode);
											}

											// If a mid MCX snapshot is stored, its symbol
											// overwrites the row description that was set from the
											// near leg.
											if (m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(
												objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying)] == null)
												objTickerPlantMCXTouchlineButter = null;

											else
											{
												String strSeriesMessageKeyButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying)]);
												if (m_objMarketDifferentPictureHash[strSeriesMessageKeyButter] != null)
												{
													objTickerPlantMCXTouchlineButter = (TickerPlant_MCX.CTickerPlantMCXTouchline)(m_objMarketDifferentPictureHash[strSeriesMessageKeyButter]);
													Buffer.BlockCopy(objTickerPlantMCXTouchlineButter.m_btMCXSymbol, 0, objArbitrageWatchDataInfo.m_btFTDescription, 0, 21);
												}
												else
													objTickerPlantMCXTouchlineButter = null;
											}
											// NCDEX legs are indexed by "FTCode|text", where the
											// NCDEX branch uses its symbol as the text. Looking
											// them up with this message's description pairs the
											// two exchanges only when those texts are equal.
											if (m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
												objTickerPlantMCXTouchline.m_btFTDescription)] == null)
												objTickerPlantNCDEXTouchlineNear = null;

											else
											{
												String strMessageKeyNCDEXFAONear = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|"
																	+ CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription)]);
												if (m_objMarketDifferentPictureHash[strMessageKeyNCDEXFAONear] != null)
												{
													objTickerPlantNCDEXTouchlineNear = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNCDEXFAONear]);
												}
												else
													objTickerPlantNCDEXTouchlineNear = null;
											}

											if (m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
												objTickerPlantMCXTouchline.m_btFTDescription)] == null)
												objTickerPlantNCDEXTouchLineButter = null;

											else
											{
												string strMessageKeyNCDEXButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
													objTickerPlantMCXTouchline.m_btFTDescription)]);
												if (m_objMarketDifferentPictureHash[strMessageKeyNCDEXButter] != null)
												{
													objTickerPlantNCDEXTouchLineButter = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNCDEXButter]);
												}
												else
													objTickerPlantNCDEXTouchLineButter = null;
											}
										}

										else
										{
											// Mirror of the near case. This touchline is the mid
											// MCX leg and is registered under "FTCode|identifier"
											// in m_objFTCodeAnd2MHash if absent. If a near MCX
											// snapshot exists, its symbol becomes the row
											// description.
											if (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.MID_MONTH))
											{
												objTickerPlantMCXTouchlineButter = objTickerPlantMCXTouchline;
												if (m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying)] == null)
												{
													m_objFTCodeAnd2MHash.Add(objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying), strMessageKeyFTCode);
												}

												if (m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(
													objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying)] == null)
													objTickerPlantMCXTouchlineNear = null;

												else
												{
													String strMessagaeKeyNear = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + Convert.ToString(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying)]);
													if (m_objMarketDifferentPictureHash[strMessagaeKeyNear] != null)
													{
														objTickerPlantMCXTouchlineNear = (TickerPlant_MCX.CTickerPlantMCXTouchline)(m_objMarketDifferentPictureHash[strMessagaeKeyNear]);
														Buffer.BlockCopy(objTickerPlantMCXTouchlineNear.m_btMCXSymbol, 0, objArbitrageWatchDataInfo.m_btFTDescription, 0, 21);
													}
													else
														objTickerPlantMCXTouchlineNear = null;
												}

												// The NCDEX near and mid legs are found through the
												// description-based key exactly as in the near case.
												if (m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
													objTickerPlantMCXTouchline.m_btFTDescription)] == null)
													objTickerPlantNCDEXTouchlineNear = null;

												else
												{
													String strMessageKeyNCDEXNear = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantMCXTouchline.m_nFTCode + "|"
														+ CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription)]);
													if (m_objMarketDifferentPictureHash[strMessageKeyNCDEXNear] != null)
													{
														objTickerPlantNCDEXTouchlineNear = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNCDEXNear]);
													}
													else
														objTickerPlantNCDEXTouchlineNear = null;
												}

												if (m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
													objTickerPlantMCXTouchline.m_btFTDescription)] == null)
													objTickerPlantNCDEXTouchLineButter = null;

												else
												{
													string strMessageKeyNCDEXButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantMCXTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
														objTickerPlantMCXTouchline.m_btFTDescription)]);
													if (m_objMarketDifferentPictureHash[strMessageKeyNCDEXButter] != null)
													{
														objTickerPlantNCDEXTouchLineButter = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNCDEXButter]);
													}
													else
														objTickerPlantNCDEXTouchLineButter = null;
												}
											}
										}

										// Records the description against the underlying
										// identifier on first sight; later values for the same
										// description do not replace it. The NCDEX branch looks
										// its symbol up in this table to learn the identifier for
										// the "FTCode|identifier" MCX keys, so pairing from the
										// NCDEX side depends on this entry.
										if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription) != "")
										{
											if (!m_objSymbolAndIdentifierUnderlying.Contains(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription)))
												m_objSymbolAndIdentifierUnderlying.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXTouchline.m_btFTDescription),
													Convert.ToInt32(objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying));
										}

										// "MCX FAO/MCX FAO" compares the two MCX contracts only.
										// The two mixed configurations also pass the NCDEX legs
										// and differ only in the segment given for the first leg.
										if (m_strSelectedConfiguration == "MCX FAO/MCX FAO")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXTouchlineNear, objTickerPlantMCXTouchlineButter, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXTouchlineNear, objTickerPlantMCXTouchlineButter, objTickerPlantNCDEXTouchlineNear, objTickerPlantNCDEXTouchLineButter, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCDEX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXTouchlineNear, objTickerPlantMCXTouchlineButter, objTickerPlantNCDEXTouchlineNear, objTickerPlantNCDEXTouchLineButter, nSegmentId, nInstrumentType);
										}

										// The touchline is stored under the description-extended
										// key, the value m_objFTCodeAnd1MHash or
										// m_objFTCodeAnd2MHash points to, where the NCDEX branch
										// and the other MCX contract read it.
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCode] == null)
											m_objMarketDifferentPictureHash.Add(strMessageKeyFTCode, objTickerPlantMCXTouchline);
										else
											m_objMarketDifferentPictureHash[strMessageKeyFTCode] = objTickerPlantMCXTouchline;
									}

									#endregion

									#region UI Processing
									// Rows for this segment may be keyed either
									// "FTCode|identifier" or "FTCode|description". Online, both
									// forms are tried in that order and the row is refreshed only
									// if one exists. This block runs for every contract type,
									// including those that skipped CopyFrom above.
									if (1 == f_nOnlineFlag)
									{
										if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString() +
										  "|" + Convert.ToInt32(objArbitrageWatchDataInfo.m_nIdentifierOfTheUnderlying)) > -1)
										{
											objArbitrageWatchDataInfo.m_nContractType = nCTType;
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
										else if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString() +
											"|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTDescription)) > -1)
										{
											objArbitrageWatchDataInfo.m_nContractType = nCTType;
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
									}
									else
									{
										// Outside online mode the message's contract type is
										// recorded for its key the first time, and the row is
										// added with that type.
										if (m_objKeyAndContractType[strMessageKeyFTCode] == null)
											m_objKeyAndContractType.Add(strMessageKeyFTCode, objTickerPlantMCXTouchline.m_nContractType);
										objArbitrageWatchDataInfo.m_nContractType = objTickerPlantMCXTouchline.m_nContractType;
										AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
									}
									#endregion
								}
							}
						}
						break;
						#endregion

						#region NCDEX Segment Checking

					// NCDEX_FAO messages are handled only for FUTIDX, as touchlines or open
					// interest. Touchlines pair near and mid NCDEX contracts keyed "FTCode|symbol"
					// with MCX contracts keyed "FTCode|identifier". The identifier comes from
					// m_objSymbolAndIdentifierUnderlying.
					case ((int)(TickerPlant_Common.CTickerPlantExchangeConstants.NCDEX_FAO)):
						{
							if (snInstrumentType == (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX)
							{
								if (snMessageCode == (int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
								{
									#region Definitions
									CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
									TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline objTickerPlantNCDEXFAOTouchline = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(f_objGeneralMessage);
									TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline objTickerPlantNCDEXTouchlineNear = null;
									TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline objTickerPlantNCDEXTouchlineButter = null;

									TickerPlant_MCX.CTickerPlantMCXTouchline objTickerPlantMCXTouchlineNear = null;
									TickerPlant_MCX.CTickerPlantMCXTouchline objTickerPlantMCXTouchlineButter = null;
									string strMessageKeyFTCode = "";
									int nCTType = 0;
									int nIdentifierOfUnderlying = 0;
									#endregion

									#region  Hashtable Processing

									// An empty description falls back to the first 11 bytes of the
									// symbol. If the symbol is empty as well, the message is
									// ignored and 0 is returned.
									if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btFTDescription) == "")
									{
										if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol) != "")
											Buffer.BlockCopy(objTickerPlantNCDEXFAOTouchline.m_btSymbol, 0, objTickerPlantNCDEXFAOTouchline.m_btFTDescription, 0, 11);

										else
											return 0;
									}

									// The first time a description is seen, its identifier is
									// fetched through m_eventGetIdentifierOfTheUnderlying and cached, so
									// later NCDEX quotes skip the call.
									if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btFTDescription) != "")
									{
										if (!m_objSymbolAndIdentifierUnderlying.Contains(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btFTDescription)))
										{
											m_eventGetIdentifierOfTheUnderlying(objTickerPlantNCDEXFAOTouchline.m_nFTCode, ref nIdentifierOfUnderlying, CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btFTDescription));
											m_objSymbolAndIdentifierUnderlying.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btFTDescription), nIdentifierOfUnderlying);
										}
									}

									// An identifier cached under this message's symbol overrides
									// the value fetched above. For example, the MCX branch may
									// have recorded one from a description equal to this symbol.
									if (m_objSymbolAndIdentifierUnderlying.Contains(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol)))
										nIdentifierOfUnderlying = Convert.ToInt32(m_objSymbolAndIdentifierUnderlying[CCommonFunctions.RemoveTrailingNullChar(
											objTickerPlantNCDEXFAOTouchline.m_btSymbol)]);

									// If no identifier is known yet and a handler is attached, the
									// handler is asked with the symbol, and the answer is stored
									// under the symbol, adding or replacing the entry. An
									// identifier that is still 0 leads to MCX lookup keys of the
									// form "FTCode|0".
									if (nIdentifierOfUnderlying == 0 && m_eventGetIdentifierOfTheUnderlying != null)
									{
										m_eventGetIdentifierOfTheUnderlying(objTickerPlantNCDEXFAOTouchline.m_nFTCode, ref nIdentifierOfUnderlying,
											CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol));

										m_objSymbolAndIdentifierUnderlying[CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol)] = nIdentifierOfUnderlying;
									}

									int nTimeStamp = 0;
									// The message time stamp is handed unchanged to the UI step.
									nTimeStamp = objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;

									// The own key is built from market type and symbol as well as
									// the contract fields, and unlike the MCX key it gets no
									// description suffix.
									if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey((int)objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId,
									   (int)objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, (int)objTickerPlantNCDEXFAOTouchline.m_nFTCode,
									   objTickerPlantNCDEXFAOTouchline.m_btInstrument, objTickerPlantNCDEXFAOTouchline.m_nExpiryDate,
										objTickerPlantNCDEXFAOTouchline.m_nStrikePrice, objTickerPlantNCDEXFAOTouchline.m_btOptionType,
										objTickerPlantNCDEXFAOTouchline.m_btMarketType, objTickerPlantNCDEXFAOTouchline.m_btSymbol, ref strMessageKeyFTCode))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNSEFAOTouchlineDetail.CreateKey() Failed.",
											(short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}

									// A recorded contract type overrides the message's own, as in
									// the other futures branches.
									if (m_objKeyAndContractType[strMessageKeyFTCode] != null)
										nCTType = Convert.ToInt32(m_objKeyAndContractType[strMessageKeyFTCode]);

									else
										nCTType = objTickerPlantNCDEXFAOTouchline.m_nContractType;

									if ((nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
										|| (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.MID_MONTH)))
									{
										// Near NCDEX case: this touchline is the near leg and its
										// 11-byte symbol becomes the row description. Its key is
										// registered under "FTCode|symbol" only if absent.
										if (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR_MONTH))
										{
											objTickerPlantNCDEXTouchlineNear = objTickerPlantNCDEXFAOTouchline;
											Buffer.BlockCopy(objTickerPlantNCDEXTouchlineNear.m_btSymbol, 0, objArbitrageWatchDataInfo.m_btFTDescription, 0, 11);
											if (m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
												objTickerPlantNCDEXFAOTouchline.m_btSymbol)] == null)
											{
												String strKeyToAdd = Convert.ToString(objTickerPlantNCDEXFAOTouchline.m_nFTCode) + "|"
													+ CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol);
												m_objFTCodeAnd1MHash.Add(strKeyToAdd, strMessageKeyFTCode);
											}

											// A stored mid NCDEX snapshot overwrites the row
											// description with its own symbol.
											if (m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
												objTickerPlantNCDEXFAOTouchline.m_btSymbol)] == null)
												objTickerPlantNCDEXTouchlineButter = null;

											else
											{
												String strMessageKeyNCDEXButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode
													+ "|" + CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol)]);
												if (m_objMarketDifferentPictureHash[strMessageKeyNCDEXButter] != null)
												{
													objTickerPlantNCDEXTouchlineButter = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNCDEXButter]);
													Buffer.BlockCopy(objTickerPlantNCDEXTouchlineButter.m_btSymbol, 0, objArbitrageWatchDataInfo.m_btFTDescription, 0, 11);
												}
												else
													objTickerPlantNCDEXTouchlineButter = null;
											}

											// MCX legs are looked up by "FTCode|identifier". With
											// FTCode 12 and identifier 34 the key is "12|34", the
											// form the MCX branch registers for its contracts.
											if (m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" +
												Convert.ToInt32(nIdentifierOfUnderlying)] == null)
												objTickerPlantMCXTouchlineNear = null;
											else
											{
												String strMessageKeyMCXNear = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|"
													+ Convert.ToInt32(nIdentifierOfUnderlying)]);
												if (m_objMarketDifferentPictureHash[strMessageKeyMCXNear] != null)
												{
													objTickerPlantMCXTouchlineNear = (TickerPlant_MCX.CTickerPlantMCXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyMCXNear]);
												}
												else
													objTickerPlantMCXTouchlineNear = null;
											}

											if (m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" +
												Convert.ToInt32(nIdentifierOfUnderlying)] == null)
												objTickerPlantMCXTouchlineButter = null;
											else
											{
												String strMessageKeyMCXButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|"
													+ Convert.ToInt32(nIdentifierOfUnderlying)]);
												if (m_objMarketDifferentPictureHash[strMessageKeyMCXButter] != null)
												{
													objTickerPlantMCXTouchlineButter = (TickerPlant_MCX.CTickerPlantMCXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyMCXButter]);
												}
												else
													objTickerPlantMCXTouchlineButter = null;
											}
										}

										else
										{
											// Mirror of the near case for the mid NCDEX contract.
											// If a near NCDEX snapshot exists, 11 bytes of its
											// description field become the row description.
											if (nCTType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.MID_MONTH))
											{
												objTickerPlantNCDEXTouchlineButter = objTickerPlantNCDEXFAOTouchline;

												if (m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
													objTickerPlantNCDEXFAOTouchline.m_btSymbol)] == null)
												{
													String strKeyToAdd = Convert.ToString(objTickerPlantNCDEXFAOTouchline.m_nFTCode) + "|"
														+ CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol);
													m_objFTCodeAnd2MHash.Add(strKeyToAdd, strMessageKeyFTCode);
												}

												if (m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(
													objTickerPlantNCDEXFAOTouchline.m_btSymbol)] == null)
													objTickerPlantNCDEXTouchlineNear = null;

												else
												{
													String strMessageKeyNCDEXNear = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|"
														+ CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCDEXFAOTouchline.m_btSymbol)]);
													if (m_objMarketDifferentPictureHash[strMessageKeyNCDEXNear] != null)
													{
														objTickerPlantNCDEXTouchlineNear = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyNCDEXNear]);
														Buffer.BlockCopy(objTickerPlantNCDEXTouchlineNear.m_btFTDescription, 0, objArbitrageWatchDataInfo.m_btFTDescription, 0, 11);
													}
													else
														objTickerPlantNCDEXTouchlineNear = null;
												}

												if (m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" +
													Convert.ToInt32(nIdentifierOfUnderlying)] == null)
													objTickerPlantMCXTouchlineNear = null;
												else
												{
													String strMessageKeyMCXNear = Convert.ToString(m_objFTCodeAnd1MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|"
														+ Convert.ToInt32(nIdentifierOfUnderlying)]);
													if (m_objMarketDifferentPictureHash[strMessageKeyMCXNear] != null)
													{
														objTickerPlantMCXTouchlineNear = (TickerPlant_MCX.CTickerPlantMCXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyMCXNear]);
													}
													else
														objTickerPlantMCXTouchlineNear = null;
												}
												if (m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|" +
													Convert.ToInt32(nIdentifierOfUnderlying)] == null)
													objTickerPlantMCXTouchlineButter = null;
												else
												{
													string strMessageKeyMCXButter = Convert.ToString(m_objFTCodeAnd2MHash[objTickerPlantNCDEXFAOTouchline.m_nFTCode + "|"
														+ Convert.ToInt32(nIdentifierOfUnderlying)]);
													if (m_objMarketDifferentPictureHash[strMessageKeyMCXButter] != null)
													{
														objTickerPlantMCXTouchlineButter = (TickerPlant_MCX.CTickerPlantMCXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyMCXButter]);
													}
													else
														objTickerPlantMCXTouchlineButter = null;
												}
											}
										}
										// "NCDEX FAO/NCDEX FAO" passes only the two NCDEX legs.
										// The mixed configurations pass all four legs and differ
										// in the segment named first.
										if (m_strSelectedConfiguration == "NCDEX FAO/NCDEX FAO")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCDEX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantNCDEXTouchlineNear, objTickerPlantNCDEXTouchlineButter, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "NCDEX FAO/MCX FAO")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCDEX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXTouchlineNear, objTickerPlantMCXTouchlineButter, objTickerPlantNCDEXTouchlineNear, objTickerPlantNCDEXTouchlineButter, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "MCX FAO/NCDEX FAO")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXTouchlineNear, objTickerPlantMCXTouchlineButter, objTickerPlantNCDEXTouchlineNear, objTickerPlantNCDEXTouchlineButter, nSegmentId, nInstrumentType);
										}

										// The touchline is stored under its own key, which the
										// NCDEX entries of m_objFTCodeAnd1MHash and
										// m_objFTCodeAnd2MHash point to. The MCX branch and the
										// other NCDEX contract read it from there.
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCode] == null)
											m_objMarketDifferentPictureHash.Add(strMessageKeyFTCode, objTickerPlantNCDEXFAOTouchline);
										else
											m_objMarketDifferentPictureHash[strMessageKeyFTCode] = objTickerPlantNCDEXFAOTouchline;
									}

									#endregion

									#region UI PRocessing

									// Online, the row is looked up first by "FTCode|description"
									// and then by "FTCode|identifier", the reverse of the MCX
									// order. As there, this block runs for every contract type.
									if (1 == f_nOnlineFlag)
									{
										if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString() +
											"|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTDescription)) > -1)
										{
											objArbitrageWatchDataInfo.m_nContractType = nCTType;
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
										else if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode.ToString() +
											"|" + Convert.ToInt32(objArbitrageWatchDataInfo.m_nIdentifierOfTheUnderlying)) > -1)
										{
											objArbitrageWatchDataInfo.m_nContractType = nCTType;
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
									}
									else
									{
										// Outside online mode the contract type is recorded for
										// the key on first sight and the row is added.
										if (m_objKeyAndContractType[strMessageKeyFTCode] == null)
											m_objKeyAndContractType.Add(strMessageKeyFTCode, objTickerPlantNCDEXFAOTouchline.m_nContractType);
										objArbitrageWatchDataInfo.m_nContractType = objTickerPlantNCDEXFAOTouchline.m_nContractType;
										AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
									}
									#endregion
								}

								#region NCDEX OI Processing

								else if (snMessageCode == (int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_NCDEX_OPEN_INTEREST)
								{
									#region Definitions
									// NCDEX open interest builds the same contract key as an NCDEX
									// touchline and updates the row keyed "FTCode|symbol". Unlike
									// the FUTSTK case this runs whatever f_nOnlineFlag is, but
									// only when that row exists.
									TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest objNCDEXTickerPlantRecord = (TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest)(f_objGeneralMessage);

									string strMessageKeyFTCode = "";

									if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(
														  (int)objNCDEXTickerPlantRecord.m_objTickerPlantMsgHeader.m_nSegmentId,
														  (int)objNCDEXTickerPlantRecord.m_objTickerPlantMsgHeader.m_nInstrumentType,
														  (int)objNCDEXTickerPlantRecord.m_nFTCode,
														  objNCDEXTickerPlantRecord.m_btInstrument, objNCDEXTickerPlantRecord.m_nExpiryDate,
													  objNCDEXTickerPlantRecord.m_nStrikePrice, objNCDEXTickerPlantRecord.m_btOptionType,
														  objNCDEXTickerPlantRecord.m_btMarketType, objNCDEXTickerPlantRecord.m_btSymbol, ref strMessageKeyFTCode))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()",
																	 "CNCDEXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}
									#endregion

									#region UI PRocessing
									if (m_ListViewControl.Items.IndexOfKey(objNCDEXTickerPlantRecord.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objNCDEXTickerPlantRecord.m_btSymbol)) > -1)
										UpdateArbitrageWatchOpenInterest((int)TickerPlant_Common.CTickerPlantExchangeConstants.NCDEX_FAO,
																	(int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTIDX,
																	objNCDEXTickerPlantRecord.m_nOpenInterest,
																	strMessageKeyFTCode,
																	objNCDEXTickerPlantRecord.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objNCDEXTickerPlantRecord.m_btSymbol));
									#endregion
								}

								#endregion
							}
						}
						break;
						#endregion

						#region MCX-SX Segment Checking

					// MCX_SX messages are handled as touchlines whatever their instrument type.
					// The contract is paired with the NCX_FAO contract of the same FTCode at the
					// same expiry position, and with the forward quote whose tenor matches that
					// position. The spot quote comes from m_objTPContributeForexSpotHash.
					case ((int)(TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX)):
						{
							switch (snMessageCode)
							{
									#region Touchline
								case ((int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC):
									{
										#region Definitions
										CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
										TickerPlant_MCX_SE.CTickerPlantMCXSETouchline objTickerPlantMCXSETouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)(f_objGeneralMessage);
										string strMessageKeyFTCode = "";
										// These hold the counterpart keys: the forward quote, the
										// NCX contract and the spot composite.
										string strMessageKeyFTCodeFwd = "";
										string strMessageKeyFTCodeNCX = "";
										string strMessageKeyFTCodeSpotUSDINR = "";
										string strFwdEqSpotSymbol = "";
										string strMessageKeyWithoutContractType = "";
										int nNCXExpiry = 0;
										string strSymbol = "";
										ArrayList objArrayListMCXSE = new ArrayList();
										ArrayList objArrayListNCX = new ArrayList();
										ArrayList objArrayListNCXExpired = new ArrayList();
										ArrayList objArrayListMCXSEExpired = new ArrayList();
										int nCTType = 0;
										// bRecordFilter is only ever true in this branch and is
										// passed unchanged to both expiry handlers.
										bool bRecordFilter = true;
										// Keys may carry a contract-type prefix separated by "@@";
										// contract type 2 and key K give "2@@K". Splitting on this
										// separator recovers both parts.
										var stringArr = new string[] { "@@" };
										TickerPlant_NCX.CTickerPlantNCXFAOTouchline objTickerPlantNCXTouchline = null;
										TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline = null;
										// Both arrays are replaced by the encoded strings on the
										// following lines, so their initial sizes have no effect.
										// btOptionType holds the text "FUTCUR", which is passed as
										// the instrument field of the NCX key.
										byte[] btFWDTOuchline = new byte[7];
										btFWDTOuchline = System.Text.Encoding.ASCII.GetBytes("USDINRCOMP");
										byte[] btOptionType = new byte[7];
										btOptionType = System.Text.Encoding.ASCII.GetBytes("FUTCUR");
										// strSymbol starts as the display symbol and keys both
										// expiry caches. The NCX symbol lookup further down may
										// then overwrite it.
										strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol);
										int nTimeStamp = objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
										#endregion

										#region Hashtable Processing
										// An empty display symbol ends processing with 0 before
										// any table is touched.
										if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol) == "")
										{
											if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol) != "")
												Buffer.BlockCopy(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol, 0, objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol, 0, 21);
											else
												return 0;
										}
										// The own contract key is built from FTCode, underlying
										// identifier, option type, expiry and strike along with
										// the header fields.
										if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey((int)objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, (int)objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
												(int)objTickerPlantMCXSETouchline.m_nFTCode, (int)objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying,
												objTickerPlantMCXSETouchline.m_btMCXSEOptionType, (int)objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry,
												(int)objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice, ref strMessageKeyFTCode))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
											return -1;
										}

										// The contract type, recorded earlier or taken from the
										// message, is prefixed to the own key when positive. This
										// prefixed form goes to the UI, while the picture hash
										// receives the bare form below.
										if (m_objKeyAndContractType[strMessageKeyFTCode] != null)
											nCTType = Convert.ToInt32(m_objKeyAndContractType[strMessageKeyFTCode]);
										else
											nCTType = objTickerPlantMCXSETouchline.m_nContractType;
										if (nCTType > 0)
											strMessageKeyFTCode = nCTType + "@@" + strMessageKeyFTCode;

										// The MCX-SX expiry list for each symbol is built once and
										// kept through CUIFunctions. Later messages reuse it
										// without asking m_eventGetExpiryDate or dropping expiries
										// again.
										Hashtable ahsTable = new Hashtable();
										CUIFunctions.GetMCXSEExpiryDates(ref ahsTable);

										if (!ahsTable.ContainsKey(strSymbol))
										{
											if (m_eventGetExpiryDate != null)
											{
												// The handler fills the list with expiries for the
												// symbol, and sorting puts them in ascending numeric
												// order. The position of an expiry in this list
												// later selects the matching NCX expiry and forward
												// tenor.
												m_eventGetExpiryDate("FUTCUR", strSymbol, "XX", bRecordFilter, ref objArrayListMCXSE);
											}
											objArrayListMCXSE.Sort();
											foreach (int nExpiry in objArrayListMCXSE)
											{
												// snErrorCode starts at 1, and any other value after
												// CheckForExpiry marks the expiry for removal,
												// judged against the message time stamp. A -1 return
												// is only logged, and the entry is still judged by
												// snErrorCode.
												short snErrorCode = 1;
												if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX, nTimeStamp, nExpiry, ref snErrorCode))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", (short)CErrorLog.ERRORTYPE.Warning);
												}
												if (snErrorCode != 1)
												{
													objArrayListMCXSEExpired.Add(nExpiry);
												}
											}
											// Expired entries are removed in a second loop because
											// removing from an ArrayList while a foreach
											// enumerates it throws InvalidOperationException.
											foreach (int nExpiry in objArrayListMCXSEExpired)
											{
												objArrayListMCXSE.Remove(nExpiry);
											}
											// The filtered list is stored under the symbol and
											// written back through SetMCXSEExpiryDates, so later
											// messages for this symbol take the else path.
											ahsTable.Add(strSymbol, objArrayListMCXSE);
											CUIFunctions.SetMCXSEExpiryDates(ahsTable);
										}
										else
										{
											objArrayListMCXSE = (ArrayList)ahsTable[strSymbol];
										}

										// The position of this contract's expiry in the filtered
										// list picks the forward tenor. Position 0 gives
										// "USDINRCOMP Fwd ME 0M", 11 gives the 11M text and 12
										// gives the 1Y text; list [E1, E2, E3] with expiry E2
										// gives position 1 and the 1M text. An expiry not in the
										// list (position -1), or a position past 12, leaves the
										// tenor text empty.
										switch (objArrayListMCXSE.IndexOf(objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry))
										{
											case 0:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 0M";
												break;
											case 1:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 1M";
												break;
											case 2:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 2M";
												break;
											case 3:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 3M";
												break;
											case 4:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 4M";
												break;
											case 5:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 5M";
												break;
											case 6:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 6M";
												break;
											case 7:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 7M";
												break;
											case 8:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 8M";
												break;
											case 9:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 9M";
												break;
											case 10:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 10M";
												break;
											case 11:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 11M";
												break;
											case 12:
												strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 1Y";
												break;
										}

										// The NCX expiry list is built, filtered and cached the
										// same way, under the same symbol text.
										Hashtable ahsTable1 = new Hashtable();
										CUIFunctions.GetNCXExpiryDates(ref ahsTable1);
										if (!ahsTable1.ContainsKey(strSymbol))
										{
											if (m_eventGetNCXExpiryDate != null)
											{
												m_eventGetNCXExpiryDate("FUTCUR", strSymbol, "XX", bRecordFilter, ref objArrayListNCX);
											}

											objArrayListNCX.Sort();
											foreach (int nExpiry in objArrayListNCX)
											{
												short snErrorCode = 1;
												if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO, nTimeStamp, nExpiry, ref snErrorCode))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)CErrorLog.ERRORTYPE.Warning);
												}
												if (snErrorCode != 1)
												{
													objArrayListNCXExpired.Add(nExpiry);
												}
											}
											foreach (int nExpiry in objArrayListNCXExpired)
											{
												objArrayListNCX.Remove(nExpiry);

											}
											ahsTable1.Add(strSymbol, objArrayListNCX);
											CUIFunctions.SetNCXExpiryDates(ahsTable1);
										}
										else
										{
											objArrayListNCX = (ArrayList)ahsTable1[strSymbol];
										}
										// The NCX expiry at the same position is taken, so the
										// k-th live MCX-SX expiry pairs with the k-th live NCX
										// expiry. If the NCX list is shorter, the indexer throws
										// and the outer catch ends processing with 0 before this
										// message is stored. A position outside 0 to 12 leaves
										// nNCXExpiry at 0.
										switch (objArrayListMCXSE.IndexOf(objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry))
										{
											case 0:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[0]);
												break;
											case 1:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[1]);
												break;
											case 2:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[2]);
												break;
											case 3:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[3]);
												break;
											case 4:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[4]);
												break;
											case 5:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[5]);
												break;
											case 6:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[6]);
												break;
											case 7:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[7]);
												break;
											case 8:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[8]);
												break;
											case 9:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[9]);
												break;
											case 10:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[10]);
												break;
											case 11:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[11]);
												break;
											case 12:
												nNCXExpiry = Convert.ToInt32(objArrayListNCX[12]);
												break;
										}
										// The forward key is built from the tenor text chosen
										// above and this message's FTCode under TP_CONTRIBUTORS
										// and FWD_ME. The FWD_ME branch stores its quote under a
										// key built by the same CreateKey from its composite
										// symbol, so the two meet when that symbol equals the
										// tenor text.
										btFWDTOuchline = System.Text.Encoding.ASCII.GetBytes(strFwdEqSpotSymbol);
										if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(
																				 (int)CTickerPlantExchangeConstants.TP_CONTRIBUTORS, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME,
																				 (int)objTickerPlantMCXSETouchline.m_nFTCode, btFWDTOuchline, ref strMessageKeyFTCodeFwd))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
											return -1;
										}

										// This is the spot key for the "USDINRCOMP" composite.
										// CopyFrom receives it together with
										// m_objTPContributeForexSpotHash, which the SPOT_ME branch
										// fills.
										if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(
																				 (int)CTickerPlantExchangeConstants.TP_CONTRIBUTORS, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.SPOT_ME,
																				 (int)objTickerPlantMCXSETouchline.m_nFTCode, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP"), ref strMessageKeyFTCodeSpotUSDINR))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
											return -1;
										}

										// The NCX symbol for an FTCode is fetched once through
										// m_eventGetNCXSymbol and cached under "segment|instrument
										// type|FTCode". If no handler is attached, the display
										// symbol is cached instead.
										string strSymbolKey = (int)CTickerPlantExchangeConstants.NCX_FAO + "|" + (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR + "|" + objTickerPlantMCXSETouchline.m_nFTCode;
										if (!m_objSymbolHashTable.Contains(strSymbolKey))
										{
											if (m_eventGetNCXSymbol != null)
												m_eventGetNCXSymbol((int)CTickerPlantExchangeConstants.NCX_FAO, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR, (int)objTickerPlantMCXSETouchline.m_nFTCode,
															   ref strSymbol);
											m_objSymbolHashTable.Add(strSymbolKey, strSymbol);
										}
										else
										{
											strSymbol = (string)m_objSymbolHashTable[strSymbolKey];
										}

										// The NCX key is rebuilt with instrument text "FUTCUR",
										// the paired NCX expiry, and this contract's strike and
										// option type. These mirror the fields the NCX branch keys
										// its own touchlines by.
										if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey((int)CTickerPlantExchangeConstants.NCX_FAO, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR,
												(int)objTickerPlantMCXSETouchline.m_nFTCode, btOptionType,
												nNCXExpiry, (int)objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice,
											objTickerPlantMCXSETouchline.m_btMCXSEOptionType, ref strMessageKeyFTCodeNCX))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
											return -1;
										}

										// The NCX key is prefixed with this message's own contract
										// type, not with the recorded one used for the own key.
										if (objTickerPlantMCXSETouchline.m_nContractType > 0)
											strMessageKeyFTCodeNCX = objTickerPlantMCXSETouchline.m_nContractType + "@@" + strMessageKeyFTCodeNCX;
										// The display symbol is recorded against the underlying
										// identifier on first sight, as the MCX branch does with
										// its description.
										if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol) != "")
										{
											if (!m_objSymbolAndIdentifierUnderlying.Contains(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol)))
												m_objSymbolAndIdentifierUnderlying.Add(CCommonFunctions.RemoveTrailingNullChar(objTickerPlantMCXSETouchline.m_btMCXSEDisplaySymbol),
													Convert.ToInt32(objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying));
										}

										// Two configurations pair this contract with the forward
										// quote and two with the NCX contract. The first-named leg
										// decides the segment and instrument type passed to
										// CopyFrom.
										if (m_strSelectedConfiguration == "MCX-SX/FWD ME")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
											if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd] != null)
											{
												objTickerPlantTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd]);
											}
											else
												objTickerPlantTPContributorsFOREXTouchline = null;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantMCXSETouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "FWD ME/MCX-SX")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.TP_CONTRIBUTORS;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME;
											if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd] != null)
											{
												objTickerPlantTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd]);
											}
											else
												objTickerPlantTPContributorsFOREXTouchline = null;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantMCXSETouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
											// The prefix is stripped because NCX touchlines are
											// stored under bare keys. The stripped contract type
											// also replaces nCTType, which the storage step below
											// reads.
											if (strMessageKeyFTCodeNCX.Contains("@@".ToString()))
											{
												nCTType = Convert.ToInt32(strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[0]);
												strMessageKeyFTCodeNCX = strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[1];
											}
											if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX] != null)
											{
												objTickerPlantNCXTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX]);
											}
											else
												objTickerPlantNCXTouchline = null;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXSETouchline, objTickerPlantNCXTouchline, nSegmentId, nInstrumentType);
										}
										else if (m_strSelectedConfiguration == "MCX-SX/NSE-CUR")
										{
											nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX;
											nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
											if (strMessageKeyFTCodeNCX.Contains("@@".ToString()))
											{
												nCTType = Convert.ToInt32(strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[0]);
												strMessageKeyFTCodeNCX = strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[1];
											}
											if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX] != null)
											{
												objTickerPlantNCXTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX]);
											}
											else
												objTickerPlantNCXTouchline = null;
											objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXSETouchline, objTickerPlantNCXTouchline, nSegmentId, nInstrumentType);
										}
										// The own key is split back into contract type and bare
										// key. With a positive contract type the touchline is
										// stored under the bare key, the form other branches
										// rebuild; otherwise it is stored under the key as built.
										if (strMessageKeyFTCode.Contains("@@".ToString()))
										{
											nCTType = Convert.ToInt32(strMessageKeyFTCode.Split(stringArr, StringSplitOptions.None)[0]);
											strMessageKeyWithoutContractType = strMessageKeyFTCode.Split(stringArr, StringSplitOptions.None)[1];
										}
										if (nCTType > 0)
										{
											if (m_objMarketDifferentPictureHash[strMessageKeyWithoutContractType] == null)
												m_objMarketDifferentPictureHash.Add(strMessageKeyWithoutContractType, objTickerPlantMCXSETouchline);
											else
												m_objMarketDifferentPictureHash[strMessageKeyWithoutContractType] = objTickerPlantMCXSETouchline;
										}
										else
										{
											if (m_objMarketDifferentPictureHash[strMessageKeyFTCode] == null)
												m_objMarketDifferentPictureHash.Add(strMessageKeyFTCode, objTickerPlantMCXSETouchline);
											else
												m_objMarketDifferentPictureHash[strMessageKeyFTCode] = objTickerPlantMCXSETouchline;
										}
										#endregion

										#region UI Processing
										// Online, rows are matched by "FTCode|description" or
										// "FTCode|symbol description" of the filled row info. The
										// prefixed own key goes to AddInArbitrageWatchListView.
										if (1 == f_nOnlineFlag)
										{
											if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTDescription)) > -1)
											{
												AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
											}
											else if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTSymbolDesc)) > -1)
											{
												AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
											}
										}
										else
										{
											// Outside online mode the message's contract type is
											// recorded under the bare key the first time. The
											// lookup at the top of this branch reads that entry.
											if (m_objKeyAndContractType[strMessageKeyWithoutContractType] == null)
												m_objKeyAndContractType.Add(strMessageKeyWithoutContractType, objTickerPlantMCXSETouchline.m_nContractType);

											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
										#endregion
										break;
									}
									#endregion
							}
						}
						break;
						#endregion

						#region NCX Segment Checking

					// NCX_FAO messages are handled only as FUTCUR touchlines, mirroring the MCX-SX
					// branch. The expiry position in the NCX list selects the MCX-SX expiry and
					// the forward tenor at the same position.
					case ((int)(TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO)):
						{
							if (snInstrumentType == (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR)
							{
								if (snMessageCode == (int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC)
								{
									#region Definitions
									TickerPlant_NCX.CTickerPlantNCXFAOTouchline objTickerPlantNCXTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)(f_objGeneralMessage);
									CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
									byte[] btFWDTouchline = new byte[7];
									string strMessageKeyFTCode = "";
									string strMessageKeyFTCodeMCXSE = "";
									string strMessageKeyFTCodeFwd = "";
									string strMessageKeyFTCodeSpotUSDINR = "";
									string strMessageKeyWithoutContractType = "";
									ArrayList objArrayListNCX = new ArrayList();
									ArrayList objArrayListMCXSE = new ArrayList();
									ArrayList objArrayListNCXExpired = new ArrayList();
									ArrayList objArrayListMCXSEExpired = new ArrayList();
									string strSymbol = "";
									string strFwdEqSpotSymbol = "";
									// These fixed underlying identifiers are chosen below by
									// symbol text and used to build the MCX-SX key. A symbol other
									// than the four listed leaves the identifier at 0.
									int nIdentifierUSDINR = 200;
									int nIdentifierEURINR = 205;
									int nIdentifierGBPINR = 207;
									int nIdentifierJPYINR = 209;
									int nMCXSEExpiry = 0;
									bool bRecordFilter = true;
									int nIdentifierOfUnderlying = 0;
									int nCTType = 0;
									var stringArr = new string[] { "@@" };
									TickerPlant_MCX_SE.CTickerPlantMCXSETouchline objTickerPlantMCXSETouchline = null;
									TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline = null;
									int nTimeStamp = objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
									#endregion

									#region Hashtable Processing
									// An empty symbol ends processing with 0 before any table is
									// touched.
									if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXTouchline.m_btSymbol) == "")
									{
										if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNCXTouchline.m_btSymbol) != "")
											Buffer.BlockCopy(objTickerPlantNCXTouchline.m_btSymbol, 0, objTickerPlantNCXTouchline.m_btSymbol, 0, 11);
										else
											return 0;
									}

									// The own contract key is built from instrument, expiry,
									// strike and option type along with the header fields.
									if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey((int)objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, (int)objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
											(int)objTickerPlantNCXTouchline.m_nFTCode, objTickerPlantNCXTouchline.m_btInstrument,
											objTickerPlantNCXTouchline.m_nExpiryDate, objTickerPlantNCXTouchline.m_nStrikePrice,
											objTickerPlantNCXTouchline.m_btOptionType, ref strMessageKeyFTCode))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}

									// A recorded contract type overrides the message's own and,
									// when positive, is prefixed to the own key with "@@".
									if (m_objKeyAndContractType[strMessageKeyFTCode] != null)
										nCTType = Convert.ToInt32(m_objKeyAndContractType[strMessageKeyFTCode]);
									else
										nCTType = objTickerPlantNCXTouchline.m_nContractType;
									if (nCTType > 0)
										strMessageKeyFTCode = nCTType + "@@" + strMessageKeyFTCode;

									// The symbol cache key has the form "segment|instrument
									// type|FTCode". It matches the form the MCX-SX and FWD_ME
									// branches build from the NCX_FAO and FUTCUR constants, so one
									// entry serves all three. Without a handler, the initial value
									// of strSymbol is cached and reused.
									string strSymbolKey = objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + objTickerPlantNCXTouchline.m_nFTCode;
									if (!m_objSymbolHashTable.Contains(strSymbolKey))
									{
										if (m_eventGetNCXSymbol != null)
											m_eventGetNCXSymbol((int)objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, (int)objTickerPlantNCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
												(int)objTickerPlantNCXTouchline.m_nFTCode, ref strSymbol);
										m_objSymbolHashTable.Add(strSymbolKey, strSymbol);
									}
									else
									{
										strSymbol = (string)m_objSymbolHashTable[strSymbolKey];
									}

									// Maps the symbol text to a fixed identifier; "EURINR", for
									// example, gives 205.
									if (strSymbol == "USDINR".ToString())
										nIdentifierOfUnderlying = nIdentifierUSDINR;
									else if (strSymbol == "EURINR".ToString())
										nIdentifierOfUnderlying = nIdentifierEURINR;
									else if (strSymbol == "GBPINR".ToString())
										nIdentifierOfUnderlying = nIdentifierGBPINR;
									else if (strSymbol == "JPYINR".ToString())
										nIdentifierOfUnderlying = nIdentifierJPYINR;

									// The NCX expiry list for this symbol is taken from the
									// CUIFunctions cache, or built, filtered and cached on first
									// sight, as in the MCX-SX branch.
									Hashtable ahsTableNCX = new Hashtable();
									CUIFunctions.GetNCXExpiryDates(ref ahsTableNCX);
									if (!ahsTableNCX.ContainsKey(strSymbol))
									{
										if (m_eventGetNCXExpiryDate != null)
										{
											m_eventGetNCXExpiryDate("FUTCUR", strSymbol, "XX", bRecordFilter, ref objArrayListNCX);
										}
										objArrayListNCX.Sort();
										foreach (int nExpiry in objArrayListNCX)
										{
											short snErrorCode = 1;
											if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO, nTimeStamp, nExpiry, ref snErrorCode))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)CErrorLog.ERRORTYPE.Warning);
											}
											if (snErrorCode != 1)
											{
												objArrayListNCXExpired.Add(nExpiry);
											}
										}
										foreach (int nExpiry in objArrayListNCXExpired)
										{
											objArrayListNCX.Remove(nExpiry);
										}
										ahsTableNCX.Add(strSymbol, objArrayListNCX);
										CUIFunctions.SetNCXExpiryDates(ahsTableNCX);
									}
									else
									{
										objArrayListNCX = (ArrayList)ahsTableNCX[strSymbol];
									}

									// The MCX-SX expiry list is cached under the same NCX symbol
									// text. It shares entries with the MCX-SX branch only when
									// that branch's display symbol has the same text.
									Hashtable ahsTableMCXSE = new Hashtable();
									CUIFunctions.GetMCXSEExpiryDates(ref ahsTableMCXSE);
									if (!ahsTableMCXSE.ContainsKey(strSymbol))
									{
										if (m_eventGetExpiryDate != null)
										{
											m_eventGetExpiryDate("FUTCUR", strSymbol, "XX", bRecordFilter, ref objArrayListMCXSE);
										}
										objArrayListMCXSE.Sort();
										foreach (int nExpiry in objArrayListMCXSE)
										{
											short snErrorCode = 1;
											if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX, nTimeStamp, nExpiry, ref snErrorCode))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)CErrorLog.ERRORTYPE.Warning);
											}
											if (snErrorCode != 1)
											{
												objArrayListMCXSEExpired.Add(nExpiry);
											}
										}
										foreach (int nExpiry in objArrayListMCXSEExpired)
										{
											objArrayListMCXSE.Remove(nExpiry);
										}
										ahsTableMCXSE.Add(strSymbol, objArrayListMCXSE);
										CUIFunctions.SetMCXSEExpiryDates(ahsTableMCXSE);
									}
									else
									{
										objArrayListMCXSE = (ArrayList)ahsTableMCXSE[strSymbol];
									}

									// The position of this touchline's expiry in the NCX list
									// picks the MCX-SX expiry at the same position. A position
									// outside 0 to 12 leaves 0, and a shorter MCX-SX list throws
									// into the outer catch.
									switch (objArrayListNCX.IndexOf(objTickerPlantNCXTouchline.m_nExpiryDate))
									{
										case 0:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[0]);
											break;
										case 1:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[1]);
											break;
										case 2:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[2]);
											break;
										case 3:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[3]);
											break;
										case 4:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[4]);
											break;
										case 5:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[5]);
											break;
										case 6:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[6]);
											break;
										case 7:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[7]);
											break;
										case 8:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[8]);
											break;
										case 9:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[9]);
											break;
										case 10:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[10]);
											break;
										case 11:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[11]);
											break;
										case 12:
											nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[12]);
											break;
									}

									// The same position picks the forward tenor text: 0 to 11
									// months, or the 1Y text at position 12.
									switch (objArrayListNCX.IndexOf(objTickerPlantNCXTouchline.m_nExpiryDate))
									{
										case 0:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 0M";
											break;
										case 1:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 1M";
											break;
										case 2:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 2M";
											break;
										case 3:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 3M";
											break;
										case 4:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 4M";
											break;
										case 5:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 5M";
											break;
										case 6:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 6M";
											break;
										case 7:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 7M";
											break;
										case 8:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 8M";
											break;
										case 9:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 9M";
											break;
										case 10:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 10M";
											break;
										case 11:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 11M";
											break;
										case 12:
											strFwdEqSpotSymbol = "USDINRCOMP Fwd ME 1Y";
											break;
									}

									// The MCX-SX key is rebuilt from the derived identifier and
									// expiry with this touchline's option type and strike. It is
									// then prefixed with the message's own contract type when
									// positive.
									if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(
										(int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR,
										(int)objTickerPlantNCXTouchline.m_nFTCode, nIdentifierOfUnderlying, objTickerPlantNCXTouchline.m_btOptionType,
										nMCXSEExpiry, objTickerPlantNCXTouchline.m_nStrikePrice, ref strMessageKeyFTCodeMCXSE))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}
									if (objTickerPlantNCXTouchline.m_nContractType > 0)
										strMessageKeyFTCodeMCXSE = objTickerPlantNCXTouchline.m_nContractType + "@@" + strMessageKeyFTCodeMCXSE;

									// The forward key uses the tenor text chosen above and must
									// equal the key the FWD_ME branch stores its quote under.
									btFWDTouchline = System.Text.Encoding.ASCII.GetBytes(strFwdEqSpotSymbol);
									if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(
																			 (int)CTickerPlantExchangeConstants.TP_CONTRIBUTORS, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME,
																			 (int)objTickerPlantNCXTouchline.m_nFTCode, btFWDTouchline, ref strMessageKeyFTCodeFwd))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CTPContributorFWDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}

									// The spot key for the "USDINRCOMP" composite goes to CopyFrom
									// together with m_objTPContributeForexSpotHash.
									if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(
																			 (int)CTickerPlantExchangeConstants.TP_CONTRIBUTORS, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.SPOT_ME,
																			 (int)objTickerPlantNCXTouchline.m_nFTCode, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP"), ref strMessageKeyFTCodeSpotUSDINR))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
										return -1;
									}

									// Four configurations are handled. Two pair with the forward
									// quote; two pair with the MCX-SX contract after stripping its
									// prefix, because MCX-SX touchlines are stored under bare
									// keys.
									if (m_strSelectedConfiguration == "NSE-CUR/FWD ME")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd] != null)
										{
											objTickerPlantTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd]);
										}
										else
											objTickerPlantTPContributorsFOREXTouchline = null;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantNCXTouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "FWD ME/NSE-CUR")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.TP_CONTRIBUTORS;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME;
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd] != null)
										{
											objTickerPlantTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeFwd]);
										}
										else
											objTickerPlantTPContributorsFOREXTouchline = null;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantNCXTouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "NSE-CUR/MCX-SX")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
										if (strMessageKeyFTCodeMCXSE.Contains("@@".ToString()))
										{
											nCTType = Convert.ToInt32(strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[0]);
											strMessageKeyFTCodeMCXSE = strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[1];
										}
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE] != null)
										{
											objTickerPlantMCXSETouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE]);
										}
										else
											objTickerPlantMCXSETouchline = null;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXSETouchline, objTickerPlantNCXTouchline, nSegmentId, nInstrumentType);
									}
									else if (m_strSelectedConfiguration == "MCX-SX/NSE-CUR")
									{
										nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX;
										nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
										if (strMessageKeyFTCodeMCXSE.Contains("@@".ToString()))
										{
											nCTType = Convert.ToInt32(strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[0]);
											strMessageKeyFTCodeMCXSE = strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[1];
										}
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE] != null)
										{
											objTickerPlantMCXSETouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE]);
										}
										else
											objTickerPlantMCXSETouchline = null;
										objArbitrageWatchDataInfo.CopyFrom(objTickerPlantMCXSETouchline, objTickerPlantNCXTouchline, nSegmentId, nInstrumentType);
									}

									// Same storage rule as the MCX-SX branch. A positive contract
									// type stores the touchline under the bare key, otherwise
									// under the key as built.
									if (strMessageKeyFTCode.Contains("@@".ToString()))
									{
										nCTType = Convert.ToInt32(strMessageKeyFTCode.Split(stringArr, StringSplitOptions.None)[0]);
										strMessageKeyWithoutContractType = strMessageKeyFTCode.Split(stringArr, StringSplitOptions.None)[1];
									}
									if (nCTType > 0)
									{
										if (m_objMarketDifferentPictureHash[strMessageKeyWithoutContractType] == null)
											m_objMarketDifferentPictureHash.Add(strMessageKeyWithoutContractType, objTickerPlantNCXTouchline);
										else
											m_objMarketDifferentPictureHash[strMessageKeyWithoutContractType] = objTickerPlantNCXTouchline;
									}
									else
									{
										if (m_objMarketDifferentPictureHash[strMessageKeyFTCode] == null)
											m_objMarketDifferentPictureHash.Add(strMessageKeyFTCode, objTickerPlantNCXTouchline);
										else
											m_objMarketDifferentPictureHash[strMessageKeyFTCode] = objTickerPlantNCXTouchline;
									}
									#endregion

									#region UI Processing
									// Online, the row is matched by "FTCode|description" or
									// "FTCode|symbol description" and refreshed only if found.
									if (1 == f_nOnlineFlag)
									{
										if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTDescription)) > -1)
										{
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
										else if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTSymbolDesc)) > -1)
										{
											AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
										}
									}
									else
									{
										// Outside online mode the contract type is recorded under
										// the bare key on first sight before the row is added.
										if (m_objKeyAndContractType[strMessageKeyWithoutContractType] == null)
											m_objKeyAndContractType.Add(strMessageKeyWithoutContractType, objTickerPlantNCXTouchline.m_nContractType);

										AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
									}
									#endregion
								}
							}
						}
						break;
						#endregion

						#region TPContributor Segment Checking

					// TP_CONTRIBUTORS carries spot and forward quotes. SPOT_ME touchlines only
					// refresh m_objTPContributeForexSpotHash, which CopyFrom reads in the forward
					// configurations. FWD_ME touchlines build rows against the MCX-SX and NCX
					// contracts whose expiry position matches the forward tenor.
					case ((int)TickerPlant_Common.CTickerPlantExchangeConstants.TP_CONTRIBUTORS):
						{
							switch (snInstrumentType)
							{
								case ((int)(TickerPlant_Common.CCommonConstants.InstrumentTypes.SPOT_ME)):
									{

										switch (snMessageCode)
										{
												#region Definitions
											case ((int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC):
												{
													TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)(f_objGeneralMessage);
													string strMessageKeyFTCodeFwd = "";

													// The spot key comes from the message header's
													// segment and instrument type and the composite
													// symbol. The latest quote replaces any earlier one,
													// and no row is updated.
													if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey((int)objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, (int)objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType,
											(int)objTickerPlantTPContributorsFOREXTouchline.m_nFTCode, objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol,
											ref strMessageKeyFTCodeFwd))
													{
														CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
														return -1;
													}
													if (m_objTPContributeForexSpotHash[strMessageKeyFTCodeFwd] == null)
														m_objTPContributeForexSpotHash.Add(strMessageKeyFTCodeFwd, objTickerPlantTPContributorsFOREXTouchline);
													else
														m_objTPContributeForexSpotHash[strMessageKeyFTCodeFwd] = objTickerPlantTPContributorsFOREXTouchline;
													#endregion
													break;
												}
										}
										break;
									}
								case ((int)(TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME)):
									{
										#region Definitions
										switch (snMessageCode)
										{
											case ((int)TickerPlant_Common.CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC):
												{
													CArbitrageWatchDataInfo objArbitrageWatchDataInfo = new CArbitrageWatchDataInfo();
													TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTickerPlantTPContributorsFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)(f_objGeneralMessage);
													string strMessageKeyFTCode = "";
													string strMessageKeyFTCodeMCXSE = "";
													string strMessageKeyFTCodeNCX = "";
													string strMessageKeyFTCodeSpotUSDINR = "";
													string strNCXSymbol = "";
													// The futures keys built here use strike 0, option
													// type "XX" and identifier 200, the value the NCX
													// branch uses for "USDINR".
													int nStrikePrice = 0;
													int nIdentifierOfUnderlying = 200;
													ArrayList objArrayListMCXSE = new ArrayList();
													ArrayList objArrayListNCX = new ArrayList();
													int nMCXSEExpiry = 0;
													int nNCXExpiry = 0;
													bool bRecordFilter = true;
													ArrayList objArrayListExpired = new ArrayList();
													int nCTType = 0;
													var stringArr = new string[] { "@@" };
													byte[] btFxOptionType = new byte[3];
													btFxOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
													byte[] btOptionType = new byte[7];
													btOptionType = System.Text.Encoding.ASCII.GetBytes("FUTCUR");
													int nTimeStamp = objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
													string strCompositeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol);
													TickerPlant_MCX_SE.CTickerPlantMCXSETouchline objTickerPlantMCXSETouchline = null;
													TickerPlant_NCX.CTickerPlantNCXFAOTouchline objTickerPlantNCXTouchline = null;
													#endregion

													#region Hash Table Processing
													// An empty description falls back to the first 21
													// bytes of the composite symbol. If both are empty,
													// the message is ignored with 0.
													if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantTPContributorsFOREXTouchline.m_btDescription) == "")
													{
														if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol) != "")
															Buffer.BlockCopy(objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol, 0, objTickerPlantTPContributorsFOREXTouchline.m_btDescription, 0, 21);
														else
															return 0;
													}
													// The spot key always uses the "USDINRCOMP"
													// composite, whatever this forward quote's own
													// composite is.
													if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey((int)objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.SPOT_ME,
											(int)objTickerPlantTPContributorsFOREXTouchline.m_nFTCode, System.Text.Encoding.ASCII.GetBytes("USDINRCOMP"),
											ref strMessageKeyFTCodeSpotUSDINR))
													{
														CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
														return -1;
													}
													// The own key is built from the composite symbol,
													// the same form the MCX-SX and NCX branches rebuild
													// from their tenor text.
													if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey((int)objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, (int)objTickerPlantTPContributorsFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType,
											(int)objTickerPlantTPContributorsFOREXTouchline.m_nFTCode, objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol,
											ref strMessageKeyFTCode))
													{
														CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CTPContributorFWDTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
														return -1;
													}

													// The first six characters of the composite symbol
													// name the MCX-SX expiry cache entry, so "USDINRCOMP
													// Fwd ME 3M" uses "USDINR". A composite shorter than
													// six characters makes Substring throw, which ends
													// in the outer catch.
													string strSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantTPContributorsFOREXTouchline.m_btCompositeSymbol);
													string strSymbolNew = strSymbol.Substring(0, 6);
													Hashtable ahsTableSymbol = new Hashtable();
													CUIFunctions.GetMCXSEExpiryDates(ref ahsTableSymbol);
													if (!ahsTableSymbol.ContainsKey(strSymbolNew))
													{
														if (m_eventGetExpiryDate != null)
														{
															m_eventGetExpiryDate("FUTCUR", strSymbolNew, "XX", bRecordFilter, ref objArrayListMCXSE);
														}
														objArrayListMCXSE.Sort();
														// The expiries are filtered exactly as in the MCX-SX
														// branch before the list is cached under the
														// six-character symbol.
														foreach (int nExpiry1 in objArrayListMCXSE)
														{
															short snErrorCode = 1;
															if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX, nTimeStamp, nExpiry1, ref snErrorCode))
															{
																CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)CErrorLog.ERRORTYPE.Warning);
															}
															if (snErrorCode != 1)
															{
																objArrayListExpired.Add(nExpiry1);
															}
														}
														foreach (int nExpiry1 in objArrayListExpired)
														{
															objArrayListMCXSE.Remove(nExpiry1);
														}
														ahsTableSymbol.Add(strSymbolNew, objArrayListMCXSE);
														CUIFunctions.SetMCXSEExpiryDates(ahsTableSymbol);
													}
													else
													{
														objArrayListMCXSE = (ArrayList)ahsTableSymbol[strSymbolNew];
													}

													// The tenor at the end of the composite symbol
													// selects the list position: "0M" to "11M" give 0 to
													// 11, and "12M" or "1Y" give 12. Any other text
													// leaves nMCXSEExpiry at 0, and a list shorter than
													// the position throws into the outer catch.
													switch (strCompositeSymbol)
													{
														case "USDINRCOMP Fwd ME 0M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[0]);
															break;
														case "USDINRCOMP Fwd ME 1M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[1]);
															break;
														case "USDINRCOMP Fwd ME 2M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[2]);
															break;
														case "USDINRCOMP Fwd ME 3M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[3]);
															break;
														case "USDINRCOMP Fwd ME 4M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[4]);
															break;
														case "USDINRCOMP Fwd ME 5M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[5]);
															break;
														case "USDINRCOMP Fwd ME 6M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[6]);
															break;
														case "USDINRCOMP Fwd ME 7M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[7]);
															break;
														case "USDINRCOMP Fwd ME 8M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[8]);
															break;
														case "USDINRCOMP Fwd ME 9M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[9]);
															break;
														case "USDINRCOMP Fwd ME 10M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[10]);
															break;
														case "USDINRCOMP Fwd ME 11M":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[11]);
															break;
														case "USDINRCOMP Fwd ME 12M":
														case "USDINRCOMP Fwd ME 1Y":
															nMCXSEExpiry = Convert.ToInt32(objArrayListMCXSE[12]);
															break;
													}

													// The MCX-SX key is built from the expiry chosen by
													// tenor together with the fixed identifier, option
													// type and strike.
													if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(
													(int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR,
													(int)objTickerPlantTPContributorsFOREXTouchline.m_nFTCode, nIdentifierOfUnderlying, btFxOptionType,
													nMCXSEExpiry, nStrikePrice, ref strMessageKeyFTCodeMCXSE))
													{
														CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
														return -1;
													}
													// The contract type comes only from
													// m_objKeyAndContractType. If none is recorded,
													// nCTType stays 0 and neither futures key gets a
													// prefix.
													if (m_objKeyAndContractType[strMessageKeyFTCodeMCXSE] != null)
														nCTType = Convert.ToInt32(m_objKeyAndContractType[strMessageKeyFTCodeMCXSE]);
													if (nCTType > 0)
														strMessageKeyFTCodeMCXSE = nCTType + "@@" + strMessageKeyFTCodeMCXSE;

													// The NCX symbol is fetched through the same cache
													// key form as the MCX-SX branch uses, so both share
													// one entry per FTCode.
													string strSymbolKey = (int)CTickerPlantExchangeConstants.NCX_FAO + "|" + (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR + "|" + objTickerPlantTPContributorsFOREXTouchline.m_nFTCode;
													if (!m_objSymbolHashTable.Contains(strSymbolKey))
													{
														if (m_eventGetNCXSymbol != null)
															m_eventGetNCXSymbol((int)CTickerPlantExchangeConstants.NCX_FAO, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR, (int)objTickerPlantTPContributorsFOREXTouchline.m_nFTCode,
																		   ref strNCXSymbol);
														m_objSymbolHashTable.Add(strSymbolKey, strNCXSymbol);
													}
													else
													{
														strNCXSymbol = (string)m_objSymbolHashTable[strSymbolKey];
													}

													Hashtable ahsTable1 = new Hashtable();
													CUIFunctions.GetNCXExpiryDates(ref ahsTable1);
													// The NCX expiry list is read from or built into the
													// cache under the NCX symbol, not under the
													// six-character forward symbol.
													if (!ahsTable1.ContainsKey(strNCXSymbol))
													{
														if (m_eventGetNCXExpiryDate != null)
														{
															m_eventGetNCXExpiryDate("FUTCUR", strNCXSymbol, "XX", bRecordFilter, ref objArrayListNCX);
														}

														objArrayListNCX.Sort();
														foreach (int nExpiry1 in objArrayListNCX)
														{
															short snErrorCode = 1;
															if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO, nTimeStamp, nExpiry1, ref snErrorCode))
															{
																CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)CErrorLog.ERRORTYPE.Warning);
															}
															if (snErrorCode != 1)
															{
																objArrayListExpired.Add(nExpiry1);
															}
														}
														foreach (int nExpiry1 in objArrayListExpired)
														{
															objArrayListNCX.Remove(nExpiry1);

														}
														ahsTable1.Add(strNCXSymbol, objArrayListNCX);
														CUIFunctions.SetNCXExpiryDates(ahsTable1);
													}
													else
													{
														objArrayListNCX = (ArrayList)ahsTable1[strNCXSymbol];
													}

													// The same tenor mapping picks the NCX expiry, so
													// both futures keys point at the contract at the
													// forward's position.
													switch (strCompositeSymbol)
													{
														case "USDINRCOMP Fwd ME 0M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[0]);
															break;
														case "USDINRCOMP Fwd ME 1M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[1]);
															break;
														case "USDINRCOMP Fwd ME 2M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[2]);
															break;
														case "USDINRCOMP Fwd ME 3M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[3]);
															break;
														case "USDINRCOMP Fwd ME 4M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[4]);
															break;
														case "USDINRCOMP Fwd ME 5M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[5]);
															break;
														case "USDINRCOMP Fwd ME 6M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[6]);
															break;
														case "USDINRCOMP Fwd ME 7M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[7]);
															break;
														case "USDINRCOMP Fwd ME 8M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[8]);
															break;
														case "USDINRCOMP Fwd ME 9M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[9]);
															break;
														case "USDINRCOMP Fwd ME 10M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[10]);
															break;
														case "USDINRCOMP Fwd ME 11M":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[11]);
															break;
														case "USDINRCOMP Fwd ME 12M":
														case "USDINRCOMP Fwd ME 1Y":
															nNCXExpiry = Convert.ToInt32(objArrayListNCX[12]);
															break;
													}

													// The NCX key uses instrument "FUTCUR", the chosen
													// expiry, strike 0 and option type "XX", then gets
													// the same prefix as the MCX-SX key.
													if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(
														(int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO, (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR,
														(int)objTickerPlantTPContributorsFOREXTouchline.m_nFTCode, btOptionType,
														nNCXExpiry, nStrikePrice, btFxOptionType, ref strMessageKeyFTCodeNCX))
													{
														CErrorLog.WriteLog(TERMINAL_FILE_NAME_ARBITRAGE_WATCH, "ProcessMessage()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)CErrorLog.ERRORTYPE.Error);
														return -1;
													}
													if (nCTType > 0)
														strMessageKeyFTCodeNCX = nCTType + "@@" + strMessageKeyFTCodeNCX;

													// Each configuration strips the prefix from the
													// counterpart key before the lookup, because the
													// MCX-SX and NCX branches store under bare keys.
													if (m_strSelectedConfiguration == "MCX-SX/FWD ME")
													{
														nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.MCX_SX;
														nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
														if (strMessageKeyFTCodeMCXSE.Contains("@@".ToString()))
														{
															nCTType = Convert.ToInt32(strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[0]);
															strMessageKeyFTCodeMCXSE = strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[1];
														}
														if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE] != null)
														{
															objTickerPlantMCXSETouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE]);
														}
														else
															objTickerPlantMCXSETouchline = null;
														objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantMCXSETouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
													}
													else if (m_strSelectedConfiguration == "FWD ME/MCX-SX")
													{
														nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.TP_CONTRIBUTORS;
														nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME;
														if (strMessageKeyFTCodeMCXSE.Contains("@@".ToString()))
														{
															nCTType = Convert.ToInt32(strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[0]);
															strMessageKeyFTCodeMCXSE = strMessageKeyFTCodeMCXSE.Split(stringArr, StringSplitOptions.None)[1];
														}
														if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE] != null)
														{
															objTickerPlantMCXSETouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeMCXSE]);
														}
														else
															objTickerPlantMCXSETouchline = null;
														objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantMCXSETouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
													}

													// The NCX configurations are tested with separate
													// ifs rather than else-if. Each compares against a
													// different text, so at most one of the four
													// branches runs.
													if (m_strSelectedConfiguration == "FWD ME/NSE-CUR")
													{
														nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.TP_CONTRIBUTORS;
														nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FWD_ME;
														if (strMessageKeyFTCodeNCX.Contains("@@".ToString()))
														{
															nCTType = Convert.ToInt32(strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[0]);
															strMessageKeyFTCodeNCX = strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[1];
														}
														if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX] != null)
														{
															objTickerPlantNCXTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX]);
														}
														else
															objTickerPlantNCXTouchline = null;
														objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantNCXTouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
													}

													if (m_strSelectedConfiguration == "NSE-CUR/FWD ME")
													{
														nSegmentId = (int)TickerPlant_Common.CTickerPlantExchangeConstants.NCX_FAO;
														nInstrumentType = (int)TickerPlant_Common.CCommonConstants.InstrumentTypes.FUTCUR;
														if (strMessageKeyFTCodeNCX.Contains("@@".ToString()))
														{
															nCTType = Convert.ToInt32(strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[0]);
															strMessageKeyFTCodeNCX = strMessageKeyFTCodeNCX.Split(stringArr, StringSplitOptions.None)[1];
														}
														if (m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX] != null)
														{
															objTickerPlantNCXTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)(m_objMarketDifferentPictureHash[strMessageKeyFTCodeNCX]);
														}
														else
															objTickerPlantNCXTouchline = null;
														objArbitrageWatchDataInfo.CopyFrom(objTickerPlantTPContributorsFOREXTouchline, objTickerPlantNCXTouchline, m_objTPContributeForexSpotHash, strMessageKeyFTCodeSpotUSDINR, nSegmentId, nInstrumentType);
													}

													// The quote is stored under its own forward key,
													// which the MCX-SX and NCX branches rebuild from the
													// tenor text to find it.
													if (m_objMarketDifferentPictureHash[strMessageKeyFTCode] == null)
														m_objMarketDifferentPictureHash.Add(strMessageKeyFTCode, objTickerPlantTPContributorsFOREXTouchline);
													else
														m_objMarketDifferentPictureHash[strMessageKeyFTCode] = objTickerPlantTPContributorsFOREXTouchline;
													#endregion

													#region UI Processing
													// Outside online mode the row is added without
													// recording a contract type, unlike the futures
													// branches.
													if (1 == f_nOnlineFlag)
													{
														if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTSymbolDesc).ToString()) > -1)
														{
															AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
														}
														else if (m_ListViewControl.Items.IndexOfKey(objArbitrageWatchDataInfo.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(objArbitrageWatchDataInfo.m_btFTDescription)) > -1)
														{
															AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
														}
													}
													else
													{
														AddInArbitrageWatchListView(objArbitrageWatchDataInfo, strMessageKeyFTCode, f_nOnlineFlag, nTimeStamp);
													}

													#endregion
													break;
												}
										}
										break;
									}
							}
						}
						break;
						#endregion
				}
			}
			catch (Exception)
			{
			}
			#endregion
			// Reached after every handled or ignored message and after any caught exception.
			return 0;
		}

		#endregion
	}
}
