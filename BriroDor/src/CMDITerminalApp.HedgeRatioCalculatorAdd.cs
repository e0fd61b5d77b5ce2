/*
 * Turns the instrument picked in the terminal's selection combo boxes into a touchline key and
 * contract details for the hedge ratio calculator form. The method reads every combo first, then
 * branches on exchange and instrument type. Each branch looks the scrip up through that exchange's
 * data-info object, rejects a zero FT code where it checks one, and builds the key with that
 * exchange's CreateKey helper. NEAR, NEXT and FAR pick the first, second or third unexpired
 * contract from lists held in a CLINKLIST, and prefix the key with the view number and "@@". The
 * MCX and NCDEX branches then pass the results to the form through ShowInfoFromQuickWatch.
 */
using System;
using System.Collections;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
	// Class to code the functionality of the main logical class
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		//Function to respond to the request for adding a scrip into the hedge ratio calculator
		private short HedgeRatioCalculatorAdd(Object f_objHedgeRatioCalculator)
		{
			// Returns -1 when a lookup or key build fails or an exception is thrown, and 0
			// otherwise. An expiry view that finds too few live contracts also gives 0, so 0 does
			// not mean the calculator was filled.
			try
			{
				string l_sExchange;
				// The trimmed exchange text chooses the top-level branch below and also decides
				// how the strike text is resolved. Because it is trimmed, padding in the combo
				// does not change the match. Exchange text that no branch tests falls past all of
				// them to the final return of 0, and no key is built.
				l_sExchange = m_ComboBoxExchange.Text.Trim();
				// get the selected scrip symbol
				string l_sScripSymbol;
				// The trimmed symbol is used for every data lookup. The emptiness guards and the
				// portfolio records built for the NSE, COMEX and NYMEX view lookups read
				// m_ComboBoxSymbol.Text again without trimming.
				l_sScripSymbol = m_ComboBoxSymbol.Text.Trim();
				// get the selected Scrip type
				string l_sRbuttontext;
				// Instrument type text is compared exactly and untrimmed against values such as
				// "EQUITY", "F&O", "SPOT", "CDS" and "IRD" to choose a sub-branch. A value that
				// the chosen exchange does not test leaves that exchange's block without a key and
				// ends at the final return of 0.
				l_sRbuttontext = m_ComboBoxInstrumentType.Text;
				// get the selected Scrip group and series
				string l_sserisegroup;
				// Group or series text is passed only to the equity lookups of NSE and MCX-SX,
				// which take it together with the symbol.
				l_sserisegroup = m_ComboBoxGroupSeries.Text.Trim();

				String l_sExpiryDateSTR;
				// Expiry text is a date string, one of the view words NEAR, NEXT or FAR, or a
				// placeholder such as "N/A" or " -SELECT- ". On a view request the MCX and NCDEX
				// branches overwrite this local with a dated combo item, so their call to the form
				// receives a real date string.
				l_sExpiryDateSTR = m_ComboBoxExpiryDate.Text;
				String l_sInstrumentNameSTR;
				// Instrument name text is passed untrimmed to the derivative lookups that take it
				// and, for MCX and NCDEX, on to the calculator form. MCX also uses it to refuse
				// option instruments on a dated request, and NCDEX uses it to choose between its
				// option lookup and its futures lookup.
				l_sInstrumentNameSTR = m_ComboBoxInstrument.Text;
				String l_sOptionTypeSTR;
				// Option type text is passed unchanged to the derivative lookups of NSE, MCX-SX,
				// NCDEX, COMEX, NYMEX and NSE-CUR F&O. The NSE-CUR IRD lookup does not take it.
				l_sOptionTypeSTR = m_ComboBoxOptionType.Text;
				String l_sStrikePriceSTR;
				if (l_sExchange == "MCX-SX" || l_sExchange == "CME" || l_sExchange == "LIFFE" || l_sExchange == "NSE-CUR")
				{
					if (m_ComboBoxStrikePrice.Items.Count > 0)
					{
						Hashtable l_objHash = new Hashtable();
						// The empty table created on the line above is replaced at once by the one
						// in Tag. A Tag that is not a Hashtable throws InvalidCastException, and a
						// null Tag makes the indexer throw. Both end in the catch and a return of
						// -1.
						l_objHash = (Hashtable)m_ComboBoxStrikePrice.Tag;
						// A strike missing from the table gives null, and ToString then throws;
						// the catch logs it and returns -1.
						l_sStrikePriceSTR = l_objHash[Convert.ToDouble(m_ComboBoxStrikePrice.Text)].ToString().Trim();
					}
					else
						l_sStrikePriceSTR = m_ComboBoxStrikePrice.Text;
				}
				else if (l_sExchange == "NYMEX" || l_sExchange == "COMEX")
				{
					// NYMEX and COMEX keep the same kind of table in Tag but key it by the strike
					// text itself, so the combo text is used as the key without parsing. Text that
					// is absent from the table gives null, ToString then throws, and the method
					// returns -1.
					if (m_ComboBoxStrikePrice.Items.Count > 0)
					{
						Hashtable l_objHash = new Hashtable();
						l_objHash = (Hashtable)m_ComboBoxStrikePrice.Tag;
						l_sStrikePriceSTR = l_objHash[m_ComboBoxStrikePrice.Text].ToString().Trim();
					}
					else
						l_sStrikePriceSTR = m_ComboBoxStrikePrice.Text;
				}
				else
					l_sStrikePriceSTR = m_ComboBoxStrikePrice.Text;
				// get the selected session indicator
				String l_sSession;
				// Session text is read only by COMEX and NYMEX, where "ETH" maps to indicator 2
				// and "RTH" to 1. Any other text leaves the indicator at its initial 0.
				l_sSession = m_ComboBoxSessionIndicator.Text;

				// initialize the variables
				int l_nViewNo;
				// The view number starts at 1, is not changed anywhere in this method, and is
				// forwarded as is to ShowInfoFromQuickWatch.
				l_nViewNo = 1;
				int l_sViewNo;
				// This int is 0 for a dated expiry, or 1, 2 or 3 when the expiry text is NEAR,
				// NEXT or FAR, and it is compared later against the ContractType constants. A
				// non-zero value is put in front of the key, so a NEAR request on key K gives
				// "1@@K".
				l_sViewNo = 0;
				int l_sSegmentCode;
				// Each branch overwrites the segment code before anything else: BSE 3, NSE 4, MCX
				// 2, NCDEX 9, COMEX 5, NYMEX 8, MCX-SX 34 and NSE-CUR 35. Several key builders and
				// the form receive it.
				l_sSegmentCode = 0;
				int l_sInstType;
				l_sInstType = 0;
				int l_sSeriesStatus;
				// Series status is set per instrument type inside each exchange block. For
				// example, NSE equity uses 1 and NSE F&O uses 2, while MCX-SX uses 1, 3 and 4 for
				// CDS, EQUITY and F&O.
				l_sSeriesStatus = 0;
				int l_sFTCode;
				// This holds the FT code of the resolved scrip. Where a branch checks it, zero
				// counts as no contract: the NCDEX paths and the index lookups return 0 on it, and
				// the other checks log and return -1.
				l_sFTCode = 0;
				int l_nCtrTpq;
				// The two lot figures and the minimum lot quantity are only carried to the form by
				// the MCX and NCDEX paths. The other branches leave them at their initial values.
				l_nCtrTpq = 0;
				long l_nCtyTpq;
				l_nCtyTpq = 0;
				int l_nCtyMinLotQty;
				// The minimum lot quantity defaults to 1, and the form receives that value
				// whenever a path calls ShowInfoFromQuickWatch without computing it first.
				l_nCtyMinLotQty = 1;
				String l_sFTCodeKey;
				// The CreateKey helpers fill the key through ref. It starts empty, so it stays
				// empty on any path that returns before a helper is called.
				l_sFTCodeKey = "";
				bool l_bIsCurrLive;
				// This flag is always true here and is passed to the contract-list lookups of
				// MCX-SX, MCX, NCDEX and NSE-CUR along with the symbol.
				l_bIsCurrLive = true;
				long l_nCtrExpDate;
				// This is loaded later with the scrip's price quote quantity and used as the
				// divisor when the minimum lot quantity is computed, so it must be non-zero at
				// that point.
				l_nCtrExpDate = 0;
				int l_nExpiryDate;
				// Expiry sent to the form by the two spot paths, which set it to 0 just before the
				// call. The derivative paths send their own local expiry instead.
				l_nExpiryDate = 0;
				int l_sSessionIndicator;
				// Session indicator for COMEX and NYMEX. It goes into their dated lookup and into
				// the portfolio record of their view lookup, and stays 0 for an unrecognised
				// session.
				l_sSessionIndicator = 0;

				// get an instance of the calling form;
				FrmHedgeRatioCalculator objHedgeRatioCalculator;
				// The caller passes the calculator form as an object; a wrong type throws here and
				// the catch returns -1.
				objHedgeRatioCalculator = (FrmHedgeRatioCalculator)f_objHedgeRatioCalculator;
				// check whether the request is from BSE
				if (l_sExchange == "BSE")
				{
					// BSE handles only EQUITY, with segment 3 and series 1. Any other instrument
					// type leaves this block without a key and the method returns 0.
					l_sSegmentCode = 3;
					if (l_sRbuttontext == "EQUITY")
					{
						l_sSeriesStatus = 1;
						if (l_nViewNo == 1)
						{
							TickerPlant_BSE.CTickerPlantBSEEQScripInfo objTickWatchScripinfo;
							// The scrip info is created here and then filled through ref by
							// GetBSEEQQuickWatch. Its detail record supplies the FT code that is
							// checked next and used in the key.
							objTickWatchScripinfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
							// get an instance of the quick watch scrip details
							if (m_objBSEDataInfo.GetBSEEQQuickWatchData(l_sScripSymbol, ref objTickWatchScripinfo) == -1)
							{
								// log the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "GetBSEEQQuickWatchData() Failed", 1);
								return -1;
							}
							// check the security FTCode existence
							if (objTickWatchScripinfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode == 0)
							{
								// log the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "Error FtCode do not Exists.", 1);
								return -1;
							}
							// Create the FT code key
							if (TickerPlant_BSE.CBSEEQScripInfo.CreateKey(l_sSegmentCode, l_sSeriesStatus, objTickWatchScripinfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_sFTCodeKey) == -1)
							{
								// log the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CBSEEQScripInfo.CreateKey() Failed", 1);
								return -1;
							}
						}
					}
				}
				else if (l_sExchange == "NSE")
				{
					// NSE sends the four cash instrument types down one equity path with series
					// status 1. F&O takes its own path with series status 2, and any other type
					// builds nothing.
					l_sSegmentCode = 4;
					// check for the equity segment
					if (l_sRbuttontext == "EQUITY" || l_sRbuttontext == "DEBENTURES" || l_sRbuttontext == "WARRANTS" || l_sRbuttontext == "PREFERENCE")
					{
						l_sSeriesStatus = 1;
						// check for single view
						if (l_nViewNo == 1)
						{
							// get an instance of the scrip information
							TickerPlant_NSE.CTickerPlantNSEEQScripInfo lo_objTempScripInfo;
							// The NSE equity lookup takes the group or series text and the symbol,
							// and fills this object passed without ref. A -1 result returns -1
							// without a log entry.
							lo_objTempScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
							if (m_objNSEDataInfo.GetNSEEQScripForQuickWatch(l_sserisegroup, l_sScripSymbol, lo_objTempScripInfo) == -1)
							{
								return -1;
							}
							// The market segment byte is the character 'N' converted to a byte. It
							// is passed into the equity key together with the scrip's series
							// bytes.
							byte l_chrMktSeg = Convert.ToByte('N');

							// check the security FTCode existence
							if (lo_objTempScripInfo.m_objScripDetail.m_nFTCode != 0)
							{
								// get the FTCode
								l_sFTCode = lo_objTempScripInfo.m_objScripDetail.m_nFTCode;
							}
							else
							{
								// log the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NSE EQ FT CODE IS NULL", 1);
								return -1;
							}
							// Create the FT code key
							if (TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, lo_objTempScripInfo.m_objScripDetail.m_btSeries, l_chrMktSeg, ref l_sFTCodeKey) == -1)
							{
								// log the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed", 1);
								return -1;
							}
						}
						// check for the index view
						else if (l_nViewNo == 2)
						{
							// get an instance of the nse index scrip information
							TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo objLorvaDexNSEEQIndexMasterInfo;
							objLorvaDexNSEEQIndexMasterInfo = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
							if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_sScripSymbol, ref objLorvaDexNSEEQIndexMasterInfo))
							{
								return -1;
							}
							// check the Scrip Exists
							if (objLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode == 0)
							{
								return 0;
							}
							// get the FT Code
							l_sFTCode = objLorvaDexNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
							// Create the touchline Key
							if (TickerPlant_NSE.CNSEEQMultipleIndicesBcast.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, ref l_sFTCodeKey) == -1)
							{
								// display the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", 1);
								return -1;
							}
						}
					}
					else if (l_sRbuttontext == "F&O")
					{
						// For NSE derivatives, the key below is built from the scrip's header
						// instrument type, instrument name, expiry, strike and option type. The
						// series status set here is not one of its arguments.
						l_sSeriesStatus = 2;
						// check for the expiry date
						if (m_ComboBoxExpiryDate.Visible == true)
						{
							// When the expiry combo is visible but shows N/A or the select
							// placeholder, only symbols listed in m_objIndexNamesHash may go on. A
							// null table or an unlisted symbol returns -1. A listed symbol
							// continues with no usable date, so the dated lookup below receives
							// expiry 0.
							if (m_ComboBoxExpiryDate.Text == "N/A" || m_ComboBoxExpiryDate.Text == " -SELECT- ")
							{
								if (m_objIndexNamesHash == null || (!m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim())))
								{
									return -1;
								}
							}
						}
						TickerPlant_NSE.CTickerPlantNSEFAOScripInfo objLorvaDexScripInfo;
						objLorvaDexScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						DateTime l_dtStartTime;
						// NSE expiries are counted in whole seconds from 1 January 1980. For
						// example, an expiry text of 31 January 1980 gives 30 × 86400 = 2,592,000.
						l_dtStartTime = new DateTime(1980, 1, 1);
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						CTickerPlantPortFolioInfo objPortFolioInfo;
						objPortFolioInfo = new CTickerPlantPortFolioInfo();
						// Any expiry text other than the three view words is treated as a date and
						// resolved by one quick-watch lookup. This leaves l_sViewNo at 0, so the
						// key gets no prefix. Null, empty and placeholder texts skip the date
						// conversion and look up with expiry 0.
						if ((l_sExpiryDateSTR != "NEAR") && (l_sExpiryDateSTR != "NEXT") && (l_sExpiryDateSTR != "FAR"))
						{
							// check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "" && l_sExpiryDateSTR != "N/A" && l_sExpiryDateSTR != " -SELECT- ")
							{
								DateTime objExpiryDate;
								// Convert.ToDateTime parses with the current culture, so the combo
								// text must be in the format that culture reads. A bad string
								// throws, and the catch returns -1.
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								// The cast drops fractional seconds, so any time of day in the
								// text counts only in whole seconds. The count fits in an int only
								// for dates less than about 68 years after the base date, because
								// int stops at 2,147,483,647.
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// get an instance of the quickwatch information
							if (m_objNSEDataInfo.GetNSEFAOScripforQuickWatch(l_sScripSymbol, l_sInstrumentNameSTR, l_sOptionTypeSTR, (String)l_sStrikePriceSTR, l_nExpiryDate1, objLorvaDexScripInfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							// check for nearmonth scrip
							if (l_sExpiryDateSTR == "NEAR")
							{
								l_sViewNo = 1;
							}
							// check for next month scrip
							else if (l_sExpiryDateSTR == "NEXT")
							{
								l_sViewNo = 2;
							}
							// check for far month scrip
							else if (l_sExpiryDateSTR == "FAR")
							{
								l_sViewNo = 3;
							}
							//create the expiry key
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
							// The portfolio record is the query for GetNSEFAOScrip: segment 4,
							// instrument type 2, symbol and instrument as ASCII bytes, and the
							// view number as contract type. Encoding.ASCII turns any non-ASCII
							// character in the combo text into '?'.
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
							objPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
							objPortFolioInfo.m_nContractType = l_sViewNo;
							objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
							// A failure of this lookup is only logged. The method goes on with
							// whatever the list holds, and the FT code check after the view picks
							// is the next gate.
							if (m_objNSEDataInfo.GetNSEFAOScrip(objPortFolioInfo, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", 1);
							}

							// Each node of the list is a SortedList keyed by an int that is later
							// taken as the expiry, and SortedList keeps int keys in ascending
							// order. After expired entries are removed, index 0 is therefore the
							// earliest live contract. Every node repeats the pick, so the last
							// node decides the result, and any node left empty ends the method
							// with 0.
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
									// GetFirstNode starts the walk and GetNextNode advances it, so
									// the nodes must be read in this order. The SortedList created
									// just above is replaced at once by the node, and a node of
									// another type throws InvalidCastException and ends in -1.
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objClinklist.GetNextNode();
									}
									// Keys to drop are collected during the scan and removed
									// afterwards. Removing from the SortedList inside the index
									// loop would shift the later entries down and skip some of
									// them.
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										// l_nTemp starts at 1 and CheckForExpiry may change it
										// through ref, given segment 4, the terminal timestamp
										// m_nTimeStamp and the key. An entry is kept only while
										// l_nTemp stays 1. A -1 from the check is only logged, and
										// the entry is then kept or dropped by whatever l_nTemp
										// holds.
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									// NEAR needs at least one live entry: with keys [A, B, C]
									// left, it takes A, the smallest, together with its scrip.
									// With none left it returns 0, the same code the method gives
									// on success.
									if (l_objsorttableips.Count > 0)
									{
										objLorvaDexScripInfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{
										return 0;
									}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								// NEXT repeats the NEAR pruning but takes index 1, the second
								// earliest live contract. For example, live keys [A, B, C] give B,
								// while a node with only [A] left returns 0.
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 1)
									{
										objLorvaDexScripInfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{ return 0; }
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								// FAR takes index 2 and so needs three live entries. Live keys [A,
								// B, C, D] give C, and two or fewer return 0.
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NSE.CTickerPlantNSEFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 2)
									{
										objLorvaDexScripInfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{return 0;}
								}
							}
						}
						// This check covers both the dated lookup and the view pick. A zero FT
						// code logs and returns -1 before any key is built.
						if (objLorvaDexScripInfo.m_objTickerPlantScripDetail.m_nFTCode == 0)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NSE FAO FT Code is 0 .", 1);
							return -1;
						}
						// create the touchline Key
						if (TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(l_sSegmentCode, objLorvaDexScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objLorvaDexScripInfo.m_objTickerPlantScripDetail.m_nFTCode, objLorvaDexScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName, objLorvaDexScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate, objLorvaDexScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice, objLorvaDexScripInfo.m_objTickerPlantScripDetail.m_btOptionType, ref l_sFTCodeKey) == -1)
						{
							//display the error
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNSEFAOTouchlineDetail.CreateKey() Failed", 1);
							return -1;
						}
						// A view request puts its number and "@@" in front of the key, so view 2
						// with key K gives "2@@K". A dated request keeps the bare key.
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
					}
				}
				else if (l_sExchange == "MCX-SX")
				{
					// MCX-SX covers CDS with series 1, EQUITY with series 3 and F&O with series 4,
					// all on segment 34.
					l_sSegmentCode = 34;
					if (l_sRbuttontext == "CDS")
					{
						l_sSeriesStatus = 1;
						TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo objMCXSEScripInfo;
						objMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						DateTime l_dtStartTime;
						// MCX-SX counts expiry seconds from 1 January 1970, not 1980. For example,
						// 11 January 1970 gives 10 × 86400 = 864,000.
						l_dtStartTime = new DateTime(1970, 1, 1);
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						// The view words are tested against the combo text directly, which is the
						// text read into l_sExpiryDateSTR at the start. Only null and empty skip
						// the date conversion on this path, so a placeholder such as N/A reaches
						// Convert.ToDateTime, which throws, and the method returns -1.
						if (m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
							{
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// The CDS lookup is given 1 as its first argument, as is the
							// contract-list lookup below. The F&O branch passes 4 to both of its
							// lookups. Either lookup fills the scrip info through ref.
							if (m_objMCXSEDataInfo.GetMCXSEScripInfo(1, l_sScripSymbol, l_nExpiryDate1, l_sInstrumentNameSTR, l_sOptionTypeSTR, l_sStrikePriceSTR, ref objMCXSEScripInfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							if (m_ComboBoxExpiryDate.Text == "NEAR")
							{
								l_sViewNo = 1;
							}
							else if (m_ComboBoxExpiryDate.Text == "NEXT")
							{
								l_sViewNo = 2;
							}
							else if (m_ComboBoxExpiryDate.Text == "FAR")
							{
								l_sViewNo = 3;
							}
							// Here a failure of the contract-list lookup is logged and returns -1,
							// so no view pick runs on a list that failed to load.
							if (m_objMCXSEDataInfo.GetContractTypeRecordsWithSymbol(1, l_sScripSymbol, l_bIsCurrLive, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "GetContractTypeRecordsWithSymbol() Failed.", 1);
								return -1;
							}

							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										// The MCX-SX CDS expiry check passes segment 34, the
										// timestamp, the key and each contract's
										// m_nDeliveryStartDate. It keeps or drops entries by the
										// same l_nTemp rule as the NSE loops.
										if (CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromforQuickWatch()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									// The pick follows the NSE rule: index 0 after pruning, with
									// the last node deciding, or a return of 0 when a node has no
									// live entry left.
									if (l_objsorttableips.Count > 0)
									{
										objMCXSEScripInfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{
										return 0;
									}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									// NEXT needs two live entries and takes the second: live keys
									// [A, B] give B.
									if (l_objsorttableips.Count > 1)
									{
										objMCXSEScripInfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{ return 0; }
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									// FAR needs three live entries and takes the third, otherwise
									// it returns 0.
									if (l_objsorttableips.Count > 2)
									{
										objMCXSEScripInfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{return 0;}
								}
							}
						}
						// After either path, the underlying identifier and expiry are taken from
						// the chosen scrip's detail. The expiry in the key is therefore
						// m_nOriginalExpiryDate, not the list key or the converted combo date.
						l_sInstType = objMCXSEScripInfo.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
						l_nExpiryDate1 = objMCXSEScripInfo.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
						byte[] l_chrOptionType;
						l_chrOptionType = new byte[3];
						// Only the first 3 option-type bytes go into the key. A source shorter
						// than 3 bytes throws, and the catch returns -1.
						Buffer.BlockCopy(objMCXSEScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, l_chrOptionType, 0, l_chrOptionType.Length);
						// The CDS key takes its segment and instrument type from the scrip's
						// message header rather than from the local segment and series codes. Its
						// other inputs are the FT code, underlying identifier, the three option
						// bytes, expiry and strike.
						l_sFTCode = objMCXSEScripInfo.m_objTickerPlantScripDetail.m_nFTCode;
						// create the touchline key
						if (TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(objMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_sFTCode, l_sInstType, l_chrOptionType, l_nExpiryDate1, objMCXSEScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice, ref l_sFTCodeKey) == -1)
						{
							// display the error
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed.", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
					}
					else if (l_sRbuttontext == "EQUITY")
					{
						// MCX-SX equity uses series status 3 and a lookup that takes the group or
						// series text with the symbol.
						l_sSeriesStatus = 3;
						if (l_nViewNo == 1)
						{
							TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo objTickWatchScripinfo;
							objTickWatchScripinfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
							// get an instance of the quick watch scrip details
							if (m_objMCXSEDataInfo.GetMCXSEEQScripForQuickWatch(l_sserisegroup, l_sScripSymbol, ref objTickWatchScripinfo) == -1)
							{
								return -1;
							}
							// Market segment for the MCX-SX equity key is passed as the short
							// value 2, where the NSE equity key takes a byte.
							short l_chrMktSeg = 2;
							// check for the FT CODE 
							if (objTickWatchScripinfo.m_objScripDetail.m_nFTCode != 0)
							{
								l_sFTCode = objTickWatchScripinfo.m_objScripDetail.m_nFTCode;
							}
							else
							{
								// log the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCXSE EQ FT CODE IS NULL", 1);
								return -1;
							}
							// create the touchline key
							if (TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, objTickWatchScripinfo.m_objScripDetail.m_btInstrumentSeries, l_chrMktSeg, ref l_sFTCodeKey) == -1)
							{
								// display error message
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSEEQTouchlineDetail.CreateKey() Failed", 1);
								return -1;
							}
						}
						// check for the index view
						else if (l_nViewNo == 2)
						{
							// get an instance of the scrip information
							TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo objLorvaDexMCXSEEQIndexMasterInfo;
							objLorvaDexMCXSEEQIndexMasterInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo();
							if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_sScripSymbol, ref objLorvaDexMCXSEEQIndexMasterInfo))
							{
								return -1;
							}
							if (objLorvaDexMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode == 0)
							{
								return 0;
							}
							l_sFTCode = objLorvaDexMCXSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
							// create the index key
							if (-1 == TickerPlant_MCX_SE.CMCXSE_EQIndexMasterInfo.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, ref l_sFTCodeKey))
							{
								// display the error
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSE_EQIndexMasterInfo.CreateKey() Failed", 1);
								return -1;
							}
						}
					}
					else if (l_sRbuttontext == "F&O")
					{
						// MCX-SX derivatives use series 4 and a separate scrip type whose detail
						// fields differ from the CDS type, for example m_objScripDetail instead of
						// m_objTickerPlantScripDetail.
						l_sSeriesStatus = 4;
						TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo objMCXSEScripInfo;
						objMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						DateTime l_dtStartTime;
						l_dtStartTime = new DateTime(1970, 1, 1);
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						// As in the CDS path, only null and empty expiry texts skip the date
						// conversion, and other non-date text throws and returns -1.
						if (m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
							{
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// The derivative lookup gets 4 as its first argument, along with the
							// symbol, expiry seconds, instrument, option type and strike strings.
							if (m_objMCXSEDataInfo.GetMCXSEDERScripInfo(4, l_sScripSymbol, l_nExpiryDate1, l_sInstrumentNameSTR, l_sOptionTypeSTR, l_sStrikePriceSTR, ref objMCXSEScripInfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							if (m_ComboBoxExpiryDate.Text == "NEAR")
							{
								l_sViewNo = 1;
							}
							else if (m_ComboBoxExpiryDate.Text == "NEXT")
							{
								l_sViewNo = 2;
							}
							else if (m_ComboBoxExpiryDate.Text == "FAR")
							{
								l_sViewNo = 3;
							}
							// get the scrip information
							if (m_objMCXSEDataInfo.GetContractTypeRecordsForSymbol(4, l_sScripSymbol, l_bIsCurrLive, l_sInstrumentNameSTR, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "GetContractTypeRecordsForSymbol() Failed.", 1);
								return -1;
							}
							int l_nLinkNodes;
							l_nLinkNodes = objClinklist.GetNoOfNodes();
							// This list is replaced by each node in turn, so only the last node's
							// contracts survive the loop to be picked from. If the CLINKLIST holds
							// no nodes, this empty list survives instead and every view returns 0.
							SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo> l_objsorttableidr = new SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo>();
							for (int l_nloop1 = 0; l_nloop1 < l_nLinkNodes; l_nloop1++)
							{
								if (l_nloop1 == 0)
								{
									l_objsorttableidr = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo>)objClinklist.GetFirstNode();
								}
								else
								{
									l_objsorttableidr = (SortedList<int, TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo>)objClinklist.GetNextNode();

								}
								ArrayList l_arrExpKeys = new ArrayList();
								for (int i = 0; i < l_objsorttableidr.Count; i++)
								{
									short l_nTemp = 1;
									// This expiry check passes only segment 34, the timestamp and
									// the key, without the delivery date that the CDS path adds.
									if (CCommonFunctions.CheckForExpiry(34, m_nTimeStamp, l_objsorttableidr.Keys[i], ref l_nTemp) == -1)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromforQuickWatch()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
									}
									if (l_nTemp != 1)
									{
										l_arrExpKeys.Add(l_objsorttableidr.Keys[i]);
									}
								}
								foreach (int l_nExpKey in l_arrExpKeys)
								{
									l_objsorttableidr.Remove(l_nExpKey);
								}
							}
							// The pick runs once on the pruned list: index 0, 1 or 2 for NEAR,
							// NEXT or FAR, needing 1, 2 or 3 live entries. With live keys [A, B],
							// NEAR gives A, NEXT gives B and FAR returns 0.
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								if (l_objsorttableidr.Count > 0)
								{
									objMCXSEScripInfo = l_objsorttableidr.Values[0];
									l_nExpiryDate1 = l_objsorttableidr.Keys[0];
								}
								else
								{
									return 0;
								}
							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								if (l_objsorttableidr.Count > 1)
								{
									objMCXSEScripInfo = l_objsorttableidr.Values[1];
									l_nExpiryDate1 = l_objsorttableidr.Keys[1];
								}
								else
								{ return 0; }
							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								if (l_objsorttableidr.Count > 2)
								{
									objMCXSEScripInfo = l_objsorttableidr.Values[2];
									l_nExpiryDate1 = l_objsorttableidr.Keys[2];
								}
								else
								{ return 0; }
							}
						}
						// As in the CDS path, the key takes the underlying identifier, the scrip's
						// m_nExpiryDate and three option-type bytes from the chosen contract,
						// whichever path chose it.
						l_sInstType = objMCXSEScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
						l_nExpiryDate1 = objMCXSEScripInfo.m_objScripDetail.m_nExpiryDate;
						byte[] l_chrOptionType;
						l_chrOptionType = new byte[3];
						Buffer.BlockCopy(objMCXSEScripInfo.m_objScripDetail.m_btOptionType, 0, l_chrOptionType, 0, l_chrOptionType.Length);
						l_sFTCode = objMCXSEScripInfo.m_objScripDetail.m_nFTCode;
						// create the touchline key
						if (TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(objMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_sFTCode, l_sInstType, l_chrOptionType, l_nExpiryDate1, objMCXSEScripInfo.m_objScripDetail.m_nStrikePrice, ref l_sFTCodeKey) == -1)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
					}
				}
				else if (l_sExchange == "MCX")
				{
					// MCX handles F&O with series 1 and SPOT with series 2 on segment 2, and both
					// end by calling the calculator form. Other instrument types build nothing.
					l_sSegmentCode = 2;
					if (l_sRbuttontext == "F&O")
					{
						l_sSeriesStatus = 1;
						// check for the expiry date
						if (m_ComboBoxExpiryDate.Visible == true)
						{
							// Same guard as NSE: a visible expiry combo showing N/A or the select
							// placeholder is accepted only for symbols in m_objIndexNamesHash.
							if (m_ComboBoxExpiryDate.Text == "N/A" || m_ComboBoxExpiryDate.Text == " -SELECT- ")
							{
								if (m_objIndexNamesHash == null || (!m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim())))
								{
									return -1;
								}
							}
						}
						TickerPlant_MCX.CTickerPlantMCXScripInfo objMCXScripInfo;
						objMCXScripInfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						DateTime l_dtStartTime;
						// MCX counts expiry seconds from 1 January 1970.
						l_dtStartTime = new DateTime(1970, 1, 1);
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						CTickerPlantPortFolioInfo objPortFolioInfo;
						objPortFolioInfo = new CTickerPlantPortFolioInfo();
						if (m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "" && l_sExpiryDateSTR != "N/A" && l_sExpiryDateSTR != " -SELECT- ")
							{
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// On a dated request, the option instruments OPTFUT and OPTCOM return
							// -1 before any lookup. GetMCXFAOQuickWatch receives only the symbol
							// and expiry, with no strike or option type.
							if (l_sInstrumentNameSTR == "OPTFUT" || l_sInstrumentNameSTR == "OPTCOM")
							{
								return -1;
							}
							if (m_objMCXDataInfo.GetMCXFAOQuickWatch(l_sScripSymbol, l_nExpiryDate1, ref objMCXScripInfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							// For a view word, the expiry text is replaced by a fixed combo item:
							// NEAR reads Items[4], NEXT Items[5] and FAR Items[6]. The combo must
							// hold at least seven items in that layout, or the index throws and
							// the method returns -1. The form later receives this date string,
							// while the seconds computed from it are replaced by the list key
							// whenever the list has nodes.
							if (m_ComboBoxExpiryDate.Text == "NEAR")
							{
								l_sExpiryDateSTR = m_ComboBoxExpiryDate.Items[4].ToString();
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
								l_sViewNo = 1;
							}
							else if (m_ComboBoxExpiryDate.Text == "NEXT")
							{
								l_sExpiryDateSTR = m_ComboBoxExpiryDate.Items[5].ToString();
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
								l_sViewNo = 2;
							}
							else if (m_ComboBoxExpiryDate.Text == "FAR")
							{
								l_sExpiryDateSTR = m_ComboBoxExpiryDate.Items[6].ToString();
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
								l_sViewNo = 3;
							}
							//create the expiry key
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
							objPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
							objPortFolioInfo.m_nContractType = l_sViewNo;
							objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
							// The contract list is fetched with the trimmed symbol, the live flag
							// and the raw instrument text. A failure is logged and returns -1.
							if (m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(l_sScripSymbol, l_bIsCurrLive, m_ComboBoxInstrument.Text, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessTimeNSalesFromforQuickWatch() Failed.", 1);
								return -1;
							}
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										// MCX expiry checks pass segment 2, the timestamp and the
										// key, with the same keep-only-while-1 rule.
										if (CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 0)
									{
										objMCXScripInfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{ return 0; }
								}
							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 1)
									{
										objMCXScripInfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{ return 0; }
								}
							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_MCX.CTickerPlantMCXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(2, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 2)
									{
										objMCXScripInfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{ return 0; }
								}
							}
						}

						// This check covers both the dated lookup and the view pick, and runs
						// before the key is built.
						if (objMCXScripInfo.m_objScripDetail.m_nFTCode == 0)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX FAO FT Code is 0 .", 1);
							return -1;
						}
						// create the touchline key
						if (TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(l_sSegmentCode, objMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXScripInfo.m_objScripDetail.m_nFTCode, objMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying, objMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate, objMCXScripInfo.m_objScripDetail.m_nStrikePrice, objMCXScripInfo.m_objScripDetail.m_btOptionType, ref l_sFTCodeKey) == -1)
						{
							// display the error
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNSEFAOTouchlineDetail.CreateKey() Failed", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
						// Lot figures are read from the chosen scrip. The minimum lot goes to the
						// form as is, and the trading unit factor and price quote quantity feed
						// the minimum lot quantity computed next.
						l_sFTCode = objMCXScripInfo.m_objScripDetail.m_nFTCode;
						l_nCtrTpq = objMCXScripInfo.m_objScripDetail.m_nMinimumLot;
						l_sInstType = objMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
						l_nCtyTpq = objMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor;
						l_nCtrExpDate = objMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
						// Minimum lot is trading unit factor divided by price quote quantity, in
						// integer division. For example, 1000 / 100 = 10 and 150 / 100 = 1. A zero
						// divisor throws, and the catch returns -1.
						l_nCtyMinLotQty = Convert.ToInt32(l_nCtyTpq / l_nCtrExpDate);
						// The form receives segment 2, series 1, the FT code, both lot figures,
						// the underlying identifier, view number 1, the exchange, symbol and
						// instrument texts, the expiry seconds, the expiry date string, the
						// contract-type view and the final key. On a view request the expiry is
						// the list key and the date string is the combo item read earlier.
						objHedgeRatioCalculator.ShowInfoFromQuickWatch(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_nCtrTpq, l_nCtyMinLotQty, l_sInstType, l_nViewNo, l_sExchange, l_sScripSymbol, l_sInstrumentNameSTR, l_nExpiryDate1, l_sExpiryDateSTR, l_sViewNo, l_sFTCodeKey);
					}
					else if (l_sRbuttontext == "SPOT")
					{
						// MCX spot uses series status 2 and has no expiry or strike.
						l_sSeriesStatus = 2;
						if (l_nViewNo == 1)
						{
							// get an instance of the mcx scrip information
							TickerPlant_MCX.CTickerPlantMCXScripInfo objTickerScripinfo;
							objTickerScripinfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
							// The spot lookup fills the scrip through ref. A -1 result returns -1
							// without a log entry.
							if (m_objMCXDataInfo.GetMCXSpotQuickWatch(l_sScripSymbol, ref objTickerScripinfo) == -1)
							{
								return -1;
							}
							else
							{
								if (objTickerScripinfo.m_objScripDetail.m_nFTCode != 0)
								{
									l_sFTCode = objTickerScripinfo.m_objScripDetail.m_nFTCode;
									l_sInstType = objTickerScripinfo.m_objScripDetail.m_nInstrumentIdentifier;
								}
								else
								{
									// Log ERROR Info
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX SPOT FT CODE IS NULL", 1);
									return -1;
								}

								// The spot key is built from segment, series, FT code and the
								// instrument identifier only.
								if (TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, objTickerScripinfo.m_objScripDetail.m_nInstrumentIdentifier, ref l_sFTCodeKey) == -1)
								{
									// Display the Error Message
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CMCXSpotTouchlineDetail.CreateKey() Failed", 1);
									return -1;
								}
								else
								{
									//	Get the Necessary Parameters
									l_sFTCode = objTickerScripinfo.m_objScripDetail.m_nFTCode;
									l_sInstType = objTickerScripinfo.m_objScripDetail.m_nInstrumentIdentifier;
									l_nCtrTpq = objTickerScripinfo.m_objScripDetail.m_nMinimumLot;
									l_nCtyTpq = objTickerScripinfo.m_objScripDetail.m_nTradingUnitFactor;
									l_nCtrExpDate = objTickerScripinfo.m_objScripDetail.m_nPriceQuoteQuantity;
									// Same integer division as the F&O path: trading unit factor
									// over price quote quantity, so a zero price quote quantity
									// throws and returns -1.
									l_nCtyMinLotQty = Convert.ToInt32(l_nCtyTpq / l_nCtrExpDate);
									// Spot sends expiry 0 and an l_sViewNo of 0 to the form,
									// because no view word is handled on this path.
									l_nExpiryDate = 0;
									// Call the Show Info from QuickWatch
									objHedgeRatioCalculator.ShowInfoFromQuickWatch(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_nCtrTpq, l_nCtyMinLotQty, l_sInstType, l_nViewNo, l_sExchange, l_sScripSymbol, l_sInstrumentNameSTR, l_nExpiryDate, l_sExpiryDateSTR, l_sViewNo, l_sFTCodeKey);
								}

							}
						}

					}
				}
				else if (l_sExchange == "NCDEX")
				{
					// NCDEX uses segment 9 and one scrip-info object shared by F&O with series 1
					// and SPOT with series 2.
					l_sSegmentCode = 9;
					TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo objTickerScripinfo;
					objTickerScripinfo = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();
					if (l_sRbuttontext == "F&O")
					{
						l_sSeriesStatus = 1;
						// An empty symbol combo returns -1 before any lookup. The test reads the
						// untrimmed text, so text made only of spaces passes it.
						if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == "")
						{
							return -1;
						}
						if (l_nViewNo == 1)
						{
							int l_nExpiryDate1;
							l_nExpiryDate1 = 0;
							DateTime l_dtStartTime;
							// NCDEX counts expiry seconds from 1 January 1980. Only null or empty
							// expiry text skips the conversion on the dated path.
							l_dtStartTime = new DateTime(1980, 1, 1);
							CLINKLIST objClinklist;
							objClinklist = new CLINKLIST();
							if (m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
							{
								//check the expiry date
								if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
								{
									DateTime objExpiryDate;
									objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
									TimeSpan objTimespan;
									objTimespan = objExpiryDate.Subtract(l_dtStartTime);
									l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
								}
							}
							else
							{
								if (m_ComboBoxExpiryDate.Text == "NEAR")
								{
									// As in MCX, a view word reads the date from Items[4],
									// Items[5] or Items[6]. The combo needs at least seven items,
									// or the method returns -1.
									l_sExpiryDateSTR = m_ComboBoxExpiryDate.Items[4].ToString();
									DateTime objExpiryDate;
									objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
									TimeSpan objTimespan;
									objTimespan = objExpiryDate.Subtract(l_dtStartTime);
									l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
									l_sViewNo = 1;
								}
								else if (m_ComboBoxExpiryDate.Text == "NEXT")
								{
									l_sExpiryDateSTR = m_ComboBoxExpiryDate.Items[5].ToString();
									DateTime objExpiryDate;
									objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
									TimeSpan objTimespan;
									objTimespan = objExpiryDate.Subtract(l_dtStartTime);
									l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
									l_sViewNo = 2;
								}
								else if (m_ComboBoxExpiryDate.Text == "FAR")
								{
									l_sExpiryDateSTR = m_ComboBoxExpiryDate.Items[6].ToString();
									DateTime objExpiryDate;
									objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
									TimeSpan objTimespan;
									objTimespan = objExpiryDate.Subtract(l_dtStartTime);
									l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
									l_sViewNo = 3;
								}
								// A failure of the contract-list lookup is logged and returns -1.
								if (m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(l_sScripSymbol, l_bIsCurrLive, ref objClinklist) == -1)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NCDEX  FAO GetContractTypeRecordsWithSymbol() Failed .", 1);
									return -1;
								}
								if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
								{
									int nSize;
									nSize = objClinklist.GetNoOfNodes();
									for (int nloop = 0; nloop < nSize; nloop++)
									{
										SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
										if (nloop == 0)
										{
											l_objsorttableips = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objClinklist.GetFirstNode();
										}
										else
										{
											l_objsorttableips = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objClinklist.GetNextNode();
										}
										ArrayList l_arrExpKeys = new ArrayList();
										for (int i = 0; i < l_objsorttableips.Count; i++)
										{
											short l_nTemp = 1;
											// NCDEX expiry checks pass segment 9, the timestamp,
											// the key and each contract's m_nNoDeliveryStartDate.
											if (CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_nTemp) == -1)
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.", 1);
											}
											if (l_nTemp != 1)
											{
												l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
											}
										}
										foreach (int l_nExpKey in l_arrExpKeys)
										{
											l_objsorttableips.Remove(l_nExpKey);
										}
										if (l_objsorttableips.Count > 0)
										{
											objTickerScripinfo = l_objsorttableips.Values[0];
											l_nExpiryDate1 = l_objsorttableips.Keys[0];
										}
										else
										{ return 0; }
									}
								}
								else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
								{
									int nSize;
									nSize = objClinklist.GetNoOfNodes();
									for (int nloop = 0; nloop < nSize; nloop++)
									{
										SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
										if (nloop == 0)
										{
											l_objsorttableips = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objClinklist.GetFirstNode();
										}
										else
										{
											l_objsorttableips = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objClinklist.GetNextNode();
										}
										ArrayList l_arrExpKeys = new ArrayList();
										for (int i = 0; i < l_objsorttableips.Count; i++)
										{
											short l_nTemp = 1;
											if (CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_nTemp) == -1)
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
											}
											if (l_nTemp != 1)
											{
												l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
											}
										}
										foreach (int l_nExpKey in l_arrExpKeys)
										{
											l_objsorttableips.Remove(l_nExpKey);
										}
										if (l_objsorttableips.Count > 1)
										{
											objTickerScripinfo = l_objsorttableips.Values[1];
											l_nExpiryDate1 = l_objsorttableips.Keys[1];
										}
										else
										{ return 0; }
									}
								}
								else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
								{
									int nSize;
									nSize = objClinklist.GetNoOfNodes();
									for (int nloop = 0; nloop < nSize; nloop++)
									{
										SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>();
										if (nloop == 0)
										{
											l_objsorttableips = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objClinklist.GetFirstNode();
										}
										else
										{
											l_objsorttableips = (SortedList<int, TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo>)objClinklist.GetNextNode();
										}
										ArrayList l_arrExpKeys = new ArrayList();
										for (int i = 0; i < l_objsorttableips.Count; i++)
										{
											short l_nTemp = 1;
											if (CCommonFunctions.CheckForExpiry(9, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_nTemp) == -1)
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
											}
											if (l_nTemp != 1)
											{
												l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
											}
										}
										foreach (int l_nExpKey in l_arrExpKeys)
										{
											l_objsorttableips.Remove(l_nExpKey);
										}
										if (l_objsorttableips.Count > 2)
										{
											objTickerScripinfo = l_objsorttableips.Values[2];
											l_nExpiryDate1 = l_objsorttableips.Keys[2];
										}
										else
										{ return 0; }
									}
								}
							}

							//create the expiry key
							byte[] l_chrInstType;
							// These buffers are replaced by references to the scrip's own arrays
							// before CreateKey is reached, because a zero FT code returns 0 first.
							// The sizes given here never reach the key.
							l_chrInstType = new byte[7];
							byte[] l_chrOption;
							l_chrOption = new byte[3];
							byte[] l_chrSymbol;
							l_chrSymbol = new byte[11];
							byte l_chrDeliveryType;
							l_chrDeliveryType = 0;
							// After the expiry is settled, NCDEX always re-reads the scrip. OPTFUT
							// goes through the option lookup with strike and option type, and any
							// other instrument goes through the futures lookup with symbol and
							// expiry only. This replaces any scrip picked from the list, so on a
							// view path the list supplies only the expiry key.
							if (l_sInstrumentNameSTR == "OPTFUT")
							{
								if (m_objNCDEXDataInfo.GetNCDEXOptionQuickWatch(l_sScripSymbol, l_nExpiryDate1, (String)l_sStrikePriceSTR, l_sOptionTypeSTR, ref objTickerScripinfo) == -1)
								{
									return -1;
								}
							}
							else
							{
								if (m_objNCDEXDataInfo.GetNCDEXFAOQuickWatch(l_sScripSymbol, l_nExpiryDate1, ref objTickerScripinfo) == -1)
								{
									return -1;
								}
							}
							if (objTickerScripinfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
							{
								l_sFTCode = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nFTCode;
								l_chrInstType = objTickerScripinfo.m_objTickerPlantSCripDetail.m_btInstrumentName;
								l_chrOption = objTickerScripinfo.m_objTickerPlantSCripDetail.m_btOptionType;
								l_chrSymbol = objTickerScripinfo.m_objTickerPlantSCripDetail.m_btSymbol;
								l_nCtrTpq = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nBoardLotQuantity;
								l_nCtrTpq = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nDeliveryLotQty;

								l_chrDeliveryType = Convert.ToByte('N');
							}
							else
							{
								// A zero FT code here returns 0 with no log entry, unlike the -1
								// of most other branches.
								return 0;
							}
							if (TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_chrInstType, l_nExpiryDate1, objTickerScripinfo.m_objTickerPlantSCripDetail.m_nStrikePrice, l_chrOption, l_chrDeliveryType, l_chrSymbol, ref l_sFTCodeKey) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCDEXFAOTouchlineDetail.CreateKey() Failed", 1);
								return -1;
							}
							if (l_sViewNo > 0)
							{
								l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
							}
							// Taken after the key is built, the form receives
							// m_nMinimumLotQuantity as the lot figure and m_nPriceNum as the
							// minimum lot quantity. l_sInstType is still 0 on this path.
							l_nCtrTpq = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity;
							l_nCtyMinLotQty = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nPriceNum;
							objHedgeRatioCalculator.ShowInfoFromQuickWatch(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_nCtrTpq, l_nCtyMinLotQty, l_sInstType, l_nViewNo, l_sExchange, l_sScripSymbol, l_sInstrumentNameSTR, l_nExpiryDate1, l_sExpiryDateSTR, l_sViewNo, l_sFTCodeKey);
						}
					}
					else if (l_sRbuttontext == "SPOT")
					{
						// NCDEX spot uses series 2 and rejects an empty symbol combo with -1.
						l_sSeriesStatus = 2;
						if (m_ComboBoxSymbol.Text == "")
						{
							return -1;
						}
						if (l_nViewNo == 1)
						{
							// get the ncdex spot quickwatch info
							if (m_objNCDEXDataInfo.GetNCDEXSpotQuickWatch(l_sScripSymbol, ref objTickerScripinfo) == -1)
							{
								return -1;
							}
							// The FT code is reset to 0 before the check, and a scrip without one
							// returns 0.
							l_sFTCode = 0;
							byte[] l_chrSymbol;
							l_chrSymbol = new byte[11];
							if (objTickerScripinfo.m_objTickerPlantSCripDetail.m_nFTCode != 0)
							{
								l_sFTCode = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nFTCode;
								l_chrSymbol = objTickerScripinfo.m_objTickerPlantSCripDetail.m_btSymbol;
								l_nCtrTpq = objTickerScripinfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity;
								// Both operands still hold their initial 0 in this branch, so the
								// division is skipped and the minimum lot keeps its default of 1.
								if (l_nCtrExpDate != 0)
									l_nCtyMinLotQty = Convert.ToInt32(l_nCtyTpq / l_nCtrExpDate);
							}
							else
							{
								return 0;
							}

							// create the ftcode key
							if (TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_chrSymbol, ref l_sFTCodeKey) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessChartFormforQuickWatch()", "CNCDEXSpotTouchlineDetail.CreateKey() Failed", 1);
								return -1;
							}
							// Spot sends expiry 0 to the form, and the key is built from segment,
							// series, FT code and symbol bytes.
							l_nExpiryDate = 0;
							objHedgeRatioCalculator.ShowInfoFromQuickWatch(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_nCtrTpq, l_nCtyMinLotQty, l_sInstType, l_nViewNo, l_sExchange, l_sScripSymbol, l_sInstrumentNameSTR, l_nExpiryDate, l_sExpiryDateSTR, l_sViewNo, l_sFTCodeKey);
						}
					}

				}
				else if (l_sExchange == "COMEX")
				{
					// COMEX uses segment 5 and handles only F&O with series 1. Any other
					// instrument type builds nothing and returns 0.
					l_sSegmentCode = 5;
					TickerPlant_COMEX.CTickerPlantCOMEXScripInfo objTickerScripinfo;
					objTickerScripinfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
					if (l_sRbuttontext == "F&O")
					{
						l_sSeriesStatus = 1;
						// An empty symbol combo returns -1 before any lookup.
						if (m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == "")
						{
							return -1;
						}
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						byte[] l_chrExchangeSymbol;
						l_chrExchangeSymbol = new byte[21];
						DateTime l_dtStartTime;
						// COMEX counts expiry seconds from 1 January 1980.
						l_dtStartTime = new DateTime(1980, 1, 1);
						CTickerPlantPortFolioInfo objPortFolioInfo;
						objPortFolioInfo = new CTickerPlantPortFolioInfo();
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						if (l_sExpiryDateSTR != "NEAR" && l_sExpiryDateSTR != "NEXT" && l_sExpiryDateSTR != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
							{
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// "ETH" maps to session indicator 2 and "RTH" to 1. With no default
							// case, any other session text leaves 0 for the lookup.
							switch (l_sSession)
							{
								case "ETH":
									l_sSessionIndicator = 2;
									break;
								case "RTH":
									l_sSessionIndicator = 1;
									break;
							}
							if (m_objCOMEXDataInfo.GetCOMEXFAOQuickWatch(l_sInstrumentNameSTR, l_sScripSymbol, l_sOptionTypeSTR, l_sStrikePriceSTR, l_nExpiryDate1, l_sSessionIndicator, ref objTickerScripinfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							if (l_sExpiryDateSTR == "NEAR")
							{
								l_sViewNo = 1;
							}
							else if (l_sExpiryDateSTR == "NEXT")
							{
								l_sViewNo = 2;
							}
							else if (l_sExpiryDateSTR == "FAR")
							{
								l_sViewNo = 3;
							}
							switch (l_sSession)
							{
								case "ETH":
									l_sSessionIndicator = 2;
									break;
								case "RTH":
									l_sSessionIndicator = 1;
									break;
							}
							//create the expiry key
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
							// The COMEX query record carries segment 5, instrument type 1, symbol,
							// contract type, session indicator and instrument. Its failure is
							// logged and returns -1.
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
							objPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
							objPortFolioInfo.m_nContractType = l_sViewNo;
							objPortFolioInfo.m_nSessionIndicator = l_sSessionIndicator;
							objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
							if (m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(objPortFolioInfo, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "COMEX FAO GetCOMEXFAOScripInfo() Failed .", 1);
								return -1;
							}
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										// COMEX expiry checks pass segment 5, the timestamp, the
										// key and each contract's m_nFirstDeliveryDate.
										if (CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 0)
									{
										objTickerScripinfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{return 0;}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 1)
									{
										objTickerScripinfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{return 0;}
								}
							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_COMEX.CTickerPlantCOMEXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(5, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 2)
									{
										objTickerScripinfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{return 0;}
								}
							}
						}
						// The key needs a non-zero FT code and the scrip's exchange symbol bytes.
						// These replace the 21-byte buffer made earlier.
						if (objTickerScripinfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode != 0)
						{
							l_sFTCode = objTickerScripinfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
							l_chrExchangeSymbol = objTickerScripinfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol;
						}
						else
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "Error FtCode do not Exists.", 1);
							return -1;
						}
						// COMEX keys are built from segment, series, FT code and exchange symbol
						// only. Expiry and strike are not arguments here.
						if (TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_chrExchangeSymbol, ref l_sFTCodeKey) == -1)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCOMEXFAOTouchlineDetail.CreateKey() Failed", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}

					}
				}
				else if (l_sExchange == "NYMEX")
				{
					// NYMEX uses segment 8 and handles only F&O with series 1.
					l_sSegmentCode = 8;
					TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo objTickerScripinfo;
					objTickerScripinfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
					if (l_sRbuttontext == "F&O")
					{
						// NYMEX rejects the select placeholder, N/A and empty expiry text with -1
						// before setting anything else. Any text that passes is then treated as
						// either a view word or a date.
						if (l_sExpiryDateSTR == " -SELECT- " || l_sExpiryDateSTR == "N/A" || l_sExpiryDateSTR == "")
						{
							return -1;
						}
						l_sSeriesStatus = 1;
						if (m_ComboBoxSymbol.Text == "" || m_ComboBoxExpiryDate.Text == "")
						{
							return -1;
						}
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						byte[] l_chrExchangeSymbol;
						l_chrExchangeSymbol = new byte[21];
						CTickerPlantPortFolioInfo objPortFolioInfo;
						objPortFolioInfo = new CTickerPlantPortFolioInfo();
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						if (l_sExpiryDateSTR != "NEAR" && l_sExpiryDateSTR != "NEXT" && l_sExpiryDateSTR != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
							{
								DateTime l_dtStartTime;
								// NYMEX counts expiry seconds from 1 January 1980.
								l_dtStartTime = new DateTime(1980, 1, 1);
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// check the session
							if (l_sSession == "ETH")
							{
								l_sSessionIndicator = 2;
							}
							else if (l_sSession == "RTH")
							{
								l_sSessionIndicator = 1;
							}
							// get an instance of the FAO scrip information
							if (m_objNYMEXDataInfo.GetNYMEXFAOQuickWatch(l_sInstrumentNameSTR, l_sScripSymbol, l_sOptionTypeSTR, l_sStrikePriceSTR, l_nExpiryDate1, l_sSessionIndicator, ref objTickerScripinfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							if (l_sExpiryDateSTR == "NEAR")
							{
								l_sViewNo = 1;
							}
							else if (l_sExpiryDateSTR == "NEXT")
							{
								l_sViewNo = 2;
							}
							else if (l_sExpiryDateSTR == "FAR")
							{
								l_sViewNo = 3;
							}
							if (l_sSession == "ETH")
							{
								l_sSessionIndicator = 2;
							}
							else if (l_sSession == "RTH")
							{
								l_sSessionIndicator = 1;
							}
							// The NYMEX query record uses segment 8 and instrument type 1 and
							// carries the session indicator, as COMEX does.
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
							objPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
							objPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
							objPortFolioInfo.m_nContractType = l_sViewNo;
							objPortFolioInfo.m_nSessionIndicator = l_sSessionIndicator;
							objPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
							if (m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(objPortFolioInfo, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "GetNYMEXFAOScripInfo() Failed .", 1);
								return -1;
							}
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										// NYMEX expiry checks pass segment 8 and each contract's
										// m_nFirstDeliveryDate.
										if (CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 0)
									{
										objTickerScripinfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{return 0;}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 1)
									{
										objTickerScripinfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{return 0;}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(8, m_nTimeStamp, l_objsorttableips.Keys[i], l_objsorttableips.Values[i].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate, ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CCommonFunctions.CheckForExpiry() for NSE Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 2)
									{
										objTickerScripinfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{return 0;}
								}
							}
						}
						// As in COMEX, the key takes the FT code and exchange symbol, and a zero
						// FT code logs and returns -1.
						if (objTickerScripinfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode != 0)
						{
							l_sFTCode = objTickerScripinfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
							l_chrExchangeSymbol = objTickerScripinfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol;
						}
						else
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "Error FTCode do not Exists.", 1);
							return -1;
						}
						if (TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_chrExchangeSymbol, ref l_sFTCodeKey) == -1)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()", "CNYMEXFAOTouchlineDetail.CreateKey() Failed", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
					}
				}
				else if (l_sExchange == "NSE-CUR")
				{
					// NSE-CUR uses segment 35. F&O (series 1) and IRD (series 2) both use the NCX
					// scrip type and the same contract-list lookup.
					l_sSegmentCode = 35;
					if (l_sRbuttontext == "F&O")
					{
						l_sSeriesStatus = 1;
						TickerPlant_NCX.CTickerPlantNCXFAOScripInfo objTickerScripinfo;
						objTickerScripinfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						DateTime l_dtStartTime;
						// NSE-CUR counts expiry seconds from 1 January 1980.
						l_dtStartTime = new DateTime(1980, 1, 1);
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						if (m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
							{
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// The dated F&O lookup takes symbol, expiry seconds, instrument,
							// option type and strike strings, and fills the scrip through ref.
							if (m_objNCXDataInfo.GetNCXFAOScrip(l_sScripSymbol, l_nExpiryDate1, l_sInstrumentNameSTR, l_sOptionTypeSTR, l_sStrikePriceSTR, ref objTickerScripinfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							if (m_ComboBoxExpiryDate.Text == "NEAR")
							{
								l_sViewNo = 1;
							}
							else if (m_ComboBoxExpiryDate.Text == "NEXT")
							{
								l_sViewNo = 2;
							}
							else if (m_ComboBoxExpiryDate.Text == "FAR")
							{
								l_sViewNo = 3;
							}
							// A failure of the contract-list lookup is logged and returns -1.
							if (m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(l_sScripSymbol, l_bIsCurrLive, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NCX FAO GetContractTypeRecordsWithSymbol() Failed .", 1);
								return -1;
							}
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										// NCX expiry checks pass segment 35, the timestamp and the
										// key only.
										if (CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 0)
									{
										objTickerScripinfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{ return 0; }
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 1)
									{
										objTickerScripinfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{return 0;}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 2)
									{
										objTickerScripinfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{return 0;}
								}
							}
						}
						// This check covers both the dated lookup and the view pick, and runs
						// before the key is built.
						if (objTickerScripinfo.m_objTickerPlantScripDetail.m_nFTCode == 0)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX FAO FT Code is 0 .", 1);
							return -1;
						}

						// create the touchline Key
						byte[] l_chrInstType;
						// These arrays are replaced just below by the scrip's own instrument-name
						// and option-type arrays, so the key uses whatever lengths those have.
						l_chrInstType = new byte[7];
						byte[] l_chrOption;
						l_chrOption = new byte[3];
						l_chrInstType = objTickerScripinfo.m_objTickerPlantScripDetail.m_btInstrumentName;
						l_chrOption = objTickerScripinfo.m_objTickerPlantScripDetail.m_btOptionType;
						l_sFTCode = objTickerScripinfo.m_objTickerPlantScripDetail.m_nFTCode;
						// The key uses the expiry in l_nExpiryDate1: the converted combo date on a
						// dated request, or the list key on a view request.
						if (TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_chrInstType, l_nExpiryDate1, objTickerScripinfo.m_objTickerPlantScripDetail.m_nStrikePrice, l_chrOption, ref l_sFTCodeKey) == -1)
						{
							// Display the Error
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
					}
					else if (l_sRbuttontext == "IRD")
					{
						// IRD uses series 2 and a lookup that takes symbol, instrument and expiry,
						// with no option type or strike.
						l_sSeriesStatus = 2;
						TickerPlant_NCX.CTickerPlantNCXFAOScripInfo objTickerScripinfo;
						objTickerScripinfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
						int l_nExpiryDate1;
						l_nExpiryDate1 = 0;
						CLINKLIST objClinklist;
						objClinklist = new CLINKLIST();
						if (m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
						{
							//check the expiry date
							if (l_sExpiryDateSTR != null && l_sExpiryDateSTR != "")
							{
								DateTime l_dtStartTime;
								// IRD counts expiry seconds from 1 January 1980.
								l_dtStartTime = new DateTime(1980, 1, 1);
								DateTime objExpiryDate;
								objExpiryDate = Convert.ToDateTime(l_sExpiryDateSTR);
								TimeSpan objTimespan;
								objTimespan = objExpiryDate.Subtract(l_dtStartTime);
								l_nExpiryDate1 = (int)(objTimespan.TotalSeconds);
							}
							// get an instance of the IRD scrip information
							if (m_objNCXDataInfo.GetNCXIRDScrip(l_sScripSymbol, l_sInstrumentNameSTR, l_nExpiryDate1, ref objTickerScripinfo) == -1)
							{
								return -1;
							}
						}
						else
						{
							if (m_ComboBoxExpiryDate.Text == "NEAR")
							{
								l_sViewNo = 1;
							}
							else if (m_ComboBoxExpiryDate.Text == "NEXT")
							{
								l_sViewNo = 2;
							}
							else if (m_ComboBoxExpiryDate.Text == "FAR")
							{
								l_sViewNo = 3;
							}
							// IRD view requests read the same NCX contract list as F&O, with the
							// same symbol and live flag.
							if (m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(l_sScripSymbol, l_bIsCurrLive, ref objClinklist) == -1)
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "NCX FAO GetContractTypeRecordsWithSymbol() Failed .", 1);
								return -1;
							}
							if (l_sViewNo == (int)CCommonConstants.ContractType.NEAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										// Same NCX check as F&O: segment 35, the timestamp and the
										// key.
										if (CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 0)
									{
										objTickerScripinfo = l_objsorttableips.Values[0];
										l_nExpiryDate1 = l_objsorttableips.Keys[0];
									}
									else
									{return 0;}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.NEXT)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 1)
									{
										objTickerScripinfo = l_objsorttableips.Values[1];
										l_nExpiryDate1 = l_objsorttableips.Keys[1];
									}
									else
									{return 0;}
								}

							}
							else if (l_sViewNo == (int)CCommonConstants.ContractType.FAR)
							{
								int nSize;
								nSize = objClinklist.GetNoOfNodes();
								for (int nloop = 0; nloop < nSize; nloop++)
								{
									SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo> l_objsorttableips = new SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>();
									if (nloop == 0)
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetFirstNode();
									}
									else
									{
										l_objsorttableips = (SortedList<int, TickerPlant_NCX.CTickerPlantNCXFAOScripInfo>)objClinklist.GetNextNode();
									}
									ArrayList l_arrExpKeys = new ArrayList();
									for (int i = 0; i < l_objsorttableips.Count; i++)
									{
										short l_nTemp = 1;
										if (CCommonFunctions.CheckForExpiry(35, m_nTimeStamp, l_objsorttableips.Keys[i], ref l_nTemp) == -1)
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
										}
										if (l_nTemp != 1)
										{
											l_arrExpKeys.Add(l_objsorttableips.Keys[i]);
										}
									}
									foreach (int l_nExpKey in l_arrExpKeys)
									{
										l_objsorttableips.Remove(l_nExpKey);
									}
									if (l_objsorttableips.Count > 2)
									{
										objTickerScripinfo = l_objsorttableips.Values[2];
										l_nExpiryDate1 = l_objsorttableips.Keys[2];
									}
									else
									{return 0;}
								}
							}
						}
						// A zero FT code logs and returns -1 before the key is built.
						if (objTickerScripinfo.m_objTickerPlantScripDetail.m_nFTCode == 0)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "MCX FAO FT Code is 0 .", 1);
							return -1;
						}

						byte[] l_chrInstType;
						l_chrInstType = new byte[7];
						byte[] l_chrOption;
						l_chrOption = new byte[3];
						l_chrInstType = objTickerScripinfo.m_objTickerPlantScripDetail.m_btInstrumentName;
						l_chrOption = objTickerScripinfo.m_objTickerPlantScripDetail.m_btOptionType;
						l_sFTCode = objTickerScripinfo.m_objTickerPlantScripDetail.m_nFTCode;
						// IRD keys come from the same NCX builder as F&O. At this call only the
						// series status, 2 instead of 1, sets them apart.
						if (TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_sSegmentCode, l_sSeriesStatus, l_sFTCode, l_chrInstType, l_nExpiryDate1, objTickerScripinfo.m_objTickerPlantScripDetail.m_nStrikePrice, l_chrOption, ref l_sFTCodeKey) == -1)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 1);
							return -1;
						}
						if (l_sViewNo > 0)
						{
							l_sFTCodeKey = l_sViewNo + "@@" + l_sFTCodeKey;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Every exception in the method, including parse, cast and division errors, is
				// logged and becomes a return of -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "HedgeRatioCalculatorAdd()", ex.Message, 1);
				return -1;
			}
			// Reached when a branch finishes without returning early, and also for exchange or
			// instrument-type text that no branch matches.
			return 0;
		}
	}
}
