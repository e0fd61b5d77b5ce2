/*
 * Turns the instrument chosen in the form's selection boxes into a watch-list key and hands it to
 * the strategy optimizer window passed in. The combo texts are read first, and for some exchanges
 * the strike is mapped through a table kept in the strike box's Tag. A switch on exchange and
 * instrument type then sets a segment id and fetches a scrip record: one record for a given date,
 * or for NEAR, NEXT or FAR the first, second or third contract left after CheckForExpiry against
 * m_nTimeStamp prunes the loaded lists. The record's fields go to a CreateKey call, a rolling
 * pick's key gets a contract-type prefix, and ShowInfoFromQuickWatch receives the result.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Configuration.Install;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
using TickerPlant_QueryModule;
namespace BriroDor

{
	public partial class CMDITerminalApp : Form
	{
		/// <summary>
		/// Builds the watch-list key for the instrument picked in the selection boxes and passes it
		/// to the strategy optimizer window. Returns -1 when a lookup or key build fails or an
		/// exception is thrown, and 0 on success and on a near/next/far pick with too few live contracts.
		/// </summary>
		private short StrategyOptimzerAdd (object f_objStrategyOptimizer)
		{
			// Every exception is caught below, logged and returned as -1, so a bad cast, a missing
			// strike entry or an unparsable date reaches the caller as a failure.
			try
			{
				// Only exchange, symbol and series are trimmed. Instrument type, expiry,
				// instrument and option type keep the raw combo text, so the case labels and the
				// placeholder tests below, such as " -SELECT- " with its surrounding spaces, must
				// match the text exactly as the box shows it.
				string s_stStrExchange = m_ComboBoxExchange.Text.Trim();
				string s_stStrSymbol = m_ComboBoxSymbol.Text.Trim();
				string s_stStrInstrumentType = m_ComboBoxInstrumentType.Text;
				string s_stStrSeries = m_ComboBoxGroupSeries.Text.Trim();
				string s_stStrExpiryDate = m_ComboBoxExpiryDate.Text;
				string s_stStrInstrument = m_ComboBoxInstrument.Text;
				string s_stStrOptionType = m_ComboBoxOptionType.Text;
				string s_stStrStrikePrice = null;
								
				// The strike text is resolved before the exchange switch because several branches
				// pass it to their lookups. For these four exchange labels a filled strike box
				// carries a lookup table in its Tag, and the value passed on is the table's entry
				// for the shown strike, not the shown text itself.
				if(s_stStrExchange == "NSE-CUR" || s_stStrExchange == "CME" || s_stStrExchange == "LIFFE" || s_stStrExchange == "MCX-SX")
				{
					if(m_ComboBoxStrikePrice.Items.Count > 0)
					{
						Hashtable s_NCDEX_CurrencyCodeHashtable			= new Hashtable();
						s_NCDEX_CurrencyCodeHashtable		= (Hashtable) m_ComboBoxStrikePrice.Tag;
						s_stStrStrikePrice				= s_NCDEX_CurrencyCodeHashtable[(System.Convert.ToDouble(m_ComboBoxStrikePrice.Text))].ToString().Trim();
					}
					else
					{
						// With an empty item list there is no table to consult, so the raw text,
						// which may be empty, is passed on unchanged.
						s_stStrStrikePrice				= m_ComboBoxStrikePrice.Text;
					}
				}
				else if(s_stStrExchange == "NYMEX" || s_stStrExchange == "COMEX")
				{
					if(m_ComboBoxStrikePrice.Items.Count > 0)
					{
						Hashtable s_COMEX_NYMEX_Hashtable		= new Hashtable();
						s_COMEX_NYMEX_Hashtable					= (Hashtable) m_ComboBoxStrikePrice.Tag;
						// For NYMEX and COMEX the table is keyed by the untrimmed strike text as a
						// string, not by a parsed number. A text not in the table gives null, and
						// the following ToString then throws into the catch.
						s_stStrStrikePrice						= s_COMEX_NYMEX_Hashtable[(m_ComboBoxStrikePrice.Text)].ToString().Trim();
					}
					else
					{
						s_stStrStrikePrice						= m_ComboBoxStrikePrice.Text;
					}
				}
				else
				{
					// Other exchanges take the strike text as typed. It matters only to the
					// lookups below that take a strike argument; the equity paths never read it.
					s_stStrStrikePrice							= m_ComboBoxStrikePrice.Text;
				}
				// Only the COMEX and NYMEX branches map this text: "ETH" becomes 2, "RTH" becomes
				// 1, and any other text leaves the indicator at 0.
				string s_stStrSessionIndicater					= m_ComboBoxSessionIndicator.Text;

				// Starts at 1 and is not reassigned in this method. It selects case 1 in each
				// inner switch on s_nExchange and is passed as the exchange argument to
				// ShowInfoFromQuickWatch.
				int s_nExchange									= 1;
				// Stays 0 on a dated pick. Only the NEAR, NEXT and FAR branches set it, and the
				// value then does two jobs: it chooses which sorted position is taken from each
				// contract list, and it becomes the prefix of the key.
				int s_nContractType								= 0;
				int s_nSegmentID								= 0;
				int s_nInstrumentType							= 0;
				int s_nFTCode									= 0;
				// Starts empty and is filled through the ref argument of one CreateKey call. The
				// window receives whatever this holds when ShowInfoFromQuickWatch runs.
				string s_stStrKey								= "";
				// Always passed as true to the contract-type record lookups of the rolling
				// branches; nothing in this method changes it.
				bool s_blnIsFirstTime							= true;
				// Set only by the COMEX and NYMEX branches from the session text, then passed to
				// their lookups and portfolio requests.
				int s_nSessionIndicator							= 0;
				
				//call from StrategyOptimzer...
				FrmStrategyOptimizer s_QuickWatch			= (FrmStrategyOptimizer)f_objStrategyOptimizer;
				// Each exchange case sets its own segment id, then switches on instrument type.
				// Every path that builds a key ends by calling ShowInfoFromQuickWatch and breaking
				// out to the final return of 0. The cast of the argument above has already run by
				// this point, so an argument of the wrong type never reaches this switch.
				switch(s_stStrExchange)
				{
					case "BSE":
					{
						// BSE uses segment id 3 and handles only the EQUITY instrument type. Any
						// other type text leaves the inner switch untouched and the method returns
						// 0 without calling the window.
						s_nSegmentID						= 3; 
					
						switch(s_stStrInstrumentType)
						{
							case "EQUITY":
                                s_nInstrumentType	= 1;
							/* Check for exchange first time selection to dispaly all scrips for that selection
							// Exchange			: BSE
							// Segment			: EQUITY
							*/ 
							switch(s_nExchange)
							{
								case 1:
                                        {
                                            CTickerPlantBSEEQScripInfo s_objBSEEQScrip = new CTickerPlantBSEEQScripInfo();
                                            // The BSE lookup takes the symbol alone; the series
                                            // text read above plays no part here. A result of -1
                                            // is logged and returned.
                                            int s_nRetVal = m_objBSEDataInfo.GetBSEEQQuickWatchData(s_stStrSymbol, ref  s_objBSEEQScrip);
                                            if (s_nRetVal == -1)
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                    "GetBSEEQQuickWatchData() Failed",
                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                                return -1;
                                            }
                                            else
                                            {
                                                s_objBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_nFTCode.ToString();
                                                // An FT code of 0 is treated as "no such scrip". The
                                                // method logs it and returns -1 before any key is
                                                // built.
                                                if (s_objBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_nFTCode == 0)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "Error FtCode do not Exists.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                    return -1;
                                                }

                                                int s_nScripCode = s_objBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_nScripCode;
                                                string s_stStrscripCode = s_nScripCode.ToString();
                                                string s_stStrGroupSeries = CCommonFunctions.RemoveTrailingNullChar(s_objBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_btGroupName);

                                                //Creating Key for sorted Queue in WatchList
                                                s_nRetVal = CBSEEQScripInfo.CreateKey(s_nSegmentID,
                                                                                      s_nInstrumentType,
                                                                                      s_objBSEEQScrip.m_objTickerPlantBSEEQScripDetail.m_nFTCode,
                                                                                      ref s_stStrKey);

                                                // The BSE key is made from only segment id,
                                                // instrument type and FT code; no series or
                                                // reporting segment enters it.
                                                if (s_nRetVal == -1)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CBSEEQScripInfo.CreateKey() Failed",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                    return -1;
                                                }


                                            }
                                            // The window receiving the key is the argument cast at
                                            // the start of the method, so this call goes straight
                                            // to the caller's strategy optimizer.
                                            s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
                                            break;
                                        }
								
							}
							break;

						}
						break;//ends : if the exchange is BSE
					}

					case "NSE":
					{
						// NSE uses segment id 4. The equity labels and F&O are the only instrument
						// types handled.
						s_nSegmentID						= 4; 
					
						switch(s_stStrInstrumentType)
						{
							// EQUITY, DEBENTURES, WARRANTS and PREFERENCE fall through to one
							// block. All four get instrument type 1 and the same lookup by series
							// and symbol.
							case "EQUITY":
							case "DEBENTURES":
							case "WARRANTS":
							case "PREFERENCE":
								s_nInstrumentType				= 1;
								switch(s_nExchange)
								{
									case 1:
                                        {
                                            CTickerPlantNSEEQScripInfo s_objNSEEQScrip = new CTickerPlantNSEEQScripInfo();
                                            // A failed equity lookup returns -1 straight away;
                                            // unlike most failures here it writes nothing to the
                                            // log.
                                            if (-1 == m_objNSEDataInfo.GetNSEEQScripForQuickWatch(s_stStrSeries, s_stStrSymbol,
                                                                                            s_objNSEEQScrip))
                                            {
                                                return -1;
                                            }

                                            // The reporting segment passed to the key is the ASCII
                                            // byte for 'N', alongside the series bytes taken from
                                            // the scrip record.
                                            byte s_nReportingSegment = (byte)'N';
                                            string s_stKey = Encoding.ASCII.GetString(s_objNSEEQScrip.m_objScripDetail.m_btSecurityDesc, 0,
                                                                                 s_objNSEEQScrip.m_objScripDetail.m_btSecurityDesc.Length).Trim(new char[] { '\0' }).Trim();

                                            // A zero FT code is logged and makes the method return
                                            // -1, so no key is ever built from a record without an
                                            // FT code.
                                            if (s_objNSEEQScrip.m_objScripDetail.m_nFTCode != 0)
                                            {
                                                s_nFTCode = s_objNSEEQScrip.m_objScripDetail.m_nFTCode;
                                            }
                                            else
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                    "NSE EQ FT CODE IS NULL",
                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                                return -1;
                                            }

                                            //Creating Key for sorted Queue in WatchList
                                            if (-1 == CNSEEQTouchlineDetail.CreateKey(s_nSegmentID, s_nInstrumentType, s_nFTCode,
                                                                                 s_objNSEEQScrip.m_objScripDetail.m_btSeries,
                                                                                 s_nReportingSegment, ref s_stStrKey))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                    "CNCDEXSpotTouchlineDetail.CreateKey() Failed",
                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                                return -1;
                                            }
                                            s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType,
                                                                 s_nExchange, s_stStrKey);
                                            break;
                                        }
							
									case 2: 
                                        {
                                            CTickerPlantNSEEQIndexMasterInfo s_objNSEIndex = new CTickerPlantNSEEQIndexMasterInfo();
                                            if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(s_stStrSymbol, ref s_objNSEIndex))
                                            {
                                                return -1;
                                            }

                                            if (s_objNSEIndex.m_objIndexMasterRecord.m_nFTCode != 0)
                                            {
                                                int s_nIndexFTCode = s_objNSEIndex.m_objIndexMasterRecord.m_nFTCode;
                                                if (-1 == CNSEEQMultipleIndicesBcast.CreateKey(s_nSegmentID, s_nInstrumentType, s_nIndexFTCode,
                                                                        ref s_stStrKey))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CNSEEQMultipleIndicesBcast.CreateKey() Failed",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                    return -1;
                                                }

                                            }

                                            s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType,
                                                            s_nExchange, s_stStrKey);
                                            break;

                                        }
							
								}
								break;
							case "F&O":
							{
								// NSE derivatives use instrument type 2 for the window call. The
								// key itself takes the instrument type from the scrip record's
								// message header.
								s_nInstrumentType				= 2;
								// The guard applies only while the expiry box is visible and shows
								// "N/A" or " -SELECT- ". Such a selection continues only when the
								// index-name table exists and contains the trimmed symbol;
								// otherwise the method returns -1. A visible box showing any other
								// text passes straight through.
								if(m_ComboBoxExpiryDate.Visible == true)
								{
									if(m_ComboBoxExpiryDate.Text == "N/A" || m_ComboBoxExpiryDate.Text == " -SELECT- ")
									{
										if(m_objIndexNamesHash == null || !m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim()))
										{
											return -1;
										}
									}
								}
								// The default-constructed scrip is replaced either by the fields
								// the dated lookup fills in or by the record picked from the
								// contract lists.
								CTickerPlantNSEFAOScripInfo s_objNSEFAOScrip	= new CTickerPlantNSEFAOScripInfo();
								int s_nExpiryTimeStamp							= 0;
								// Expiry timestamps for NSE are whole seconds counted from 1
								// January 1980. For example, 1 January 2010 is 10,958 days later,
								// so it gives 946,771,200. The result is cast to int, so only
								// dates up to about 68 years after the base fit.
								DateTime s_objDefaultExpiryDate					= new DateTime(1980,1,1);
								CLINKLIST s_objScripList						= new CLINKLIST();
								TickerPlant_Common.CTickerPlantPortFolioInfo s_objPortFolio	= new TickerPlant_Common.CTickerPlantPortFolioInfo();
								
								// Any expiry text other than exactly "NEAR", "NEXT" or "FAR" is
								// taken as a calendar date or a placeholder. The comparison is
								// case-sensitive.
								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
									// An empty or placeholder expiry leaves the timestamp at 0, and the
									// lookup is still made with 0.
									if(s_stStrExpiryDate != null && s_stStrExpiryDate != "" && s_stStrExpiryDate != "N/A" && s_stStrExpiryDate != " -SELECT- ")
									{
										// Convert.ToDateTime parses with the current culture. Text
										// it cannot parse throws FormatException, which the catch
										// turns into -1.
										DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
										TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
										s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
									}
									// The scrip object is passed without ref, so the lookup can
									// only fill fields of the object created above. Symbol,
									// instrument, option type, resolved strike and timestamp
									// together select the contract.
									if(-1 == m_objNSEDataInfo.GetNSEFAOScripforQuickWatch(s_stStrSymbol,s_stStrInstrument,
												s_stStrOptionType,s_stStrStrikePrice,s_nExpiryTimeStamp,s_objNSEFAOScrip))
									{
										return -1;
									}
								}
								else
								{
									//Setting the contract type for the expiry selection, either near,next or far
									if(m_ComboBoxExpiryDate.Text == "NEAR")
									{
										// This branch runs only for the three rolling words, so
										// exactly one of these tests matches and the contract type
										// is never left at 0 here.
										s_nContractType			= (int) CCommonConstants.ContractType.NEAR;
									}
									else if(m_ComboBoxExpiryDate.Text == "NEXT")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEXT;
									}
									else if(m_ComboBoxExpiryDate.Text == "FAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.FAR;
									}
						
									// The portfolio request for the rolling lookup carries segment
									// 4, instrument type 2, the contract type and the untrimmed
									// symbol and instrument texts as ASCII bytes. Characters
									// outside ASCII become '?' in those bytes.
									s_objPortFolio.m_objTickerPlantMsgHeader.m_nSegmentId		= 4;
									s_objPortFolio.m_objTickerPlantMsgHeader.m_nInstrumentType	= 2;
									s_objPortFolio.m_btCodeSymbol								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
									s_objPortFolio.m_nContractType								= s_nContractType;
									s_objPortFolio.m_btInstrument								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

									// CNSEScrip.m_nFlag is a static field shared by every user of
									// that class. It is set to 1 only around GetNSEFAOScrip and
									// put back to 0 right after the call returns, whether the call
									// succeeded or not.
									CNSEScrip.m_nFlag											= 1;

									// A failure here is only logged, and processing goes on with
									// whatever the list holds. If it holds no nodes, the selection
									// loops below do not run, and the default-constructed scrip
									// goes on to the FT-code check.
									if(-1 == m_objNSEDataInfo.GetNSEFAOScrip(s_objPortFolio,ref s_objScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
														   "NSE DERIVATIVE GetNSEFAOScrip() Failed .",
														   (short)ERRORLOGTYPE.TYPENORMAL);
									}
									CNSEScrip.m_nFlag											= 0;
									// Each node of the linked list is a SortedList keyed by int
									// expiry timestamp. It is fetched with GetFirstNode for the
									// first node and GetNextNode afterwards. The pick happens
									// inside the loop, so with several nodes the pick from the
									// last node is the one kept. A node left empty after pruning
									// returns 0 at once.
									if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											// The new list is replaced at once by the node's own
											// list. A node of another type makes the cast throw
											// InvalidCastException, which ends in the catch with
											// -1.
											SortedList<int, CTickerPlantNSEFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNSEFAOScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNSEFAOScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
                                                s_objSortedListScripInfo = (SortedList<int, CTickerPlantNSEFAOScripInfo>)s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();
											
											// Entries are walked by position and only their keys
											// are collected. Removing inside this loop would shift
											// later entries down and skip one. With keys {100,
											// 200, 300}, removing 100 at position 0 would move 200
											// into position 0, and the next step, at position 1,
											// would test 300 and never look at 200.
											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												// The flag is reset to NOT_APPLICABLE for every
												// entry before CheckForExpiry is called with segment
												// 4, the terminal's m_nTimeStamp and the entry's
												// key. A -1 result is only logged. The entry is then
												// kept unless the call changed the flag before
												// failing.
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4,
                                                                                        m_nTimeStamp,
                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                        ref s_nExpiryFlag))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CCommonFunctions.CheckForExpiry() for NSE  Failed.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                }
											
												// Any flag value other than NOT_APPLICABLE marks the
												// entry for removal; only NOT_APPLICABLE keeps it.
												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}

											// The collected keys are removed after the scan, so
											// the positions used during the scan stayed valid.
											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											// A SortedList keeps its int keys in ascending order,
											// so position 0 is the smallest remaining timestamp.
											// For example, keys {100, 200, 300, 400} with 100
											// flagged become {200, 300, 400}, and NEAR takes the
											// record stored under 200. The key is also kept as the
											// chosen expiry timestamp.
											if(s_objSortedListScripInfo.Count > 0)
											{
												s_objNSEFAOScrip						= s_objSortedListScripInfo.Values[0];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
											}
											else
											{
												// No live contract is left for NEAR, so the method
												// returns 0 without building a key or calling the
												// window.
												return 0;
											}
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
									{
										// NEXT repeats the load and pruning used for NEAR but
										// takes the second remaining entry.
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantNSEFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNSEFAOScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNSEFAOScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
                                                s_objSortedListScripInfo = (SortedList<int, CTickerPlantNSEFAOScripInfo>)s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();
											
											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4,
                                                                                        m_nTimeStamp,
                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                        ref s_nExpiryFlag))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                }

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}
											
											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											// At least two live entries are needed. For example,
											// {200, 300, 400} gives the record at 300, while a
											// lone {200} returns 0.
											if(s_objSortedListScripInfo.Count > 1)
											{
												s_objNSEFAOScrip						= s_objSortedListScripInfo.Values[1];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
											}
											else
											{
												return 0;
											}
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
									{
										// FAR repeats the same pruning and takes the third
										// remaining entry.
										int s_nCount		= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantNSEFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNSEFAOScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNSEFAOScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
                                                s_objSortedListScripInfo = (SortedList<int, CTickerPlantNSEFAOScripInfo>)s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();
											
											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(4,
                                                                                        m_nTimeStamp,
                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                        ref s_nExpiryFlag))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                }

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}
											
											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											// At least three live entries are needed. For example,
											// {200, 300, 400} gives 400, while {200, 300} returns
											// 0.
											if(s_objSortedListScripInfo.Count > 2)
											{
												s_objNSEFAOScrip						= s_objSortedListScripInfo.Values[2];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
											}
											else
											{
												return 0;
											}
										}
									}
								}

								// The check covers both paths: a dated lookup that filled nothing
								// useful and a list pick. A zero FT code is logged and returned as
								// -1.
								if(s_objNSEFAOScrip.m_objTickerPlantScripDetail.m_nFTCode == 0)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
													   "NSE FAO FT Code is 0 .",
													   (short)ERRORLOGTYPE.TYPENORMAL);
									return -1;
								}
								
								//Creating Key for sorted Queue in WatchList
								if(-1 == CNSEFAOTouchlineDetail.CreateKey(s_nSegmentID,
																			s_objNSEFAOScrip.m_objTickerPlantMsgHeader.m_nInstrumentType,
																			s_objNSEFAOScrip.m_objTickerPlantScripDetail.m_nFTCode,
																			s_objNSEFAOScrip.m_objTickerPlantScripDetail.m_btInstrumentName,
																			s_objNSEFAOScrip.m_objTickerPlantScripDetail.m_nExpiryDate,
																			s_objNSEFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice,
																			s_objNSEFAOScrip.m_objTickerPlantScripDetail.m_btOptionType,
																			ref s_stStrKey))
								{
									// The key is made from the record's header instrument type, FT
									// code, instrument name, expiry, strike and option type. The
									// selected combo texts are not used here, only the record's
									// own fields.
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
													   "CNSEFAOTouchlineDetail.CreateKey() Failed",
													   (short)ERRORLOGTYPE.TYPENORMAL);
									return -1;
								}

								// Only a rolling pick changes the key. A dated pick keeps the key
								// exactly as CreateKey built it.
								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
								}
								else
								{
									// The int contract type is concatenated before "@@". If the
									// contract type value were 2 and the key were K, the window
									// would receive "2@@K". This keeps a rolling selection apart
									// from a fixed-date selection of the same contract.
									s_stStrKey							= s_nContractType + "@@" + s_stStrKey;
								}

								// The window gets the local instrument type 2, while the key was
								// built with the instrument type from the record's header.
								s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
								break;
							}
						}
						break;//END: NSE CASE
					}
					case "MCX-SX":
					{
						// MCX-SX uses segment id 34 and handles EQUITY, CDS and F&O.
						s_nSegmentID						= 34; 
					
						switch(s_stStrInstrumentType)
						{
												
							case "EQUITY": 
								// MCX-SX equity uses instrument type 3.
								s_nInstrumentType				= 3;
								switch(s_nExchange)
								{
									case 1:
										{
											CTickerPlantMCXSEEQScripInfo s_objMCXSEScrip	= new CTickerPlantMCXSEEQScripInfo();
											// Unlike the NSE equity lookup, this one fills the
											// scrip through a ref argument. A failure returns -1
											// without a log entry.
											if(-1 == m_objMCXSEDataInfo.GetMCXSEEQScripForQuickWatch(s_stStrSeries,s_stStrSymbol,
													ref s_objMCXSEScrip))
											{
												return -1;
											}
											// Here the reporting segment is the short value 2, not
											// the 'N' byte used by the NSE and NCDEX keys.
											short s_btReportingSegment			= 2;
											// A zero FT code is logged and returned as -1.
											// Otherwise the code feeds the key together with the
											// record's instrument series bytes.
											if(s_objMCXSEScrip.m_objScripDetail.m_nFTCode != 0)
											{
												s_nFTCode = s_objMCXSEScrip.m_objScripDetail.m_nFTCode;
											}
											else
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
												"MCXSE EQ FT CODE IS NULL",
												(short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}
											//Creating Key for sorted Queue in WatchList
											if(-1 == CMCXSEEQTouchlineDetail.CreateKey(s_nSegmentID,s_nInstrumentType,s_nFTCode,
																						s_objMCXSEScrip.m_objScripDetail.m_btInstrumentSeries,
																						s_btReportingSegment,ref s_stStrKey))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
												"CMCXSEEQTouchlineDetail.CreateKey() Failed",
												(short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}
											s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
											break;
										}
									case 2:
										{
											CTickerPlantMCXSEEQIndexMasterInfo s_objMCXSEIndex = new CTickerPlantMCXSEEQIndexMasterInfo();
											if(-1 == m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(s_stStrSymbol,ref s_objMCXSEIndex))
											{
												return -1;
											}
											if(s_objMCXSEIndex.m_objIndexMasterRecord.m_nFTCode != 0)
											{
												int s_nIndexFTCode = s_objMCXSEIndex.m_objIndexMasterRecord.m_nFTCode;
												if(-1 == CMCXSE_EQIndexMasterInfo.CreateKey(s_nSegmentID,s_nInstrumentType,
																						s_nIndexFTCode,
																						ref s_stStrKey))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
													"CMCXSE_EQIndexMasterInfo.CreateKey() Failed",
													(short)ERRORLOGTYPE.TYPENORMAL);
													return -1;
												}
											}
											s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
											break;
										}
								}
								break;
							case "CDS":
							{
								// MCX-SX currency uses instrument type 1. Its dated lookup and its
								// record loader both take 1 as their first argument.
								s_nInstrumentType				= 1;
								CTickerPlantMCXSEScripInfo s_objMCXSECurScrip	= new CTickerPlantMCXSEScripInfo();
								int s_nExpiryTimeStamp							= 0;
								// This branch counts expiry seconds from 1 January 1970, not from
								// the 1980 base used by NSE. For example, 1 January 2010 gives
								// 14,610 days times 86,400, which is 1,262,304,000. The int cast
								// limits this to dates up to about 68 years after 1970.
								DateTime s_objDefaultExpiryDate					= new DateTime(1970,1,1);
								CLINKLIST s_objScripList						= new CLINKLIST();

								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
									// Only null and empty texts are skipped here. Placeholder
									// texts such as "N/A" reach Convert.ToDateTime, throw, and
									// come out of the catch as -1.
									if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
									{
										DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
										TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
										s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
									}
									// The lookup selects the record by symbol, timestamp,
									// instrument, option type and resolved strike, and fills it
									// through the ref argument.
									if(-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1,s_stStrSymbol,s_nExpiryTimeStamp,
											s_stStrInstrument,s_stStrOptionType,s_stStrStrikePrice,ref s_objMCXSECurScrip))
									{
										return -1;
									}
								}
								else
								{
									//Setting the contract type for the expiry selection, either near,next or far
									if(m_ComboBoxExpiryDate.Text == "NEAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEAR;
									}
									else if(m_ComboBoxExpiryDate.Text == "NEXT")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEXT;
									}
									else if(m_ComboBoxExpiryDate.Text == "FAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.FAR;
									}

									// Unlike the NSE rolling path, a failed record load here is
									// logged and returns -1 instead of going on with an empty
									// list.
									if(-1 == m_objMCXSEDataInfo.GetContractTypeRecordsWithSymbol(1,s_stStrSymbol,s_blnIsFirstTime,ref s_objScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
											"GetContractTypeRecordsWithSymbol() Failed.",
											(short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}

									if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantMCXSEScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantMCXSEScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXSEScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXSEScripInfo>) s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();

											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
												// For MCX-SX currency, CheckForExpiry receives the
												// entry's delivery start date in addition to segment
												// 34, m_nTimeStamp and the entry's key.
												if(-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34,
																						m_nTimeStamp,
																						s_objSortedListScripInfo.Keys[s_nCtr],
																						s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantScripDetail.m_nDeliveryStartDate,
																						ref s_nExpiryFlag))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromforQuickWatch()",
																		"CCommonFunctions.CheckForExpiry() for MCXSE Failed.",
																		(short)ERRORLOGTYPE.TYPENORMAL);
												}

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}

											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											if(s_objSortedListScripInfo.Count > 0)
											{
												s_objMCXSECurScrip						= s_objSortedListScripInfo.Values[0];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
											}
											else
											{
												return 0;
											}
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantMCXSEScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantMCXSEScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXSEScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXSEScripInfo>) s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();

											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
												if(-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34,
																						m_nTimeStamp,
																						s_objSortedListScripInfo.Keys[s_nCtr],
																						s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantScripDetail.m_nDeliveryStartDate,
																						ref s_nExpiryFlag))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																		"CCommonFunctions.CheckForExpiry() for MCXSE Failed.",
																		(short)ERRORLOGTYPE.TYPENORMAL);
												}

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}

											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											if(s_objSortedListScripInfo.Count > 1)
											{
												s_objMCXSECurScrip						= s_objSortedListScripInfo.Values[1];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
											}
											else
											{
												return 0;
											}
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantMCXSEScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantMCXSEScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXSEScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXSEScripInfo>) s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();

											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
												if(-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34,
																						m_nTimeStamp,
																						s_objSortedListScripInfo.Keys[s_nCtr],
																						s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantScripDetail.m_nDeliveryStartDate,
																						ref s_nExpiryFlag))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																		"CCommonFunctions.CheckForExpiry() for MCXSE Failed.",
																		(short)ERRORLOGTYPE.TYPENORMAL);
												}

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}

											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											if(s_objSortedListScripInfo.Count > 2)
											{
												s_objMCXSECurScrip						= s_objSortedListScripInfo.Values[2];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
											}
											else
											{
												return 0;
											}
										}
									}
								}

								// After the pick, the fields for the key are read from the chosen
								// record. This applies whether it came from the dated lookup or
								// from a list.
								int s_nUnderlyingID					= s_objMCXSECurScrip.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
								// The timestamp is overwritten with the record's original expiry
								// date. The key therefore uses the record's value rather than the
								// sorted-list key or the parsed combo date.
								s_nExpiryTimeStamp					= s_objMCXSECurScrip.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
								int s_nStrikePrice					= s_objMCXSECurScrip.m_objTickerPlantScripDetail.m_nStrikePrice;
								byte[] s_btOptionType				= new byte[3];
								// Exactly three bytes are copied from the record's option type. A
								// shorter source array makes BlockCopy throw ArgumentException,
								// which ends as -1; bytes beyond the third are dropped.
								Buffer.BlockCopy(s_objMCXSECurScrip.m_objTickerPlantScripDetail.m_btOptionType,0,s_btOptionType,0,s_btOptionType.Length);
								// No zero test is made on this FT code. Segment and instrument
								// type for the key come from the record's message header, not from
								// the local values.
								s_nFTCode							= s_objMCXSECurScrip.m_objTickerPlantScripDetail.m_nFTCode;
								//Creating Key for sorted Queue in WatchList
								if(-1 == CMCXSEFAOTouchlineDetail.CreateKey(s_objMCXSECurScrip.m_objTickerPlantMsgHeader.m_nSegmentId,
																			s_objMCXSECurScrip.m_objTickerPlantMsgHeader.m_nInstrumentType,
																			s_nFTCode,s_nUnderlyingID,s_btOptionType,s_nExpiryTimeStamp,
																			s_objMCXSECurScrip.m_objTickerPlantScripDetail.m_nStrikePrice,ref s_stStrKey))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
														"CMCXSEFAOTouchlineDetail.CreateKey() Failed.",
														(short)ERRORLOGTYPE.TYPENORMAL);
									return -1;
								}

								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
								}
								else
								{
									s_stStrKey							= s_nContractType + "@@" + s_stStrKey;
								}

								s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
								break;
							}
							case "F&O": 
							{
								// MCX-SX derivatives use instrument type 4. Both the dated lookup
								// and the record loader take 4 as their first argument.
								s_nInstrumentType				= 4;
								//MCCXSE derivatives................
								CTickerPlantMCXSEDERScripInfo s_objMCXSEDerScrip	= new CTickerPlantMCXSEDERScripInfo();
								int s_nExpiryTimeStamp							= 0;
								DateTime s_objDefaultExpiryDate					= new DateTime(1970,1,1);
								CLINKLIST s_objScripList						= new CLINKLIST();
								
								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
									if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
									{
										DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
										TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
										s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
									}
									if(-1 == m_objMCXSEDataInfo.GetMCXSEDERScripInfo(4,s_stStrSymbol,
											s_nExpiryTimeStamp,s_stStrInstrument,s_stStrOptionType,
											s_stStrStrikePrice,ref s_objMCXSEDerScrip))
									{
										return -1;
									}
								}
								else
								{
									//Setting the contract type for the expiry selection, either near,next or far
									if(m_ComboBoxExpiryDate.Text == "NEAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEAR;
									}
									else if(m_ComboBoxExpiryDate.Text == "NEXT")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEXT;
									}
									else if(m_ComboBoxExpiryDate.Text == "FAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.FAR;
									}
									
									// This loader also takes the instrument text, so only records
									// for that instrument are listed. A failure is logged and
									// returned as -1.
									if(-1 == m_objMCXSEDataInfo.GetContractTypeRecordsForSymbol(4,
										s_stStrSymbol,s_blnIsFirstTime,s_stStrInstrument,ref s_objScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
											"GetContractTypeRecordsForSymbol() Failed.",
											(short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}
									
									int s_nCount					= s_objScripList.GetNoOfNodes();
									// Here the pruning runs over every node first, and the
									// near/next/far pick is made once after the loop. The variable
									// then holds the last node's list, or this empty list when
									// there are no nodes; with no nodes every rolling pick returns
									// 0.
									SortedList<int, CTickerPlantMCXSEDERScripInfo> s_objSortedListScripInfo = new SortedList<int, CTickerPlantMCXSEDERScripInfo>();
									for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
									{	
										if(s_nIndex == 0)
										{
											s_objSortedListScripInfo		= (SortedList<int, CTickerPlantMCXSEDERScripInfo>) s_objScripList.GetFirstNode();
										}
										else
										{
											s_objSortedListScripInfo		= (SortedList<int, CTickerPlantMCXSEDERScripInfo>) s_objScripList.GetNextNode();
										}
										//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
										ArrayList s_objArrayList				= new ArrayList();
											
										for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
										{
											short s_nExpiryFlag					= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                            // This call uses the four-argument form with segment
                                            // 34: m_nTimeStamp and the entry key, but no delivery
                                            // date.
                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(34,
                                                                                    m_nTimeStamp,
                                                                                    s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                    ref s_nExpiryFlag))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromforQuickWatch()",
                                                                    "CCommonFunctions.CheckForExpiry() for MCXSE Failed.",
                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                            }

											if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
											{
												s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
											}
										}
										foreach(int s_nKey in s_objArrayList)
										{
											s_objSortedListScripInfo.Remove(s_nKey);
										}
									}
									// The pick works as in the other branches: positions 0, 1 and
									// 2 of the ascending keys for NEAR, NEXT and FAR. Each needs
									// more entries than its position, or the method returns 0.
									if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
									{
										if(s_objSortedListScripInfo.Count > 0)
										{
											s_objMCXSEDerScrip				= s_objSortedListScripInfo.Values[0];
											s_nExpiryTimeStamp				= s_objSortedListScripInfo.Keys[0];
										}
										else
										{
											return 0;
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
									{
											if(s_objSortedListScripInfo.Count > 1)
											{
												s_objMCXSEDerScrip				= s_objSortedListScripInfo.Values[1];
												s_nExpiryTimeStamp				= s_objSortedListScripInfo.Keys[1];
											}
											else
											{
												return 0;
											}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
									{
											if(s_objSortedListScripInfo.Count > 2)
											{
												s_objMCXSEDerScrip				= s_objSortedListScripInfo.Values[2];
												s_nExpiryTimeStamp				= s_objSortedListScripInfo.Keys[2];
											}
											else
											{
												return 0;
											}
									}
								}
								
								int s_nUnderlyingID					= s_objMCXSEDerScrip.m_objScripDetail.m_nUnderlyingUniqueIdentifier;
								// The key's expiry comes from the record's m_nExpiryDate,
								// replacing whichever timestamp was chosen or parsed above.
								s_nExpiryTimeStamp					= s_objMCXSEDerScrip.m_objScripDetail.m_nExpiryDate;
								int s_nStrikePrice					= s_objMCXSEDerScrip.m_objScripDetail.m_nStrikePrice;
								byte[] s_btOptionType				= new byte[3];
								Buffer.BlockCopy(s_objMCXSEDerScrip.m_objScripDetail.m_btOptionType,0,s_btOptionType,0,s_btOptionType.Length);
								s_nFTCode							= s_objMCXSEDerScrip.m_objScripDetail.m_nFTCode;
								//Creating Key for sorted Queue in WatchList
								if(-1 == CMCXSEDERVTouchlineDetail.CreateKey(s_objMCXSEDerScrip.m_objTickerPlantMsgHeader.m_nSegmentId,
																			s_objMCXSEDerScrip.m_objTickerPlantMsgHeader.m_nInstrumentType,
																			s_nFTCode,s_nUnderlyingID,s_btOptionType,s_nExpiryTimeStamp,
																			s_objMCXSEDerScrip.m_objScripDetail.m_nStrikePrice,ref s_stStrKey))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
														"CMCXSEDERVTouchlineDetail.CreateKey() Failed.",
														(short)ERRORLOGTYPE.TYPENORMAL);
									return -1;
								}

								//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
								//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
								}
								else
								{
									//Setting the contract type for the expiry selection, either near,next or far
									s_stStrKey							= s_nContractType + "@@" + s_stStrKey;
								}

								s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
								
								break;
							}
						}
						break;
					}
					case "MCX":
					{
						// MCX uses segment id 2 and handles only F&O.
						s_nSegmentID						= 2; 
					
						switch(s_stStrInstrumentType)
						{
							case "F&O":
							{
								// MCX derivatives use instrument type 1.
								s_nInstrumentType				= 1; 
								// As in the NSE branch, a visible expiry box showing a placeholder
								// is accepted only for a symbol found in the index-name table.
								if(m_ComboBoxExpiryDate.Visible == true)
								{
									if(m_ComboBoxExpiryDate.Text == "N/A" || m_ComboBoxExpiryDate.Text == " -SELECT- ")
									{
										if(m_objIndexNamesHash == null || !m_objIndexNamesHash.Contains(m_ComboBoxSymbol.Text.Trim()))
										{
											return -1;
										}
									}
								}

								CTickerPlantMCXScripInfo s_objMCXFAOScrip	= new CTickerPlantMCXScripInfo();
								int s_nExpiryTimeStamp						= 0;
								// MCX timestamps count seconds from 1 January 1970.
								DateTime s_objDefaultExpiryDate				= new DateTime(1970,1,1);
								CLINKLIST s_objScripList					= new CLINKLIST();
								TickerPlant_Common.CTickerPlantPortFolioInfo s_objPortFolio	= new TickerPlant_Common.CTickerPlantPortFolioInfo();
								
								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
									// Placeholders are excluded here, so an accepted index symbol
									// reaches the lookup with a timestamp of 0 instead of
									// throwing.
									if(s_stStrExpiryDate != null && s_stStrExpiryDate != "" && s_stStrExpiryDate != "N/A" && s_stStrExpiryDate != " -SELECT- ")
									{
										DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
										TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
										s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
									}
									// The dated MCX lookup takes only the symbol and timestamp.
									// Strike, option type and instrument texts do not take part in
									// choosing the record.
									if(-1 == m_objMCXDataInfo.GetMCXFAOQuickWatch(s_stStrSymbol,s_nExpiryTimeStamp,ref s_objMCXFAOScrip))
									{
										return -1;
									}
								}
								else
								{
									//Setting the contract type for the expiry selection, either near,next or far
									if(m_ComboBoxExpiryDate.Text == "NEAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEAR;
									}
									else if(m_ComboBoxExpiryDate.Text == "NEXT")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.NEXT;
									}
									else if(m_ComboBoxExpiryDate.Text == "FAR")
									{
										s_nContractType			= (int) CCommonConstants.ContractType.FAR;
									}
						
									s_objPortFolio.m_objTickerPlantMsgHeader.m_nSegmentId		= 2;
									s_objPortFolio.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
									s_objPortFolio.m_btCodeSymbol								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
									s_objPortFolio.m_nContractType								= s_nContractType;
									s_objPortFolio.m_btInstrument								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

									// The record loader takes the symbol, the first-time flag and
									// the instrument text. A failure is logged and returned as -1.
									if(-1 == m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(s_stStrSymbol,s_blnIsFirstTime,s_stStrInstrument,ref s_objScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()",
														   "ProcessTimeNSalesFromforQuickWatch() Failed.",
														   (short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}
									if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantMCXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantMCXScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
                        s_objSortedListScripInfo = (SortedList<int, CTickerPlantMCXScripInfo>)s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();
											
											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                // CheckForExpiry for MCX uses segment 2 and the
                                                // four-argument form, with no delivery date.
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2,
                                                                                        m_nTimeStamp,
                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                        ref s_nExpiryFlag))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                }

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
												
											}

											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}
											
											if(s_objSortedListScripInfo.Count > 0)
											{
												s_objMCXFAOScrip						= s_objSortedListScripInfo.Values[0];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
											}
											else
											{
												return 0;
											}
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantMCXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantMCXScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
                        s_objSortedListScripInfo = (SortedList<int, CTickerPlantMCXScripInfo>)s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();
											
											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2,
                                                                                        m_nTimeStamp,
                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                        ref s_nExpiryFlag))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                }

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}
											
											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											if(s_objSortedListScripInfo.Count > 1)
											{
												s_objMCXFAOScrip						= s_objSortedListScripInfo.Values[1];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
											}
											else
											{
												return 0;
											}
										}
									}
									else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
									{
										int s_nCount									= s_objScripList.GetNoOfNodes();
										for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
										{
											SortedList<int, CTickerPlantMCXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantMCXScripInfo>();
											if(s_nIndex == 0)
											{
												s_objSortedListScripInfo				= (SortedList<int, CTickerPlantMCXScripInfo>) s_objScripList.GetFirstNode();
											}
											else
											{
                        s_objSortedListScripInfo = (SortedList<int, CTickerPlantMCXScripInfo>)s_objScripList.GetNextNode();
											}

											//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
											ArrayList s_objArrayList					= new ArrayList();
											
											for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
											{
												short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(2,
                                                                                        m_nTimeStamp,
                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                        ref s_nExpiryFlag))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                        "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.",
                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                }

												if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
												{
													s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
												}
											}
											
											foreach(int s_nKey in s_objArrayList)
											{
												s_objSortedListScripInfo.Remove(s_nKey);
											}

											if(s_objSortedListScripInfo.Count > 2)
											{
												s_objMCXFAOScrip						= s_objSortedListScripInfo.Values[2];
												s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
											}
											else
											{
												return 0;
											}
										}
									}
								}

								// A zero FT code is logged and returned as -1. Otherwise the key
								// is built from the record's FT code, underlying identifier,
								// original expiry date, strike and option type.
								if(s_objMCXFAOScrip.m_objScripDetail.m_nFTCode == 0)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
													   "MCX FAO FT Code is 0 .",
													   (short)ERRORLOGTYPE.TYPENORMAL);
									return -1;
								}
								
								//Creating Key for sorted Queue in WatchList
								if(-1 == CMCXFAOTouchlineDetail.CreateKey(s_nSegmentID,
																			s_objMCXFAOScrip.m_objTickerPlantMsgHeader.m_nInstrumentType,
																			s_objMCXFAOScrip.m_objScripDetail.m_nFTCode,
																			s_objMCXFAOScrip.m_objScripDetail.m_nIdentifieroftheUnderlying,
																			s_objMCXFAOScrip.m_objScripDetail.m_nOriginalExpiryDate,
																			s_objMCXFAOScrip.m_objScripDetail.m_nStrikePrice,
																			s_objMCXFAOScrip.m_objScripDetail.m_btOptionType,
																			ref s_stStrKey))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
													   "CNSEFAOTouchlineDetail.CreateKey() Failed",
													   (short)ERRORLOGTYPE.TYPENORMAL);
									return -1;
								}
								//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
								//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
								if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
								{
								}
								else
								{
									// As in the other branches, only a rolling pick gets the
									// contract type and "@@" in front of the key.
									s_stStrKey							= s_nContractType + "@@" + s_stStrKey;
								}

								s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
								break;
							}
						}
						break;//END: MCX CASE
					}
					case "NCDEX":
					{
						// NCDEX uses segment id 9. Its scrip object is created before the
						// instrument-type switch so that both the dated and the rolling path can
						// fill or replace it.
						s_nSegmentID						= 9;  

						CTickerPlantNCDEXScripInfo s_objNCDEXScrip = new CTickerPlantNCDEXScripInfo();

						switch(s_stStrInstrumentType)
						{
							// Only F&O sets an instrument type. Any other text leaves it at 0, and
							// the inner F&O case below then does nothing.
							case "F&O":s_nInstrumentType				= 1;break;
						}

						switch(s_nExchange)
						{
							
							case 1:
								switch(s_stStrInstrumentType)
								{
									case "F&O":
										{
											// An empty symbol returns -1 before any lookup is
											// made.
											if(m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == "")
											{
												return -1;
											}
											int s_nExpiryTimeStamp							= 0;
											switch(s_nExchange)
											{
												case 1:
												{
													// NCDEX timestamps count seconds from 1 January
													// 1980, as NSE's do.
													DateTime s_objDefaultExpiryDate					= new DateTime(1980,1,1);
													CLINKLIST s_objScripList						= new CLINKLIST();
													if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
													{
														if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
														{
															DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
															TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
															s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
														}

														// The instrument text "OPTFUT" selects the option
														// lookup, which also takes the resolved strike and
														// the option type. Every other instrument uses the
														// lookup by symbol and timestamp only.
														if(s_stStrInstrument == "OPTFUT")
														{
															if(-1 == m_objNCDEXDataInfo.GetNCDEXOptionQuickWatch(s_stStrSymbol,s_nExpiryTimeStamp,
																	s_stStrStrikePrice,s_stStrOptionType,ref s_objNCDEXScrip))
															{
																return -1;
															}
														}
														else
														{
															if(-1 == m_objNCDEXDataInfo.GetNCDEXFAOQuickWatch(s_stStrSymbol,s_nExpiryTimeStamp,
																											ref s_objNCDEXScrip))
															{
																return -1;
															}
														}
													}
													else
													{
														//Setting the contract type for the expiry selection, either near,next or far
														if(m_ComboBoxExpiryDate.Text == "NEAR")
														{
															s_nContractType								= (int) CCommonConstants.ContractType.NEAR;
														}
														else if(m_ComboBoxExpiryDate.Text == "NEXT")
														{
															s_nContractType								= (int) CCommonConstants.ContractType.NEXT;
														}
														else if(m_ComboBoxExpiryDate.Text == "FAR")
														{
															s_nContractType								= (int) CCommonConstants.ContractType.FAR;
														}

														// The NCDEX loader takes just the symbol and the
														// first-time flag. A failure is logged and returned
														// as -1.
														if(-1 == m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(s_stStrSymbol,s_blnIsFirstTime,ref s_objScripList))
														{
															CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																			   "NCDEX  FAO GetContractTypeRecordsWithSymbol() Failed .",
																			   (short)ERRORLOGTYPE.TYPENORMAL);
															return -1;
														}
										
														if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
														{
															int s_nCount									= s_objScripList.GetNoOfNodes();
															for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
															{
																SortedList<int, CTickerPlantNCDEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCDEXScripInfo>();
																if(s_nIndex == 0)
																{
																	s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCDEXScripInfo>) s_objScripList.GetFirstNode();
																}
																else
																{
                                    s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCDEXScripInfo>)s_objScripList.GetNextNode();
																}

																//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
																ArrayList s_objArrayList					= new ArrayList();
											
																for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
																{
																	short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
                                                                    // NCDEX passes segment 9 and each entry's
                                                                    // no-delivery start date to CheckForExpiry along
                                                                    // with m_nTimeStamp and the entry key.
                                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9,
                                                                                                            m_nTimeStamp,
                                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                            s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate,
                                                                                                            ref s_nExpiryFlag))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                                            "CCommonFunctions.CheckForExpiry() for NCDEX  Failed.",
                                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                                    }
												
																	if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
																	{
																		s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
																	}
												
																}
												
																foreach(int s_nKey in s_objArrayList)
																{
																	s_objSortedListScripInfo.Remove(s_nKey);
																}

																if(s_objSortedListScripInfo.Count > 0)
																{
																	s_objNCDEXScrip							= s_objSortedListScripInfo.Values[0];
																	s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
																}
																else
																{
																	return 0;
																}
															}
														}
														else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
														{
															int s_nCount									= s_objScripList.GetNoOfNodes();
															for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
															{
																SortedList<int, CTickerPlantNCDEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCDEXScripInfo>();
																if(s_nIndex == 0)
																{
																	s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCDEXScripInfo>) s_objScripList.GetFirstNode();
																}
																else
																{
                                    s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCDEXScripInfo>)s_objScripList.GetNextNode();
																}

																//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
																ArrayList s_objArrayList					= new ArrayList();
											
																for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
																{
																	short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
                                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9,
                                                                                                            m_nTimeStamp,
                                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                            s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate,
                                                                                                            ref s_nExpiryFlag))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                                            "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                                    }

																	if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
																	{
																		s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
																	}
																}
																foreach(int s_nKey in s_objArrayList)
																{
																	s_objSortedListScripInfo.Remove(s_nKey);
																}
												
																if(s_objSortedListScripInfo.Count > 1)
																{
																	s_objNCDEXScrip							= s_objSortedListScripInfo.Values[1];
																	s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
																}
																else
																{
																	return 0;
																}
															}
														}
														else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
														{
															int s_nCount									= s_objScripList.GetNoOfNodes();
															for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
															{
																SortedList<int, CTickerPlantNCDEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCDEXScripInfo>();
																if(s_nIndex == 0)
																{
																	s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCDEXScripInfo>) s_objScripList.GetFirstNode();
																}
																else
																{

                                    s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCDEXScripInfo>)s_objScripList.GetNextNode();
																}

																//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
																ArrayList s_objArrayList					= new ArrayList();
											
																for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
																{
																	short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(9,
                                                                                                            m_nTimeStamp,
                                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                            s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate,
                                                                                                            ref s_nExpiryFlag))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                                            "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                                    }

																	if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
																	{
																		s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
																	}
												
																}
												
																foreach(int s_nKey in s_objArrayList)
																{
																	s_objSortedListScripInfo.Remove(s_nKey);
																}

																if(s_objSortedListScripInfo.Count > 2)
																{
																	s_objNCDEXScrip							= s_objSortedListScripInfo.Values[2];
																	s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
																}
																else
																{
																	return 0;
																}
															}
														}
													}
												}
												break;
											}
											// These buffers are replaced below by references to
											// the record's own arrays, so their sizes do not limit
											// what CreateKey receives.
											byte[] s_btInstrumentName						= new byte[7];
											byte[] s_btOptionType							= new byte[3];
											byte[] s_btSymbol								= new byte[11];
											byte s_btReportingSegment						= 0;//Exchange doesnt provide this for ScripSearch now.. thus OLDReportingSegment 
											
											// A zero FT code here returns 0, not -1, and no key is
											// built. The reporting segment is set to 'N' only when
											// a code exists.
											if(s_objNCDEXScrip.m_objTickerPlantSCripDetail.m_nFTCode != 0)
											{
												s_nFTCode							= s_objNCDEXScrip.m_objTickerPlantSCripDetail.m_nFTCode;
												s_btInstrumentName					= s_objNCDEXScrip.m_objTickerPlantSCripDetail.m_btInstrumentName;
												s_btOptionType						= s_objNCDEXScrip.m_objTickerPlantSCripDetail.m_btOptionType;
												s_btSymbol							= s_objNCDEXScrip.m_objTickerPlantSCripDetail.m_btSymbol;
												s_btReportingSegment				= (byte)'N';
											}
											else
											{
												return 0;
											}
											

											// The key's expiry is s_nExpiryTimeStamp as it stands.
											// That is the parsed combo date on a dated pick and
											// the chosen list key on a rolling pick; it is not
											// re-read from the record as in the MCX branches.
											if(-1 == CNCDEXFAOTouchlineDetail.CreateKey(s_nSegmentID,s_nInstrumentType,
																						s_nFTCode,s_btInstrumentName,
																						s_nExpiryTimeStamp,
																						s_objNCDEXScrip.m_objTickerPlantSCripDetail.m_nStrikePrice,
																						s_btOptionType,s_btReportingSegment,
																						s_btSymbol,ref s_stStrKey))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																	"CNCDEXFAOTouchlineDetail.CreateKey() Failed",
																	(short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}

											//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
											//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
											if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
											{
											}
											else
											{
												//Setting the contract type for the expiry selection, either near,next or far
												s_stStrKey						= s_nContractType + "@@" + s_stStrKey;
											}

											s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
											break;
										}
								}
								break;
						}
						break;
					}
					case "COMEX":
					{
						// COMEX uses segment id 5 and handles only F&O.
						s_nSegmentID						= 5;
					
						CTickerPlantCOMEXScripInfo s_objCOMEXScrip = new CTickerPlantCOMEXScripInfo();

						switch(s_stStrInstrumentType)
						{
							case "F&O":s_nInstrumentType				= 1;break;
						}

						switch(s_nExchange)
						{
							case 1:
								switch(s_stStrInstrumentType)
								{
									case "F&O":
									{
										if(m_ComboBoxSymbol.Text == "" || m_ComboBoxSymbol.Text == "")
										{
											return -1;
										}
										// Holds the exchange symbol that identifies the COMEX
										// contract inside the key. It is replaced by the record's
										// array once an FT code is found.
										byte[] s_btExchangeSymbol						= new byte[21];
										int s_nExpiryTimeStamp							= 0;
										switch(s_nExchange)
										{
											case 1:
											{
												// COMEX timestamps count seconds from 1 January
												// 1980.
												DateTime s_objDefaultExpiryDate					= new DateTime(1980,1,1);
												TickerPlant_Common.CTickerPlantPortFolioInfo s_objPortFolio	= new TickerPlant_Common.CTickerPlantPortFolioInfo();
												CLINKLIST s_objScripList						= new CLINKLIST();
								
												if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
												{
													if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
													{
														DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
														TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
														s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
													}

													switch(s_stStrSessionIndicater)
													{
														case "ETH": s_nSessionIndicator = 2;break;
														case "RTH": s_nSessionIndicator = 1;break;

													}

													// The dated COMEX lookup takes instrument, symbol,
													// option type, resolved strike, timestamp and the
													// session indicator mapped from the session text.
													if(-1 == m_objCOMEXDataInfo.GetCOMEXFAOQuickWatch(s_stStrInstrument,s_stStrSymbol,s_stStrOptionType,
																										s_stStrStrikePrice,s_nExpiryTimeStamp,s_nSessionIndicator,
																									ref s_objCOMEXScrip))
													{
														return -1;
													}
												}
												else
												{
													//Setting the contract type for the expiry selection, either near,next or far
													if(m_ComboBoxExpiryDate.Text == "NEAR")
													{
														s_nContractType							= (int) CCommonConstants.ContractType.NEAR;
													}
													else if(m_ComboBoxExpiryDate.Text == "NEXT")
													{
														s_nContractType							= (int) CCommonConstants.ContractType.NEXT;
													}
													else if(m_ComboBoxExpiryDate.Text == "FAR")
													{
														s_nContractType							= (int) CCommonConstants.ContractType.FAR;
													}

													switch(s_stStrSessionIndicater)
													{
														case "ETH": s_nSessionIndicator = 2;break;
														case "RTH": s_nSessionIndicator = 1;break;

													}
						
													// The portfolio request carries segment 5,
													// instrument type 1, symbol and instrument bytes,
													// the contract type and the session indicator. A
													// record list is therefore loaded per session.
													s_objPortFolio.m_objTickerPlantMsgHeader.m_nSegmentId		= 5;
													s_objPortFolio.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
													s_objPortFolio.m_btCodeSymbol								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
													s_objPortFolio.m_nContractType								= s_nContractType;
													s_objPortFolio.m_nSessionIndicator							= s_nSessionIndicator;
													s_objPortFolio.m_btInstrument								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

													// A failed load is logged and returned as -1.
													if(-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(s_objPortFolio,ref s_objScripList))
													{
														CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																			"COMEX FAO GetCOMEXFAOScripInfo() Failed .",
																			(short)ERRORLOGTYPE.TYPENORMAL);
														return -1;
													}
										
													if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
													{
														int s_nCount									= s_objScripList.GetNoOfNodes();
														for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
														{
															SortedList<int, CTickerPlantCOMEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantCOMEXScripInfo>();
															if(s_nIndex == 0)
															{
																s_objSortedListScripInfo				= (SortedList<int, CTickerPlantCOMEXScripInfo>) s_objScripList.GetFirstNode();
															}
															else
															{
                                s_objSortedListScripInfo = (SortedList<int, CTickerPlantCOMEXScripInfo>)s_objScripList.GetNextNode();
															}

															//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
															ArrayList s_objArrayList					= new ArrayList();
											
															for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
															{
																short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
                                                                // COMEX passes segment 5 and each entry's first
                                                                // delivery date to CheckForExpiry along with
                                                                // m_nTimeStamp and the entry key.
                                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5,
                                                                                                        m_nTimeStamp,
                                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                        s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate,
                                                                                                        ref s_nExpiryFlag))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                                        "CCommonFunctions.CheckForExpiry() for NSE  Failed.",
                                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                                }
												
																if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
																{
																	s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
																}
												
															}
												
															foreach(int s_nKey in s_objArrayList)
															{
																s_objSortedListScripInfo.Remove(s_nKey);
															}

															if(s_objSortedListScripInfo.Count > 0)
															{
																s_objCOMEXScrip							= s_objSortedListScripInfo.Values[0];
																s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
															}
															else
															{
																return 0;
															}
														}
													}
													else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
													{
														int s_nCount									= s_objScripList.GetNoOfNodes();
														for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
														{
															SortedList<int, CTickerPlantCOMEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantCOMEXScripInfo>();
															if(s_nIndex == 0)
															{
																s_objSortedListScripInfo				= (SortedList<int, CTickerPlantCOMEXScripInfo>) s_objScripList.GetFirstNode();
															}
															else
															{
                                s_objSortedListScripInfo = (SortedList<int, CTickerPlantCOMEXScripInfo>)s_objScripList.GetNextNode();
															}

															//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
															ArrayList s_objArrayList					= new ArrayList();
											
															for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
															{
																short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5,
                                                                                                        m_nTimeStamp,
                                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                        s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate,
                                                                                                        ref s_nExpiryFlag))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                                        "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                                }

																if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
																{
																	s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
																}
															}
												
															foreach(int s_nKey in s_objArrayList)
															{
																s_objSortedListScripInfo.Remove(s_nKey);
															}
												
															if(s_objSortedListScripInfo.Count > 1)
															{
																s_objCOMEXScrip							= s_objSortedListScripInfo.Values[1];
																s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
															}
															else
															{
																return 0;
															}
														}
													}
													else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
													{
														int s_nCount									= s_objScripList.GetNoOfNodes();
														for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
														{
															SortedList<int, CTickerPlantCOMEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantCOMEXScripInfo>();
															if(s_nIndex == 0)
															{
																s_objSortedListScripInfo				= (SortedList<int, CTickerPlantCOMEXScripInfo>) s_objScripList.GetFirstNode();
															}
															else
															{

                                s_objSortedListScripInfo = (SortedList<int, CTickerPlantCOMEXScripInfo>)s_objScripList.GetNextNode();
															}

															//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
															ArrayList s_objArrayList					= new ArrayList();
											
															for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
															{
																short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                                if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(5,
                                                                                                        m_nTimeStamp,
                                                                                                        s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                        s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate,
                                                                                                        ref s_nExpiryFlag))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                                        "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                                        (short)ERRORLOGTYPE.TYPENORMAL);
                                                                }

																if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
																{
																	s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
																}
												
															}
												
															foreach(int s_nKey in s_objArrayList)
															{
																s_objSortedListScripInfo.Remove(s_nKey);
															}

															if(s_objSortedListScripInfo.Count > 2)
															{
																s_objCOMEXScrip							= s_objSortedListScripInfo.Values[2];
																s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
															}
															else
															{
																return 0;
															}
														}
													}
												}
												break;
											}
										}
											// The FT code and exchange symbol are read from
											// whichever record was selected. A zero code is logged
											// and returned as -1.
											if(s_objCOMEXScrip.m_objTickerPlantCOMEXScripDetail.m_nFTCode != 0)
											{
												s_nFTCode							= s_objCOMEXScrip.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
												s_btExchangeSymbol					= s_objCOMEXScrip.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol;
												byte[] s_stSymbol					= s_objCOMEXScrip.m_objTickerPlantCOMEXScripDetail.m_btSymbol;
												string s_stTokenNumber				= TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(s_btExchangeSymbol);
												s_stTokenNumber						= s_stTokenNumber.Substring(s_stTokenNumber.LastIndexOf(':')+1).Replace("\\"," ");
											}
											else
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																					   "Error FtCode do not Exists.",
																					   (short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}

											// The COMEX key is made from segment id, instrument
											// type, FT code and the exchange symbol bytes.
											if(-1 == CCOMEXFAOTouchlineDetail.CreateKey(s_nSegmentID,s_nInstrumentType,s_nFTCode,s_btExchangeSymbol,ref s_stStrKey))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
																	"CCOMEXFAOTouchlineDetail.CreateKey() Failed",
																	(short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}

											//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
											//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
											if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
											{
											}
											else
											{
												//Setting the contract type for the expiry selection, either near,next or far
												s_stStrKey						= s_nContractType + "@@" + s_stStrKey;
											}
											s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
											break;
									}
								}
								break;
						}
						break;
					}
					case "NYMEX":
					{
						// NYMEX uses segment id 8. Its flow follows COMEX with the NYMEX data
						// object and record types.
						s_nSegmentID						= 8;
					
						CTickerPlantNYMEXScripInfo s_objNYMEXScrip	= new CTickerPlantNYMEXScripInfo();

						// For F&O the expiry must be a real selection. " -SELECT- ", "N/A" and an
						// empty text all return -1 before any lookup is made.
						if(m_ComboBoxInstrumentType.Text == "F&O")
						{
							s_nInstrumentType			= 1;

							if((m_ComboBoxExpiryDate.Text == " -SELECT- ") || 
								m_ComboBoxExpiryDate.Text == "N/A" ||
								m_ComboBoxExpiryDate.Text == "")
							{
								return -1;
							}
						}
						switch(s_nExchange)
						{
							case 1:
								if(m_ComboBoxInstrumentType.Text == "F&O")
								{
									// An empty symbol returns -1. The repeated expiry test cannot
									// fire after the check above.
									if(m_ComboBoxSymbol.Text == "" || m_ComboBoxExpiryDate.Text == "")
									{
										return -1;
									}
									switch(s_nExchange)
									{
										case 1:
										{
											int s_nExpiryTimeStamp							= 0;
											byte[] s_btExchangeSymbol						= new byte[21];
											DateTime s_objDefaultExpiryDate					= new DateTime(1980,1,1);
											TickerPlant_Common.CTickerPlantPortFolioInfo s_objPortFolio	= new TickerPlant_Common.CTickerPlantPortFolioInfo();
											CLINKLIST s_objScripList						= new CLINKLIST();
								
											if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
											{
												if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
												{
													DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
													TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
													s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
												}
												
												switch(s_stStrSessionIndicater)
												{
													case "ETH": s_nSessionIndicator = 2;break;
													case "RTH": s_nSessionIndicator = 1;break;

												}

												// The dated NYMEX lookup uses the same arguments as
												// COMEX: instrument, symbol, option type, strike,
												// timestamp and session indicator.
												if(-1 == m_objNYMEXDataInfo.GetNYMEXFAOQuickWatch(s_stStrInstrument,s_stStrSymbol,s_stStrOptionType,s_stStrStrikePrice,
																								s_nExpiryTimeStamp,s_nSessionIndicator,ref s_objNYMEXScrip))
												{
													return -1;
												}
											}
											else
											{
												//Setting the contract type for the expiry selection, either near,next or far
												if(m_ComboBoxExpiryDate.Text == "NEAR")
												{
													s_nContractType							= (int) CCommonConstants.ContractType.NEAR;
												}
												else if(m_ComboBoxExpiryDate.Text == "NEXT")
												{
													s_nContractType							= (int) CCommonConstants.ContractType.NEXT;
												}
												else if(m_ComboBoxExpiryDate.Text == "FAR")
												{
													s_nContractType							= (int) CCommonConstants.ContractType.FAR;
												}

												switch(s_stStrSessionIndicater)
												{
													case "ETH": s_nSessionIndicator = 2;break;
													case "RTH": s_nSessionIndicator = 1;break;

												}
						
												s_objPortFolio.m_objTickerPlantMsgHeader.m_nSegmentId		= 8;
												s_objPortFolio.m_objTickerPlantMsgHeader.m_nInstrumentType	= 1;
												s_objPortFolio.m_btCodeSymbol								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
												s_objPortFolio.m_nContractType								= s_nContractType;
												s_objPortFolio.m_nSessionIndicator							= s_nSessionIndicator;
												s_objPortFolio.m_btInstrument								= System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

												// The NYMEX record list is requested with a
												// portfolio of segment 8 and instrument type 1. A
												// failure is logged and returned as -1.
												if(-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(s_objPortFolio,ref s_objScripList))
												{
													CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()",
																		"GetNYMEXFAOScripInfo() Failed .",
																		(short)ERRORLOGTYPE.TYPENORMAL);
													return -1;
												}
										
												if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													int s_nCount									= s_objScripList.GetNoOfNodes();
													for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
													{
														SortedList<int, CTickerPlantNYMEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNYMEXScripInfo>();
														if(s_nIndex == 0)
														{
															s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNYMEXScripInfo>) s_objScripList.GetFirstNode();
														}
														else
														{
                              s_objSortedListScripInfo = (SortedList<int, CTickerPlantNYMEXScripInfo>)s_objScripList.GetNextNode();
														}

														//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
														ArrayList s_objArrayList					= new ArrayList();
											
														for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
														{
															short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
                                                            // NYMEX passes segment 8 and each entry's first
                                                            // delivery date to CheckForExpiry.
                                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8,
                                                                                                    m_nTimeStamp,
                                                                                                    s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                    s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate,
                                                                                                    ref s_nExpiryFlag))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()",
                                                                                    "CCommonFunctions.CheckForExpiry() for NSE  Failed.",
                                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                                            }
												
															if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
															{
																s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
															}
												
														}
												
														foreach(int s_nKey in s_objArrayList)
														{
															s_objSortedListScripInfo.Remove(s_nKey);
														}

														if(s_objSortedListScripInfo.Count > 0)
														{
															s_objNYMEXScrip							= s_objSortedListScripInfo.Values[0];
															s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
														}
														else
														{
															return 0;
														}
													}
												}
												else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													int s_nCount									= s_objScripList.GetNoOfNodes();
													for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
													{
														SortedList<int, CTickerPlantNYMEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNYMEXScripInfo>();
														if(s_nIndex == 0)
														{
															s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNYMEXScripInfo>) s_objScripList.GetFirstNode();
														}
														else
														{
                              s_objSortedListScripInfo = (SortedList<int, CTickerPlantNYMEXScripInfo>)s_objScripList.GetNextNode();
														}

														//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
														ArrayList s_objArrayList					= new ArrayList();
											
														for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
														{
															short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8,
                                                                                                    m_nTimeStamp,
                                                                                                    s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                    s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate,
                                                                                                    ref s_nExpiryFlag))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()",
                                                                                    "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                                            }

															if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
															{
																s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
															}
												
														}
												
														foreach(int s_nKey in s_objArrayList)
														{
															s_objSortedListScripInfo.Remove(s_nKey);
														}

														if(s_objSortedListScripInfo.Count > 1)
														{
															s_objNYMEXScrip							= s_objSortedListScripInfo.Values[1];
															s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
														}
														else
														{
															return 0;
														}
													}
												}
												else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
												{
													int s_nCount									= s_objScripList.GetNoOfNodes();
													for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
													{
														SortedList<int, CTickerPlantNYMEXScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNYMEXScripInfo>();
														if(s_nIndex == 0)
														{
															s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNYMEXScripInfo>) s_objScripList.GetFirstNode();
														}
														else
														{

                              s_objSortedListScripInfo = (SortedList<int, CTickerPlantNYMEXScripInfo>)s_objScripList.GetNextNode();
														}

														//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
														ArrayList s_objArrayList					= new ArrayList();
											
														for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
														{
															short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                            if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(8,
                                                                                                    m_nTimeStamp,
                                                                                                    s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                                    s_objSortedListScripInfo.Values[s_nCtr].m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate,
                                                                                                    ref s_nExpiryFlag))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()",
                                                                                    "CCommonFunctions.CheckForExpiry() for NSE Failed.",
                                                                                    (short)ERRORLOGTYPE.TYPENORMAL);
                                                            }

															if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
															{
																s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
															}
												
														}
												
														foreach(int s_nKey in s_objArrayList)
														{
															s_objSortedListScripInfo.Remove(s_nKey);
														}

														if(s_objSortedListScripInfo.Count > 2)
														{
															s_objNYMEXScrip							= s_objSortedListScripInfo.Values[2];
															s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
														}
														else
														{
															return 0;
														}
													}
												}
											}
											// A zero FT code is logged and returned as -1.
											// Otherwise the record's FT code and exchange symbol
											// feed the key.
											if(s_objNYMEXScrip.m_objTickerPlantNYMEXScripDetail.m_nFTCode != 0)
											{
												s_nFTCode							= s_objNYMEXScrip.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
												s_btExchangeSymbol					= s_objNYMEXScrip.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol;
												byte[] s_stSymbol					= s_objNYMEXScrip.m_objTickerPlantNYMEXScripDetail.m_btSymbol;												
												string s_stTokenNumber				= TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(s_btExchangeSymbol);
												s_stTokenNumber						= s_stTokenNumber.Substring(s_stTokenNumber.LastIndexOf(':')+1).Replace("\\"," ");
											}
											else
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,
																	"ProcessTimeNSalesFromfroQuickWatch()",
																	"Error FTCode do not Exists.",
																	(short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}

											// The NYMEX key takes the same four inputs as the
											// COMEX one: segment, instrument type, FT code and
											// exchange symbol bytes.
											if(-1 == CNYMEXFAOTouchlineDetail.CreateKey(s_nSegmentID,s_nInstrumentType,s_nFTCode,s_btExchangeSymbol,ref s_stStrKey))
											{
												CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessTimeNSalesFromfroQuickWatch()",
																	"CNYMEXFAOTouchlineDetail.CreateKey() Failed",
																	(short)ERRORLOGTYPE.TYPENORMAL);
												return -1;
											}

											//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
											//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
											if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
											{
											}
											else
											{
												//Setting the contract type for the expiry selection, either near,next or far
												s_stStrKey						= s_nContractType + "@@" + s_stStrKey;
											}
											s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
											break;
										}
									}
								}
								break;
						}
						break;
					}
					case "NSE-CUR":
					{
						// NSE-CUR uses segment id 35. Its strike text was resolved through the
						// double-keyed Tag table before this switch. F&O and IRD are handled.
						s_nSegmentID						= 35;

						CTickerPlantNCXFAOScripInfo s_objNCXFAOScrip = new CTickerPlantNCXFAOScripInfo();

						switch(s_stStrInstrumentType)
						{
							case "F&O":
								{
									// Currency futures and options use instrument type 1, with
									// timestamps counted from 1 January 1980.
									s_nInstrumentType				= 1;

									int s_nExpiryTimeStamp							= 0;
									DateTime s_objDefaultExpiryDate					= new DateTime(1980,1,1);
									CLINKLIST s_objScripList						= new CLINKLIST();
								
									if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
									{
										if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
										{
											DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
											TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
											s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
										}

										// The dated lookup selects by symbol, timestamp,
										// instrument, option type and resolved strike. A failure
										// returns -1 without a log entry.
										if(-1 == m_objNCXDataInfo.GetNCXFAOScrip(s_stStrSymbol,s_nExpiryTimeStamp,s_stStrInstrument,
																						s_stStrOptionType,s_stStrStrikePrice,
																						ref s_objNCXFAOScrip))
										{
											return -1;
										}
									}
									else
									{
										//Setting the contract type for the expiry selection, either near,next or far
										if(m_ComboBoxExpiryDate.Text == "NEAR")
										{
											s_nContractType			= (int) CCommonConstants.ContractType.NEAR;
										}
										else if(m_ComboBoxExpiryDate.Text == "NEXT")
										{
											s_nContractType			= (int) CCommonConstants.ContractType.NEXT;
										}
										else if(m_ComboBoxExpiryDate.Text == "FAR")
										{
											s_nContractType			= (int) CCommonConstants.ContractType.FAR;
										}

										// The loader takes only the symbol and the first-time
										// flag, with no instrument argument.
										if(-1 == m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(s_stStrSymbol,s_blnIsFirstTime,ref s_objScripList))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
												"NCX FAO GetContractTypeRecordsWithSymbol() Failed .",
												(short)ERRORLOGTYPE.TYPENORMAL);
											return -1;
										}
									
										if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
										{
											int s_nCount									= s_objScripList.GetNoOfNodes();
											for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
											{
												SortedList<int, CTickerPlantNCXFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCXFAOScripInfo>();
												if(s_nIndex == 0)
												{
													s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCXFAOScripInfo>) s_objScripList.GetFirstNode();
												}
												else
												{
                          s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCXFAOScripInfo>)s_objScripList.GetNextNode();
												}

												//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
												ArrayList s_objArrayList					= new ArrayList();
											
												for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
												{
													short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
                                                    // Segment 35 is passed to CheckForExpiry in the
                                                    // four-argument form, with m_nTimeStamp and the
                                                    // entry key only.
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35,
                                                                                            m_nTimeStamp,
                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                            ref s_nExpiryFlag))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                            "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                    }
												
													if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
													{
														s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
													}
												
												}

												foreach(int s_nKey in s_objArrayList)
												{
													s_objSortedListScripInfo.Remove(s_nKey);
												}

												if(s_objSortedListScripInfo.Count > 0)
												{
													s_objNCXFAOScrip						= s_objSortedListScripInfo.Values[0];
													s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
												}
												else
												{
													return 0;
												}
											}
										}
										else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
										{
											int s_nCount									= s_objScripList.GetNoOfNodes();
											for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
											{
												SortedList<int, CTickerPlantNCXFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCXFAOScripInfo>();
												if(s_nIndex == 0)
												{
													s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCXFAOScripInfo>) s_objScripList.GetFirstNode();
												}
												else
												{
                          s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCXFAOScripInfo>)s_objScripList.GetNextNode();
												}

												//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
												ArrayList s_objArrayList					= new ArrayList();
											
												for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
												{
													short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35,
                                                                                            m_nTimeStamp,
                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                            ref s_nExpiryFlag))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                            "CCommonFunctions.CheckForExpiry() for NCX Failed.",
                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                    }

													if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
													{
														s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
													}
												}
												
												foreach(int s_nKey in s_objArrayList)
												{
													s_objSortedListScripInfo.Remove(s_nKey);
												}
												
												if(s_objSortedListScripInfo.Count > 1)
												{
													s_objNCXFAOScrip						= s_objSortedListScripInfo.Values[1];
													s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
												}
												else
												{
													return 0;
												}
											}
										}
										else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
										{
											int s_nCount									= s_objScripList.GetNoOfNodes();
											for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
											{
												SortedList<int, CTickerPlantNCXFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCXFAOScripInfo>();
												if(s_nIndex == 0)
												{
													s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCXFAOScripInfo>) s_objScripList.GetFirstNode();
												}
												else
												{

                          s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCXFAOScripInfo>)s_objScripList.GetNextNode();
												}

												//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
												ArrayList s_objArrayList					= new ArrayList();
											
												for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
												{
													short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35,
                                                                                            m_nTimeStamp,
                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                            ref s_nExpiryFlag))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                            "CCommonFunctions.CheckForExpiry() for NCX Failed.",
                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                    }

													if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
													{
														s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
													}
												
												}
												
												foreach(int s_nKey in s_objArrayList)
												{
													s_objSortedListScripInfo.Remove(s_nKey);
												}

												if(s_objSortedListScripInfo.Count > 2)
												{
													s_objNCXFAOScrip						= s_objSortedListScripInfo.Values[2];
													s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
												}
												else
												{
													return 0;
												}
											}
										}
									}

									// A zero FT code is logged and returned as -1.
									if(s_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nFTCode == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
											"MCX FAO FT Code is 0 .",
											(short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}

									//Creating Key for sorted Queue in WatchList
									byte[] s_btInstrumentName							= new byte[7];
									byte[] s_btOptionType								= new byte[3];
									s_btInstrumentName									= s_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btInstrumentName;
									s_btOptionType										= s_objNCXFAOScrip.m_objTickerPlantScripDetail.m_btOptionType;
									int s_nStrikePrice									= s_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice;
									s_nFTCode											= s_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nFTCode;

									// The key uses the record's instrument name, strike and option
									// type, with s_nExpiryTimeStamp taken as parsed or as the
									// chosen list key.
									if(-1 == CNCXFAOTouchlineDetail.CreateKey(s_nSegmentID,s_nInstrumentType,
										s_nFTCode,s_btInstrumentName,
										s_nExpiryTimeStamp,s_objNCXFAOScrip.m_objTickerPlantScripDetail.m_nStrikePrice,
										s_btOptionType,ref s_stStrKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
											"CNCXFAOTouchlineDetail.CreateKey() Failed.",
											(short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}

									//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
									//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
									if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
									{
									}
									else
									{
										//Setting the contract type for the expiry selection, either near,next or far
										s_stStrKey						= s_nContractType + "@@" + s_stStrKey;
									}
									s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);

									break;
								}
							case "IRD":
								{
									// IRD uses instrument type 2. It shares the NSE-CUR record
									// type, loader and key builder with the F&O case.
									s_nInstrumentType				= 2;
									CTickerPlantNCXFAOScripInfo s_objIRDScripInfo = new CTickerPlantNCXFAOScripInfo();

									int s_nExpiryTimeStamp							= 0;
									CLINKLIST s_objScripList						= new CLINKLIST();
								
									if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
									{
										if(s_stStrExpiryDate != null && s_stStrExpiryDate != "")
										{
											DateTime s_objDefaultExpiryDate					= new DateTime(1980,1,1);
											DateTime s_objDateTimeExpiryDate			= System.Convert.ToDateTime(s_stStrExpiryDate);
											TimeSpan s_objTimeSpanExpiryDate			= s_objDateTimeExpiryDate.Subtract(s_objDefaultExpiryDate);
											s_nExpiryTimeStamp							= (int)s_objTimeSpanExpiryDate.TotalSeconds;
										}

										// The dated IRD lookup takes symbol, instrument and
										// timestamp only. Strike and option type do not select the
										// record.
										if(-1 == m_objNCXDataInfo.GetNCXIRDScrip(s_stStrSymbol,s_stStrInstrument,s_nExpiryTimeStamp,ref s_objIRDScripInfo))
										{
											return -1;
										}
									}
									else
									{
										//Setting the contract type for the expiry selection, either near,next or far
										if(m_ComboBoxExpiryDate.Text == "NEAR")
										{
											s_nContractType			= (int) CCommonConstants.ContractType.NEAR;
										}
										else if(m_ComboBoxExpiryDate.Text == "NEXT")
										{
											s_nContractType			= (int) CCommonConstants.ContractType.NEXT;
										}
										else if(m_ComboBoxExpiryDate.Text == "FAR")
										{
											s_nContractType			= (int) CCommonConstants.ContractType.FAR;
										}

										// This is the same loader call as the F&O case. The
										// instrument type is not among its arguments, so the list
										// is not narrowed to IRD by this call.
										if(-1 == m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(s_stStrSymbol,s_blnIsFirstTime,ref s_objScripList))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
												"NCX FAO GetContractTypeRecordsWithSymbol() Failed .",
												(short)ERRORLOGTYPE.TYPENORMAL);
											return -1;
										}
									
										if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEAR))
										{
											int s_nCount									= s_objScripList.GetNoOfNodes();
											for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
											{
												SortedList<int, CTickerPlantNCXFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCXFAOScripInfo>();
												if(s_nIndex == 0)
												{
													s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCXFAOScripInfo>) s_objScripList.GetFirstNode();
												}
												else
												{
                          s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCXFAOScripInfo>)s_objScripList.GetNextNode();
												}

												//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
												ArrayList s_objArrayList					= new ArrayList();
											
												for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
												{
													short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35,
                                                                                            m_nTimeStamp,
                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                            ref s_nExpiryFlag))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                            "CCommonFunctions.CheckForExpiry() for MCX Failed.",
                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                    }
												
													if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
													{
														s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
													}
												
												}

												foreach(int s_nKey in s_objArrayList)
												{
													s_objSortedListScripInfo.Remove(s_nKey);
												}

												if(s_objSortedListScripInfo.Count > 0)
												{
													s_objIRDScripInfo						= s_objSortedListScripInfo.Values[0];
													s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[0];
												}
												else
												{
													return 0;
												}
											}
										}
										else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.NEXT))
										{
											int s_nCount									= s_objScripList.GetNoOfNodes();
											for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
											{
												SortedList<int, CTickerPlantNCXFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCXFAOScripInfo>();
												if(s_nIndex == 0)
												{
													s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCXFAOScripInfo>) s_objScripList.GetFirstNode();
												}
												else
												{
                          s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCXFAOScripInfo>)s_objScripList.GetNextNode();
												}

												//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
												ArrayList s_objArrayList					= new ArrayList();
											
												for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
												{
													short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35,
                                                                                            m_nTimeStamp,
                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                            ref s_nExpiryFlag))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                            "CCommonFunctions.CheckForExpiry() for NCX Failed.",
                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                    }

													if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
													{
														s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
													}
												}
												
												foreach(int s_nKey in s_objArrayList)
												{
													s_objSortedListScripInfo.Remove(s_nKey);
												}
												
												if(s_objSortedListScripInfo.Count > 1)
												{
													s_objIRDScripInfo						= s_objSortedListScripInfo.Values[1];
													s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[1];
												}
												else
												{
													return 0;
												}
											}
										}
										else if(s_nContractType == System.Convert.ToInt32(CCommonConstants.ContractType.FAR))
										{
											int s_nCount									= s_objScripList.GetNoOfNodes();
											for(int s_nIndex = 0;s_nIndex < s_nCount;s_nIndex++)
											{
												SortedList<int, CTickerPlantNCXFAOScripInfo> s_objSortedListScripInfo	= new SortedList<int, CTickerPlantNCXFAOScripInfo>();
												if(s_nIndex == 0)
												{
													s_objSortedListScripInfo				= (SortedList<int, CTickerPlantNCXFAOScripInfo>) s_objScripList.GetFirstNode();
												}
												else
												{

                          s_objSortedListScripInfo = (SortedList<int, CTickerPlantNCXFAOScripInfo>)s_objScripList.GetNextNode();
												}

												//Adding Keys of the Expired Scrips in the ArrayList to remove them from the SortedList
												ArrayList s_objArrayList					= new ArrayList();
											
												for(int s_nCtr=0;s_nCtr < (s_objSortedListScripInfo.Count);s_nCtr++)
												{
													short s_nExpiryFlag						= (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE;	
                                                    if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry(35,
                                                                                            m_nTimeStamp,
                                                                                            s_objSortedListScripInfo.Keys[s_nCtr],
                                                                                            ref s_nExpiryFlag))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
                                                                            "CCommonFunctions.CheckForExpiry() for NCX Failed.",
                                                                            (short)ERRORLOGTYPE.TYPENORMAL);
                                                    }

													if(s_nExpiryFlag != (short) CCommonConstants.ExpiryFlag.NOT_APPLICABLE)
													{
														s_objArrayList.Add(s_objSortedListScripInfo.Keys[s_nCtr]);
													}
												
												}
												
												foreach(int s_nKey in s_objArrayList)
												{
													s_objSortedListScripInfo.Remove(s_nKey);
												}

												if(s_objSortedListScripInfo.Count > 2)
												{
													s_objIRDScripInfo						= s_objSortedListScripInfo.Values[2];
													s_nExpiryTimeStamp						= s_objSortedListScripInfo.Keys[2];
												}
												else
												{
													return 0;
												}
											}
										}
									}

									// A zero FT code is logged and returned as -1 before any key
									// is built.
									if(s_objIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
											"MCX FAO FT Code is 0 .",
											(short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}

									//Creating Key for sorted Queue in WatchList
									byte[] s_btInstrumentName							= new byte[7];
									byte[] s_btOptionType								= new byte[3];
									s_btInstrumentName									= s_objIRDScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName;
									s_btOptionType										= s_objIRDScripInfo.m_objTickerPlantScripDetail.m_btOptionType;
									int s_nStrikePrice									= s_objIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice;
									s_nFTCode											= s_objIRDScripInfo.m_objTickerPlantScripDetail.m_nFTCode;

									// The IRD key is built like the currency key but with
									// instrument type 2, so the two instrument types give
									// different keys.
									if(-1 == CNCXFAOTouchlineDetail.CreateKey(s_nSegmentID,s_nInstrumentType,
										s_nFTCode,s_btInstrumentName,
										s_nExpiryTimeStamp,s_objIRDScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice,
										s_btOptionType,ref s_stStrKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "TickWatchAdd()",
											"CNCXFAOTouchlineDetail.CreateKey() Failed.",
											(short)ERRORLOGTYPE.TYPENORMAL);
										return -1;
									}

									//Since we are changing the Key by appending the {Expiry Type} for displaying all the     
									//Scrips on ONCE.(A Identifier has to be there in the departure to identify the Scrip.)
								
									if(m_ComboBoxExpiryDate.Text != "NEAR" && m_ComboBoxExpiryDate.Text != "NEXT" && m_ComboBoxExpiryDate.Text != "FAR")
									{
									}
									else
									{
										//Setting the contract type for the expiry selection, either near,next or far
										s_stStrKey						= s_nContractType + "@@" + s_stStrKey;
									}
									// The window receives segment 35 and instrument type 2 with
									// the key, which carries the prefix only for a rolling pick.
									s_QuickWatch.ShowInfoFromQuickWatch(s_nSegmentID, s_nInstrumentType, s_nExchange, s_stStrKey);
								break;
							}
						}
						break;
					}
				}
				// Also reached when the exchange or instrument type text matches no case. Then no
				// lookup is made and the window is not called, yet the result is the same 0.
				return 0;
			}
			catch(Exception ex)
			{
				// Every exception, such as a parse failure, a bad cast from a list node or a
				// missing map key, is logged and turned into -1.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "StrategyOptimzerAdd()",
									ex.Message,
									(short)ERRORLOGTYPE.TYPENORMAL);
				return -1;//Failed to AddWatch
			}
		}
	}
}
