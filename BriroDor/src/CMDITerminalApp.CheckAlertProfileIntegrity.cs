/*
 * Checks whether the alert profile in m_objHashTableAlertData keeps the market-watch broadcast
 * total within m_nMaxBCastLimitFoMarketwatch. It returns -1 when the total would exceed that
 * limit, and 0 otherwise. Each distinct alert key is split on '|' and dispatched on its first two
 * numeric fields. It is then filtered by IsUserPrivilegesAllowed and, for dated contracts, by
 * CheckForExpiry against m_nTimeStamp, and rebuilt into a broadcast key by the matching CreateKey.
 * That key is looked up in m_objControlBCastMonitor and m_objAlertInfoHashTable, and a boolean
 * from m_objHashAlertRecords picks which of two counters may rise. After the loop the counters
 * adjust m_nBCastSentForMarketWatch for the final comparison; some CreateKey failures return -1
 * early and any exception returns 0.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using TickerPlant_Common;
using TickerPlant_UI;
using System.Resources;


namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
		
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns -1 when m_nBCastSentForMarketWatch minus nMarketwatchAlertCount plus
		/// nMarketwatchScripCount exceeds m_nMaxBCastLimitFoMarketwatch, or when one of the
		/// branches that treat a failed CreateKey as fatal hits that failure. Otherwise it returns
		/// 0. It takes no arguments and assigns no field itself. Every counter, parsed field and
		/// built key is a local, so calling it twice against unchanged tables recomputes the same
		/// counts from scratch rather than accumulating them.
		/// </summary>
		short CheckAlertProfileIntegrity()
		{
			// All of the work sits inside one try. Any exception ends the method with 0, the same
			// value a passing check returns, and drops the counts gathered so far. That includes
			// IndexOutOfRangeException from a key with too few fields, FormatException or
			// OverflowException from Convert, InvalidCastException from a non-CAlertData value or
			// a non-boolean flag, and NullReferenceException from a null entry or key.
			try
			{
				CAlertData objAlertData;
				// Receives each branch's broadcast key through ref from CreateKey and is then
				// trimmed for every lookup. It is declared once outside the loop. Some branches
				// clear it to an empty string before calling CreateKey, while others pass in
				// whatever key the previous entry produced, so the incoming value differs by
				// branch.
				string strAlertKey="";
				// Only -1 is ever stored here, and each store is followed at once by returning it.
				// The passing paths and the catch return the literal 0 instead.
				short nError=0;
				// Output of CheckForExpiry: a 0 left in it skips the entry. It lives across loop
				// iterations. Many branches set it to 1 just before their expiry test so that test
				// starts from a known value. Others call CheckForExpiry without resetting it, so
				// the value they pass in is whatever an earlier entry left behind. Which value
				// that is depends on enumeration order.
				short i2RetVal=0;
				// Interval, alert type and field type come from fields 0, 1 and 2 of every key.
				// The remaining numeric locals are reloaded from branch-specific positions, which
				// differ by market. For example, the expiry date is read from field 5 in some
				// cases, field 6 in others, and fields 7 or 8 elsewhere.
				int i1Interval=0;
				int i1AlertType=0;
				int i1FieldTypeID=0;
				// Field 3 is parsed into nToken for every key before dispatch. Only the branch
				// that calls GetACEFAOScripInfo reads nToken itself; the other branches parse
				// field 3 again into nSegment or nInstrument.
				int nToken=0;
				int nSegment=0;
				int nInstrument=0;
				int nExpiryDate=0;
				int nStrikePrice=0;
				int nSymToken=0;
				// The text fields a branch needs are turned into byte arrays with ASCII encoding
				// before they reach CreateKey. That encoder replaces any non-ASCII character with
				// '?', so two keys that differ only in such characters can produce the same byte
				// input.
				byte[] szMktInd=null;
				byte[] szSymbol=null;
				byte[] szSeries=null;
				byte[] szOptionType=null;
				byte[] szSLBMToken=null;
				// Filled only from the first character of field 10 in the branch that passes a
				// market-type byte to CreateKey.
				byte byMarketType=0;
				// Replaced with a new instance on every entry of its case, before the privilege
				// test. It is filled by GetACEFAOScripInfo and read for the security type and
				// expiry date; no other case touches it.
				TickerPlant_ACE.CTickerPlantACEScripInfo objLorvaDexACEScripInfo=null;

				// Holds the '|'-separated pieces of the current alert key; it is indexed directly,
				// with no length check.
				string[] strArrData;
				string strKey="";

				// Walks the values of m_objHashTableAlertData in hashtable order, which is
				// unspecified. The counter totals do not depend on that order. Two things can:
				// which early return fires first when one entry throws and another fails a fatal
				// CreateKey, and the i2RetVal value carried from one entry into the next.
				IDictionaryEnumerator enumDisp = m_objHashTableAlertData.GetEnumerator();

				// Added to the sent count in the final test. It rises when IsKeyExistForFixedBCast
				// returns 0 for the trimmed broadcast key and, in most branches,
				// m_objHashAlertRecords also holds true for the alert key.
				int nMarketwatchScripCount=0;
				// Subtracted from the sent count in the final test. It rises when
				// IsLastInstancesForFixedBCast returns 0, the trimmed broadcast key is present in
				// m_objAlertInfoHashTable, and the alert key is either missing from
				// m_objHashAlertRecords or mapped to false.
				int nMarketwatchAlertCount=0;
				// Rises once for every entry that passes its privilege, field-type and expiry
				// filters and gets a broadcast key, whether or not either of the other two
				// counters moved.
				int nTotalAlertCount=0;

				// Alert keys already handled. ArrayList.Contains is a linear scan, so n entries
				// cost up to n(n-1)/2 string comparisons; 1,000 entries cost about 499,500.
				ArrayList AlertKeylists=new ArrayList();

				// Receives the converted m_nSecurityType of an ACE scrip; only a value of 1 there
				// triggers that case's expiry test.
				int InstrumentType=0;

				// Each pass handles one CAlertData. Inside the nested switches, continue belongs
				// to this while loop, so it abandons the current entry and moves to the next.
				// Every continue comes before any counter is touched. A break only leaves the
				// innermost switch it sits in.
				while (enumDisp.MoveNext())
				{
					// The explicit cast throws InvalidCastException for a value that is not a
					// CAlertData, which the catch turns into a 0 result.
					objAlertData = (CAlertData)enumDisp.Value;

					// Hashtable entries that share the same m_strKey are counted once. The first
					// reaches the switch, and later ones fail this test and add nothing to any
					// counter.
					if(!AlertKeylists.Contains(objAlertData.m_strKey))
					{
						// The key is recorded as seen before it is parsed or filtered, so a key
						// skipped for privileges or expiry is not reconsidered when a duplicate
						// appears later.
						AlertKeylists.Add(objAlertData.m_strKey);

						strKey= objAlertData.m_strKey;
						// The key is split on '|' with empty pieces kept. For example, "1||3|4"
						// yields four fields with "" at index 1, and Convert.ToInt32("") throws
						// FormatException, which leads to the catch.
						strArrData=strKey.Split(new Char []{'|'});
				
						// Fields 0 to 3 are parsed before any branch runs, so a key with fewer
						// than four fields throws IndexOutOfRangeException here. Field 0 selects
						// the outer case, field 1 the alert-type case and field 2 the field-type
						// case.
						i1Interval=Convert.ToInt32(strArrData[0]);
						i1AlertType = Convert.ToInt32(strArrData[1]);
						i1FieldTypeID=Convert.ToInt32(strArrData[2]);
						nToken=Convert.ToInt32(strArrData[3]);

						// Dispatches on field 0. A value matching no case leaves the switch with
						// nothing counted. Every case ends with the same two counting blocks. The
						// cases differ in privilege tests, field positions, expiry handling, and
						// whether a failed CreateKey skips only this entry or fails the whole
						// check.
						switch(i1Interval)
						{
							case (int) TERMINAL_BROADCAST_TYPE.BSE:
								// This case accepts only the MARKET alert type; any other alert
								// type is skipped before fields beyond 3 are used.
								if(i1AlertType != (int)TERMINAL_BSE_EQUITY_ALERT_TYPE.MARKET)
								{
									continue;
								}
								// Only MARKET_PICTURE and INDICES field types are handled. Any
								// other field type leaves this inner switch and reaches the outer
								// break with nothing counted and no total increment.
								switch(i1FieldTypeID)
								{
									case (int)TERMINAL_BSE_FIELD_TYPE.MARKET_PICTURE:
									{
										//UserPrivilege Check
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BSE,(int)TERMINAL_BSE_EQUITY_ALERT_TYPE.MARKET) == 0)
										{
											// A 0 from IsUserPrivilegesAllowed for the pair (BSE,
											// MARKET) skips the entry; any other return lets it
											// continue.
											continue;	
										}
										// nInstrument is read from field 3, the same text already
										// parsed into nToken.
										nInstrument=Convert.ToInt32(strArrData[3]);
										// Builds the broadcast key from interval, alert type and
										// instrument. A -1 return skips only this entry; the
										// branches that log and return -1 on the same failure
										// instead fail the whole check.
										if( -1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
										{
											continue; 
										}
										// The scrip counter needs three things at once: the
										// monitor returns 0 for the trimmed broadcast key, the
										// original alert key is present in m_objHashAlertRecords,
										// and its stored value unboxes to true. If the stored
										// value is not a boolean, the (bool) cast throws and the
										// method ends with 0.
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										// The alert counter needs IsLastInstancesForFixedBCast to
										// return 0 for the trimmed broadcast key and that key to
										// exist in m_objAlertInfoHashTable. Both lookups use the
										// broadcast key, while the flag lookup that follows uses
										// the original alert key from field text.
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													// Together the two blocks raise at most one counter
													// per entry: a true flag can raise only the scrip
													// count, and a false or missing flag only the alert
													// count. For example, with the flag true and both
													// monitor calls returning 0, the entry adds 1 to
													// nMarketwatchScripCount and nothing to
													// nMarketwatchAlertCount.
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													// An alert key absent from m_objHashAlertRecords
													// counts here exactly as one stored as false.
													nMarketwatchAlertCount++;
												}
											}
										}
										// Reached by every entry of this field type that got a
										// broadcast key, whether or not either counter moved.
										nTotalAlertCount++;
										break;
									}
									// Index entries pass if either the MARKET or the LIVEINDEX
									// privilege is granted; only when both calls return 0 is the
									// entry skipped.
									case (int)TERMINAL_BSE_FIELD_TYPE.INDICES:
									{
										//UserPrivilege Check
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BSE,(int)TERMINAL_BSE_EQUITY_ALERT_TYPE.MARKET) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BSE,(int)TERMINAL_BSE_EQUITY_ALERT_TYPE.LIVEINDEX) == 0)
										{
											continue;	
										}
										nInstrument=Convert.ToInt32(strArrData[3]);
										// Uses the indices key class with the same three inputs as
										// the market-picture branch, so the two field types
										// produce keys from different builders even for the same
										// instrument number.
										if( -1 == TickerPlant_BSE.CBSEEQIndicesInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								// Leaves the outer switch once the field-type switch is done,
								// including when no field type matched.
								break;
							// This case switches on alert type first and only then on field type.
							// The privilege test therefore happens once per alert type, before the
							// field type is known.
							case (int) TERMINAL_BROADCAST_TYPE.MCX_UPPER:
								switch(i1AlertType)
								{
									case (int)TERMINAL_MCX_ALERT_TYPE.FAO_TOUCHLINE:
									{
										//UserPrivilege Check
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.MCX_UPPER,(int)TERMINAL_MCX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
										{
											// This one privilege test guards both the TOUCHLINE
											// and INDEX field types handled inside this alert
											// type.
											continue;	
										}
										switch(i1FieldTypeID)
										{
											case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
												// The flag is set to 1 first, so a CheckForExpiry
												// that does not store 0 leaves the entry counted as
												// live.
												i2RetVal = 1;
												// Touchline keys here are laid out as: field 3
												// segment, 4 instrument, 5 expiry date, 6 strike
												// price, 7 token text. The strike price and token
												// text are read only after the expiry test, so an
												// expired contract with a malformed strike is
												// skipped quietly instead of throwing.
												nSegment = Convert.ToInt32(strArrData[3]);
												nInstrument = Convert.ToInt32(strArrData[4]);
												nExpiryDate = Convert.ToInt32(strArrData[5]);

												//check the expiry date of contract
												if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.MCX_UPPER, m_nTimeStamp,nExpiryDate, ref i2RetVal) || i2RetVal==0)
												{
													// In this branch CheckForExpiry runs even when the
													// expiry date is 0. Either a -1 return or a 0 left
													// in i2RetVal skips the entry.
													continue; //contract expired
												}

												// Field 6 is parsed only for contracts that survived
												// the expiry test.
												nStrikePrice=Convert.ToInt32(strArrData[6]);
												szSLBMToken= System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
												// The touchline key combines interval, alert type,
												// segment, instrument, expiry, strike and the token
												// bytes. A -1 return skips the entry rather than
												// failing the check.
												if( -1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,nExpiryDate,nStrikePrice,szSLBMToken,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
											// Index entries under this alert type take only field
											// 3 as the instrument and have no expiry test.
											case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
												nInstrument=Convert.ToInt32(strArrData[3]);
												// Index keys come from the index key class with
												// three inputs. Because the alert type is one of
												// them, index keys under FAO_TOUCHLINE and
												// SPOT_TOUCHLINE can differ even for the same field
												// 3.
												if( -1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
										}
										// Ends this alert type after its field-type switch; an
										// unhandled field type falls through to here with nothing
										// counted.
										break;
									}
									case (int)TERMINAL_MCX_ALERT_TYPE.SPOT_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.MCX_UPPER,(int)TERMINAL_MCX_ALERT_TYPE.SPOT_TOUCHLINE) == 0)
										{
											// The spot privilege is checked separately from the
											// FAO privilege, so a user may be allowed one alert
											// type and denied the other.
											continue;	
										}
										switch(i1FieldTypeID)
										{
											case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
												// The key is cleared before this CreateKey call, so
												// no key from the previous entry is passed in.
												strAlertKey="";
												// Spot touchline keys use field 3 as segment and
												// field 4 as instrument; there is no expiry date in
												// this layout.
												nSegment = Convert.ToInt32(strArrData[3]);
												nInstrument = Convert.ToInt32(strArrData[4]);
												if( -1 == TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,
													nInstrument,ref strAlertKey) )
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
											case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
												// Field 3 goes into nSegment here but is passed
												// where the FAO index branch passes nInstrument.
												// Both hold the same field, so the index key builder
												// sees the same third argument in either branch.
												nSegment = Convert.ToInt32(strArrData[3]);
												if( -1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(i1Interval,i1AlertType,nSegment,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
										}
										break;
									}
								}
								break;
							// This case dispatches on alert type and then on field type;
							// FAO_TOUCHLINE and SPOT_TOUCHLINE each have their own privilege test.
							case (int) TERMINAL_BROADCAST_TYPE.NCDEX:
								switch(i1AlertType)
								{
									case (int)TERMINAL_NCDEX_ALERT_TYPE.FAO_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NCDEX,(int)TERMINAL_NCDEX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
										{
											continue;	
										}
										switch(i1FieldTypeID)
										{
											case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
												// Both the flag and the key are reset before this
												// branch's expiry test and CreateKey call.
												i2RetVal = 1;
												strAlertKey = "";
												// Layout for these keys: field 3 segment, 4 symbol,
												// 5 expiry, 6 strike, 7 option type, 9 series; field
												// 8 is not read. Field 9 is read before the expiry
												// test, so a key with fewer than ten fields throws
												// and ends the method with 0 even if the contract
												// has expired.
												nSegment = Convert.ToInt32(strArrData[3]);
												szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
												nExpiryDate = Convert.ToInt32(strArrData[5]);
												szSeries = System.Text.Encoding.ASCII.GetBytes(strArrData[9]);

												//check the expiry date of contract
												if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.NCDEX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0)
												{
													// As in the other touchline branch that resets the
													// flag, CheckForExpiry runs here whatever the expiry
													// date, and either a -1 return or a 0 flag skips the
													// entry.
													continue; //contract expired
												}

												// Strike price and option type are parsed only after
												// the contract passed the expiry test.
												nStrikePrice = Convert.ToInt32(strArrData[6]);
												szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
												// Besides the parsed fields, the key builder
												// receives the character 'N' converted to a byte as
												// a fixed argument. A -1 return skips this entry.
												if( -1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,szSymbol,nExpiryDate,nStrikePrice,szOptionType,Convert.ToByte('N'),szSeries,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
											// Index entries take field 3 as instrument, with no
											// privilege test beyond the alert type's and no expiry
											// test.
											case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
												nInstrument = Convert.ToInt32(strArrData[3]);
												// The same index key class serves both alert types
												// of this case; only the alert-type argument tells
												// the two keys apart.
												if( -1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
										}
										// Ends the FAO_TOUCHLINE alert type; field types other
										// than TOUCHLINE and INDEX add nothing.
										break;
									}
									case (int)TERMINAL_NCDEX_ALERT_TYPE.SPOT_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NCDEX,(int)TERMINAL_NCDEX_ALERT_TYPE.SPOT_TOUCHLINE) == 0)
										{
											continue;	
										}
										switch(i1FieldTypeID)
										{
											case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
												// The key is cleared first so this CreateKey starts
												// from an empty string.
												strAlertKey = "";
												// Spot touchline keys use field 3 as instrument and
												// field 4 as the market-indicator text.
												nInstrument = Convert.ToInt32(strArrData[3]);
												szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
												// The spot key builder takes interval, alert type,
												// instrument and market indicator. A -1 return skips
												// the entry.
												if( -1 == TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
											case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
												// Same field use and key class as the INDEX branch
												// under FAO_TOUCHLINE.
												nInstrument = Convert.ToInt32(strArrData[3]);
												if( -1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
										}
										// Ends the SPOT_TOUCHLINE alert type for this case.
										break;
									}
								}
								break;
							// In this combined test the privilege is queried only when the alert
							// type already matches, because || stops at the first true operand. A
							// mismatched alert type or a 0 privilege skips the entry.
							case (int) TERMINAL_BROADCAST_TYPE.COMEX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_COMEX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.COMEX,(int)TERMINAL_COMEX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								// Only the TOUCHLINE field type is accepted; any other field type
								// is skipped.
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								// Both the flag and the expiry date are reset. If GetExpiryDate
								// succeeds without storing a date, the expiry test is then
								// bypassed instead of reusing the previous entry's date.
								i2RetVal = 1;
								nExpiryDate = 0;
								nInstrument = Convert.ToInt32(strArrData[3]);
								// Field 3 is the instrument and field 4 the market indicator.
								// Together they serve as the lookup key for the expiry date and as
								// inputs to the broadcast key.
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								// The expiry date comes from m_objCOMEXDataInfo rather than from
								// the alert key; a -1 from the lookup skips the entry.
								if(-1 == m_objCOMEXDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
								{
									continue;
								}
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.COMEX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									// The test runs only for a nonzero date. For example, a
									// returned date of 0 bypasses CheckForExpiry and the entry
									// goes on to CreateKey with the flag still 1.
									continue; //contract expired
								}
								// The broadcast key uses only interval, alert type, instrument and
								// market indicator; the looked-up expiry date does not go into it.
								if(-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Follows the preceding case step for step. Only the enum values, the
							// m_objNYMEXDataInfo lookup and the key class differ.
							case (int) TERMINAL_BROADCAST_TYPE.NYMEX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_NYMEX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NYMEX,(int)TERMINAL_NYMEX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								nExpiryDate = 0;
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								// A -1 from this data object's expiry lookup skips the entry
								// before any expiry test.
								if(-1 == m_objNYMEXDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
								{
									continue;
								}
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.NYMEX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									// A nonzero date that CheckForExpiry rejects, by returning -1
									// or storing 0 in the flag, skips the entry.
									continue; //contract expired
								}
								if(-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Within this case the EQUITY alert type checks privileges per field
							// type, while FAO, WDM and CORPBOND check once per alert type.
							case (int) TERMINAL_BROADCAST_TYPE.NSE:
								switch(i1AlertType)
								{
									case (int) TERMINAL_NSE_EQUITY_ALERT_TYPE.EQUITY:
									{
										switch(i1FieldTypeID)
										{
											case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
												//UserPrivilegeCheck
												if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
													((int)TERMINAL_BROADCAST_TYPE.NSE,
													(int)TERMINAL_NSE_EQUITY_ALERT_TYPE.EQUITY) == 0)
												{
													// Touchline entries need the EQUITY privilege. Index
													// entries below accept EQUITY or LIVEINDEX instead.
													continue;	
												}
												// Field 3 is the segment and field 4 the market
												// indicator. The key builder also gets the character
												// 'N' as a fixed byte argument.
												nSegment = Convert.ToInt32(strArrData[3]);
												szMktInd=System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
												if( -1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(i1Interval, i1AlertType, nSegment, 
													szMktInd, Convert.ToByte('N'), ref strAlertKey) )
												{
													// A failed key build here skips only this entry,
													// unlike the FAO, WDM and CORPBOND alert types of
													// this case, which fail the whole check.
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
											case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
												//UserPrivilege Check
												if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NSE,(int)TERMINAL_NSE_EQUITY_ALERT_TYPE.EQUITY) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NSE,(int)TERMINAL_NSE_DERIVATIVES_ALERT_TYPE.LIVEINDEX) == 0)
												{
													// LIVEINDEX is taken from the derivatives alert-type
													// enum while EQUITY is from the equity enum. The
													// entry is skipped only when both privileges return
													// 0.
													continue;	
												}
												nInstrument = Convert.ToInt32(strArrData[3]);
												if( -1 == TickerPlant_NSE.CNSEEQIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey) )
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													// In this branch the scrip counter rises whenever
													// IsKeyExistForFixedBCast returns 0, without
													// consulting m_objHashAlertRecords. An entry can
													// therefore add to both counters. For example, with
													// both monitor calls 0, the key present in
													// m_objAlertInfoHashTable and the flag false, the
													// entry adds 1 to each counter, and the two cancel
													// in the final sum.
													nMarketwatchScripCount++;
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
										}
										break;
									}
									// FAO keys read field 3 segment, 4 symbol, 5 expiry, 6 strike
									// and 7 option type. All five are parsed before the expiry
									// test, so any malformed field throws even for expired
									// contracts.
									case ((int)TERMINAL_NSE_EQUITY_ALERT_TYPE.FAO ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NSE,(int)TERMINAL_NSE_EQUITY_ALERT_TYPE.FAO) == 0)
										{
											continue;	
										}
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										nSegment = Convert.ToInt32(strArrData[3]);
										nStrikePrice = Convert.ToInt32(strArrData[6]);
										nExpiryDate = Convert.ToInt32(strArrData[5]);

										//check the expiry date of contract
										if (nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.NSE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											// The test runs only for a nonzero expiry date.
											// i2RetVal is not reset in this branch, so
											// CheckForExpiry receives whatever value an earlier
											// entry left in it.
											continue; //contract expired
										}

										if( -1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,
											szSymbol,nExpiryDate,nStrikePrice,szOptionType,ref strAlertKey) )
										{
											// A failed key build is logged and ends the whole
											// check with -1 at once. Counts gathered for earlier
											// entries are discarded.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CNSEFAOTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}// case ((int)TERMINAL_NSE_EQUITY_ALERT_TYPE.FAO )

									// WDM keys use field 3 as segment and field 4 as market
									// indicator, with no expiry test.
									case ((int)TERMINAL_NSE_EQUITY_ALERT_TYPE.WDM):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NSE,(int)TERMINAL_NSE_EQUITY_ALERT_TYPE.WDM) == 0)
										{
											continue;	
										}

										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										nSegment = Convert.ToInt32(strArrData[3]);
										if( -1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,szMktInd
											,ref strAlertKey))
										{
											// As with FAO, a failed key build is logged and the
											// method returns -1 without looking at further
											// entries.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CNSEWDMTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}

									// CORPBOND keys have the same two-field layout as WDM but use
									// their own privilege value and key class.
									case ((int)TERMINAL_NSE_EQUITY_ALERT_TYPE.CORPBOND):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NSE,(int)TERMINAL_NSE_EQUITY_ALERT_TYPE.CORPBOND) == 0)
										{
											continue;	
										}

										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										nSegment = Convert.ToInt32(strArrData[3]);
										if( -1 == TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(i1Interval,
											i1AlertType,nSegment,szMktInd,ref strAlertKey) )
										{
											// This failure is also fatal to the check and is
											// logged before returning -1.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CNSECORPBONDTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// Both alert types of this case read the same fields and differ in
							// privilege value and key class.
							case (int) TERMINAL_BROADCAST_TYPE.NCX:
								switch(i1AlertType)
								{
									case ((int)TERMINAL_NCX_ALERT_TYPE.FAO ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NCX,(int)TERMINAL_NCX_ALERT_TYPE.FAO) == 0)
										{
											continue;	
										}
										// Layout: field 3 segment, 4 symbol, 5 expiry, 6 strike, 7
										// option type. All are parsed before the expiry test.
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										nSegment = Convert.ToInt32(strArrData[3]);
										nStrikePrice = Convert.ToInt32(strArrData[6]);
										nExpiryDate = Convert.ToInt32(strArrData[5]);

										//check the expiry date of contract
										if (nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.
											CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.NCX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											// The test is skipped for a zero date. The flag is not
											// reset first, so its incoming value is carried over
											// from a previous entry.
											continue; //contract expired
										}

										if( -1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(i1Interval
											,i1AlertType,nSegment,szSymbol,nExpiryDate,nStrikePrice
											,szOptionType,ref strAlertKey) )
										{
											// A failed key build is logged and returns -1 for the
											// whole check.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CNCXFAOTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}// case ((int)TERMINAL_NCX_ALERT_TYPE.FAO )
									// IRD entries use the FAO field layout and expiry handling but
									// build keys with the IRD class.
									case ((int)TERMINAL_NCX_ALERT_TYPE.IRD):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NCX,(int)TERMINAL_NCX_ALERT_TYPE.IRD) == 0)
										{
											continue;	
										}
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										nSegment = Convert.ToInt32(strArrData[3]);
										nStrikePrice = Convert.ToInt32(strArrData[6]);
										nExpiryDate = Convert.ToInt32(strArrData[5]);

										//check the expiry date of contract
										if (nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.NCX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}

										if( -1 == TickerPlant_NCX.CNCXIRDTouchlineDetail.CreateKey(i1Interval
											,i1AlertType,nSegment,szSymbol,nExpiryDate,nStrikePrice
											,szOptionType,ref strAlertKey) )
										{
											// A failure here also ends the method with -1 after
											// logging.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CNCXIRDTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// Only the COMP alert type with a granted privilege is accepted;
							// everything else in this case is skipped.
							case (int)TERMINAL_BROADCAST_TYPE.PRECIOUS_METAL:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_PRECIOUSMETAL_ALERT_TYPE.COMP || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.PRECIOUS_METAL,(int)TERMINAL_PRECIOUSMETAL_ALERT_TYPE.COMP) == 0)
								{
									continue;	
								}
								// Non-touchline field types are skipped before any field beyond 3
								// is used.
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								// Key cleared, then field 3 instrument and field 4 market
								// indicator feed CreateKey; there is no expiry test.
								strAlertKey = "";
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								if( -1 == TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalDetail.CreateKey(i1Interval,i1AlertType,nInstrument,
									szMktInd,ref strAlertKey) )
								{
									// A -1 from this key builder skips the entry rather than
									// failing the check.
									continue; 
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Two alert types are handled here, FWD_TOUCHLINE and SPOT_TOUCHLINE,
							// each requiring the TOUCHLINE field type.
							case (int)TERMINAL_BROADCAST_TYPE.INTL_FOREX:
								switch(i1AlertType)
								{
									case (int)TERMINAL_INTL_FX_ALERT_TYPE.FWD_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.INTL_FOREX,(int)TERMINAL_INTL_FX_ALERT_TYPE.FWD_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										// The flag is set to 1 although this branch runs no expiry
										// test. The value persists into later entries whose
										// branches do not reset it.
										i2RetVal = 1;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// The forward key uses interval, alert type, field 3
										// instrument and field 4 market indicator. A -1 return
										// skips the entry.
										if( -1 == TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(
											i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int)TERMINAL_INTL_FX_ALERT_TYPE.FWD_TOUCHLINE:
									case ((int)TERMINAL_INTL_FX_ALERT_TYPE.SPOT_TOUCHLINE ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.INTL_FOREX,(int)TERMINAL_INTL_FX_ALERT_TYPE.SPOT_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										// The spot branch clears the key rather than setting the
										// flag; otherwise it reads the same two fields as the
										// forward branch.
										strAlertKey = "";
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Spot keys come from their own class, so forward and spot
										// entries for the same instrument yield different
										// broadcast keys as the builders define them.
										if( -1 == TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(
											i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// Three alert types, METAL, PLASTIC and STEEL, are handled alike. Each
							// has its own privilege value and key class and reads field 3
							// instrument and field 4 market indicator, with no expiry test.
							case (int)TERMINAL_BROADCAST_TYPE.LME:
								switch(i1AlertType)
								{
									case ((int)TERMINAL_LME_ALERT_TYPE.METAL ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.LME,(int)TERMINAL_LME_ALERT_TYPE.METAL) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										strAlertKey = "";
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// A -1 from the metal key builder skips the entry.
										if( -1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(i1Interval
											,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_LME_ALERT_TYPE.METAL ):
									case ((int)TERMINAL_LME_ALERT_TYPE.PLASTIC ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.LME,(int)TERMINAL_LME_ALERT_TYPE.PLASTIC) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										strAlertKey = "";
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// The plastic branch differs from the metal one only in
										// privilege value and key class.
										if( -1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey
											(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_LME_ALERT_TYPE.PLASTIC ):
									case ((int)TERMINAL_LME_ALERT_TYPE.STEEL ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.LME,(int)TERMINAL_LME_ALERT_TYPE.STEEL) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										strAlertKey = "";
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// The steel branch likewise differs only in privilege
										// value and key class.
										if( -1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey
											(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_LME_ALERT_TYPE.STEEL ):
								}
								break;
							// Five alert types are handled here, all requiring the TOUCHLINE field
							// type and reading field 3 instrument and field 4 market indicator,
							// with no expiry test.
							case (int)TERMINAL_BROADCAST_TYPE.TP_CONTRIBUTORS:
								switch(i1AlertType)
								{
									case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FWD_TOUCHLINE ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TP_CONTRIBUTORS,(int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FWD_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// A -1 from the forward key builder skips the entry.
										if( -1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(
											i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FWD_TOUCHLINE ):
									case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.SPOT_TOUCHLINE ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TP_CONTRIBUTORS,(int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.SPOT_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Spot entries build their key with the spot class.
										if( -1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.
											CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.SPOT_TOUCHLINE ):
									case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FAOSPOT_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TP_CONTRIBUTORS,(int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FAOSPOT_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// This alert type reuses the spot key class; only the
										// alert-type argument separates its keys from plain spot
										// keys.
										if( -1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.
											CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FAOSPOT_TOUCHLINE ):
									case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FOREXMIOIS_TOUCHLINE ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TP_CONTRIBUTORS,(int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FOREXMIOIS_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// FOREXMIOIS entries use their own key class with the same
										// four inputs.
										if( -1 == TickerPlant_TPContributors.CTPContributorFOREXMIOISTouchlineDetail.CreateKey(
											i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FOREXMIOIS_TOUCHLINE ):
									case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FOREXMIFORENN_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TP_CONTRIBUTORS,(int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FOREXMIFORENN_TOUCHLINE) == 0)
										{
											continue;	
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// FOREXMIFORENN entries build keys with
										// CTPContributorFOREXMIFORTouchlineDetail and the same
										// inputs.
										if( -1 == TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.CreateKey(
											i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue; 
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_TP_CONTRIBUTORS_ALERT_TYPE.FOREXMIFORENN_TOUCHLINE):
								}
								break;
							// This case has four alert types. EQUITY splits further by field type,
							// while FAO, IRD and DERIVATIVES share one dated layout.
							case (int) TERMINAL_BROADCAST_TYPE.MCX_SX:
								switch(i1AlertType)
								{
									case ((int)TERMINAL_MCX_SX_ALERT_TYPE.EQUITY ):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
											((int)TERMINAL_BROADCAST_TYPE.MCX_SX,(int)TERMINAL_MCX_SX_ALERT_TYPE.EQUITY) == 0)
										{
											continue;	
										}
										switch(i1FieldTypeID)
										{
											case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
												// Equity touchline keys read field 3 as segment and
												// field 5 as symbol; field 4 is not read. The key
												// builder also receives the fixed value 2.
												nSegment = Convert.ToInt32(strArrData[3]);
												szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
												if( -1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(i1Interval, i1AlertType,nSegment,
													szSymbol,2,ref strAlertKey) )
												{
													continue; 
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
													{
														if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
														{
															nMarketwatchScripCount++;
														}
													}
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
											case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
												// Index entries read field 3 as instrument.
												nInstrument = Convert.ToInt32(strArrData[3]);
												if( -1 == TickerPlant_MCX_SE.CMCXSE_EQIndexMasterInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
												{
													continue;
												}
												if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
												{
													// As in the other equity index branch, the scrip
													// count here ignores m_objHashAlertRecords. A false
													// or missing flag can add to both counters, and the
													// two cancel in the final sum.
													nMarketwatchScripCount++;
												}
												if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
												{
													if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
													{
														if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
														{
															if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
															{
																nMarketwatchAlertCount++;
															}
														}
														else
														{
															nMarketwatchAlertCount++;
														}
													}
												}
												nTotalAlertCount++;
												break;
										}
										break;
									}
									// Dated layout shared with IRD and DERIVATIVES: field 3
									// segment, 4 instrument, 5 symbol, 6 expiry, 7 strike. All are
									// parsed before the expiry test.
									case ((int)TERMINAL_MCX_SX_ALERT_TYPE.FAO):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.MCX_SX,(int)TERMINAL_MCX_SX_ALERT_TYPE.FAO) == 0)
										{
											continue;
										}
										nSegment = Convert.ToInt32(strArrData[3]);
										nInstrument = Convert.ToInt32(strArrData[4]);
										nExpiryDate = Convert.ToInt32(strArrData[6]);
										nStrikePrice = Convert.ToInt32(strArrData[7]);
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);

										//check the expiry date of contract
										if (nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.MCX_SX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											// A zero date skips the test. When the test runs, the
											// flag it receives comes from an earlier entry, since
											// it is not reset here.
											continue; //contract expired
										}

										if( -1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,
											szSymbol,nExpiryDate,nStrikePrice,ref strAlertKey) )
										{
											// A failed key build is logged and returns -1, ending
											// the check.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CMCXFAOScripDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case ((int)TERMINAL_MCX_SX_ALERT_TYPE.IRD):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.MCX_SX,(int)TERMINAL_MCX_SX_ALERT_TYPE.IRD) == 0)
										{
											continue;
										}
										nSegment = Convert.ToInt32(strArrData[3]);
										nInstrument = Convert.ToInt32(strArrData[4]);
										nExpiryDate = Convert.ToInt32(strArrData[6]);
										nStrikePrice = Convert.ToInt32(strArrData[7]);
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);

										//check the expiry date of contract
										if (nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.MCX_SX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}

										// IRD entries differ from FAO only in privilege value and
										// key class. Their failure is likewise fatal.
										if( -1 == TickerPlant_MCX_SE.CMCXSEIRDTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,
											szSymbol,nExpiryDate,nStrikePrice,ref strAlertKey) )
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CMCXSEIRDTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case ((int)TERMINAL_MCX_SX_ALERT_TYPE.DERIVATIVES):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.MCX_SX,(int)TERMINAL_MCX_SX_ALERT_TYPE.DERIVATIVES) == 0)
										{
											continue;
										}
										nSegment = Convert.ToInt32(strArrData[3]);
										nInstrument = Convert.ToInt32(strArrData[4]);
										nExpiryDate = Convert.ToInt32(strArrData[6]);
										nStrikePrice = Convert.ToInt32(strArrData[7]);
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);

										//check the expiry date of contract
										if (nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.MCX_SX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}

										// DERIVATIVES entries also differ only in privilege value
										// and key class, with the same fatal failure path.
										if( -1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,
											szSymbol,nExpiryDate,nStrikePrice,ref strAlertKey) )
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CMCXSEDERVTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// Here the case and the alert-type test use CTPVariables constants
							// directly. The field type is not checked, so any field type with a
							// matching alert type is counted.
							case TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.MONEY_MARKET:
								//UserPrivilegeCheck
								if(i1AlertType != TickerPlant_Common.CTPVariables.TERMINAL_MONEY_MARKET_TYPE.TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.MONEY_MARKET,TickerPlant_Common.CTPVariables.TERMINAL_MONEY_MARKET_TYPE.TOUCHLINE) == 0)
								{
									continue;	
								}
								// Field 3 instrument and field 4 market indicator. The key builder
								// is passed the constants rather than i1Interval and i1AlertType,
								// which hold the same values once both tests have matched.
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								if(-1 == TickerPlant_MoneyMarket.CMoneyMarketScripInfo.CreateKey(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.MONEY_MARKET,TickerPlant_Common.CTPVariables.TERMINAL_MONEY_MARKET_TYPE.TOUCHLINE,nInstrument,szMktInd,ref strAlertKey))
								{
									// A failed key build returns -1 without logging.
									nError=(short)-1;
									return nError;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Six alert types are handled here, each with its own privilege value
							// and field layout. Every one of them treats a failed key build as
							// fatal.
							case TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL:
								switch(i1AlertType)
								{
									case (int) TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.OUTRIGHT :
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.OUTRIGHT) == 0)
										{
											continue;	
										}
										//RBI Auction SOM touchline
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] IncomeRate = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										Byte[] inttCode = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
										Byte[] dealDate = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
										Byte[] maturity = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										Byte[] isin = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[8]);
										Byte[] cusip = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[9]);
										// Convert.ToChar(string) throws FormatException unless the
										// text is exactly one character long. A longer or empty
										// field 10 therefore sends the method to the catch and a 0
										// result.
										byte aucttype = Convert.ToByte(Convert.ToChar(strArrData[10]));
										// The key builder receives the six text fields in field
										// order, followed by the character byte from field 10.
										if( -1 == 
											TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(
											i1Interval,i1AlertType,nInstrument ,IncomeRate,inttCode,dealDate
											,maturity,isin,cusip
											,aucttype ,ref strAlertKey))
										{
											// A failure here is logged and returns -1.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
												,"CheckPortfolioIntegrity()"
												,"CCCILRBINDSOMTouchlineInfo.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int) TERMINAL_CCIL_TYPE.OUTRIGHT :
									case (int) TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.CALL_MONEY:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.CALL_MONEY) == 0)
										{
											continue;	
										}
										// CALL_MONEY takes field 3 as instrument and fields 4, 5
										// and 6 as text. The key builder receives them in the
										// order 4, 5, 6.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Convert.ToInt32(strArrData[7]);
										Byte[] inttType = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
										Byte[] szIntlSeries = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										Byte[] szCallSeries = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
										// A -1 from the call-money builder is logged and ends the
										// check with -1.
										if( -1 == 
											TickerPlant_CCIL.CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey
											(i1Interval,i1AlertType,nInstrument ,szIntlSeries
											,szCallSeries,inttType,ref strAlertKey))
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
												,"CheckPortfolioIntegrity()"
												,"CCCILRBINDSOMTouchlineInfo.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int) TERMINAL_CCIL_TYPE.CALL_MONEY:
									case (int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.CBLO:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed
											(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,
											(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.CBLO) == 0)
										{
											continue;	
										}
										// CBLO takes field 3 as instrument and fields 4 and 5 as
										// series text.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szIntlSeries = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										Byte[] szCbloSeries = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
										if( -1 == 
											TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(
											i1Interval,i1AlertType,nInstrument ,szIntlSeries ,szCbloSeries 
											,ref strAlertKey))
										{
											// A CBLO key failure returns -1 with no log entry.
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int)TERMINAL_CCIL_TYPE.CBLO:
									case (int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.REPO:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.REPO) == 0)
										{
											continue;	
										}
										// REPO reads only field 3 and field 4.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szIntlSeries = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_CCIL.CCCILREPOTouchlineInfo.CreateKey(
											i1Interval,i1AlertType,nInstrument ,szIntlSeries 
											,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}// case (int)TERMINAL_CCIL_TYPE.REPO:
									case (int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.FOREX_SPOT:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.FOREX_SPOT) == 0)
										{
											continue;	
										}
										// FOREX_SPOT reads field 3 as instrument and field 4 as
										// the currency-pair text.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szCurpair = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_CCIL.CCCILFOREXSpotTouchlineInfo.CreateKey(
											i1Interval,i1AlertType,nInstrument ,szCurpair ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int)TERMINAL_CCIL_TYPE.FOREX_SPOT:
									case (int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.LVCALL:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.LVCALL) == 0)
										{
											continue;	
										}
										// LVCALL reads field 3 and field 4 and builds its key with
										// the call class. A failure returns -1 without logging.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szIntlSeries = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_CCIL.CCCILCALLTouchlineInfo.CreateKey(
											i1Interval,i1AlertType,nInstrument ,szIntlSeries ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int)LorvaDex_Common.CTPVariables.TERMINAL_CCIL_TYPE.LVCALL:
									case (int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.CROMS:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(TickerPlant_Common.CTPVariables.TERMINAL_BROADCAST_TYPE.CCIL,(int)TickerPlant_Common.CTPVariables.TERMINAL_CCIL_TYPE.CROMS) == 0)
										{
											continue;	
										}
										// CROMS reads field 3 instrument and text fields 4 to 7,
										// though not in a straight line. The builder receives
										// fields 4, 5, 6, 7 in that order, carried in locals named
										// category, original segment, original category and
										// international segment.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szIntlCategory = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										Byte[] szIntlSegment = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										Byte[] szOriginalCategory = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
										Byte[] szOriginalSegment = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
										if( -1 == 
											TickerPlant_CCIL.CCCILCROMSTouchlineInfo.CreateKey(
											i1Interval,i1AlertType,nInstrument ,szIntlCategory ,
											szOriginalSegment,szOriginalCategory,szIntlSegment
											,ref strAlertKey))
										{
											// A CROMS key failure is logged and returns -1.
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP
												,"CheckPortfolioIntegrity()"
												,"CCCILCROMSTouchlineInfo.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case (int)LorvaDex_Common.CTPVariables.TERMINAL_CCIL_TYPE.CROMS:
								}
								break;
							// Every alert type in this case passes fixed numbers to CreateKey in
							// place of i1Interval and i1AlertType, so the parsed fields 0 and 1 do
							// not reach these keys. Any failure returns -1.
							case (int)TERMINAL_BROADCAST_TYPE.TULLETT:
								switch(i1AlertType)
								{
									case ((int)TERMINAL_TULLETT_ALERT_TYPE .FOREX_FWD_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TULLETT,(int)TERMINAL_TULLETT_ALERT_TYPE.FOREX_FWD_TOUCHLINE) == 0)
										{
											continue;	
										}
										// Field 3 instrument and field 4 contract-type text feed
										// the forward key.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szContracttype = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_Tullett.CTulletFOREXFwdTouchlineDetail.CreateKey
											(41,1,nInstrument ,szContracttype ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case(int)TERMINAL_TULLETT_ALERT_TYPE .FOREX_FWD_TOUCHLINE):
									case ((int)TERMINAL_TULLETT_ALERT_TYPE .FOREX_SPOT_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TULLETT,(int)TERMINAL_TULLETT_ALERT_TYPE.FOREX_SPOT_TOUCHLINE) == 0)
										{
											continue;	
										}
										// Spot entries read the same two fields and pass a
										// different fixed second number.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szContracttype = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_Tullett.CTulletFOREXSpotTouchlineDetail.CreateKey
											(41,2,nInstrument ,szContracttype ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case(int)TERMINAL_TULLETT_ALERT_TYPE .FOREX_SPOT_TOUCHLINE):
									case((int)TERMINAL_TULLETT_ALERT_TYPE .BONDS_TOUCHLINE ):  
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TULLETT,(int)TERMINAL_TULLETT_ALERT_TYPE.BONDS_TOUCHLINE) == 0)
										{
											continue;	
										}
										// Bond entries put field 4 into szMktInd but otherwise
										// follow the same pattern.
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_Tullett.CTulletBondTouchlineDetail.CreateKey
											(41,4,nInstrument ,szMktInd ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case((int)TERMINAL_TULLETT_ALERT_TYPE .BONDS_TOUCHLINE ):  
									case ((int)TERMINAL_TULLETT_ALERT_TYPE .MONEY_MARKET):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TULLETT,(int)TERMINAL_TULLETT_ALERT_TYPE.MONEY_MARKET) == 0)
										{
											continue;	
										}
										// Money-market entries use CTullettMMTouchlineDetail with
										// the same two fields.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szContracttype = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_Tullett.CTullettMMTouchlineDetail.CreateKey(
											41,3,nInstrument ,szContracttype ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_TULLETT_ALERT_TYPE .MONEY_MARKET):
									case ((int)TERMINAL_TULLETT_ALERT_TYPE .FOREX_OPTION):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.TULLETT,(int)TERMINAL_TULLETT_ALERT_TYPE.FOREX_OPTION) == 0)
										{
											continue;	
										}
										// FX option entries use their own class with the same two
										// fields.
										nInstrument = Convert.ToInt32(strArrData[3]);
										Byte[] szContracttype = 
											System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if( -1 == 
											TickerPlant_Tullett.CTullettFXOptionTouchlineDetail.CreateKey
											(41,5,nInstrument ,szContracttype ,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case((int)TERMINAL_TULLETT_ALERT_TYPE .FOREX_OPTION):
								}
								break;
							// Only the benchmark-index alert type with a granted privilege is
							// accepted. The field type is not checked, and a key failure returns
							// -1.
							case (int)TERMINAL_BROADCAST_TYPE.FIMMDA:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_FIMMDA_ALERT_TYPE.BANCHMARKINDEX_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.FIMMDA,(int)TERMINAL_FIMMDA_ALERT_TYPE.BANCHMARKINDEX_TOUCHLINE) == 0)
								{
									continue;	
								}
								// Field 3 instrument and field 4 market indicator, with no expiry
								// test.
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								if( -1 == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(i1Interval,
									i1AlertType,nInstrument,szMktInd,ref strAlertKey) )
								{
									nError=-1;
									return nError;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// This case runs no privilege test and accepts any alert and field
							// type. Every such entry reaches CreateKey.
							case (int)TERMINAL_BROADCAST_TYPE.GlobalIndices:
							{
								nInstrument = Convert.ToInt32(strArrData[3]);
								// Convert.ToInt16 throws OverflowException for values outside
								// -32768 to 32767, which leads to a 0 result through the catch.
								short i2IndexType = Convert.ToInt16(strArrData[4]);
								// A failed key build returns -1 for the whole check.
								if( -1 == TickerPlant_GlobalIndices.CGlobalIndicesTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,i2IndexType,ref strAlertKey) )
								{
									nError=-1;
									return nError;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							}
							// Three alert types share one key class and the same two fields, 3 and
							// 4. They differ only in privilege value and in the alert-type
							// argument to CreateKey.
							case (int)TERMINAL_BROADCAST_TYPE.GENERAL_FEED:
								switch(i1AlertType)
								{
									case ((int)TERMINAL_GENERALFEED_ALERT_TYPE.ECOIND_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.GENERAL_FEED,(int)TERMINAL_GENERALFEED_ALERT_TYPE.ECOIND_TOUCHLINE) == 0)
										{
											continue;	
										}
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// A failure from this builder returns -1 without logging.
										if(-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,
											szMktInd,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_GENERALFEED_ALERT_TYPE.ECOIND_TOUCHLINE)
									case ((int)TERMINAL_GENERALFEED_ALERT_TYPE.QRT_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.GENERAL_FEED,(int)TERMINAL_GENERALFEED_ALERT_TYPE.QRT_TOUCHLINE) == 0)
										{
											continue;	
										}
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Same builder as the other two alert types; the alert
										// type keeps the keys apart.
										if(-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,
											szMktInd,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_GENERALFEED_ALERT_TYPE.QRT_TOUCHLINE)
									case ((int)TERMINAL_GENERALFEED_ALERT_TYPE.INDIANINDICES_TOUCHLINE):
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.GENERAL_FEED,(int)TERMINAL_GENERALFEED_ALERT_TYPE.INDIANINDICES_TOUCHLINE) == 0)
										{
											continue;	
										}										
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Same inputs again; a failure returns -1.
										if(-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,
											szMktInd,ref strAlertKey))
										{
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}//case ((int)TERMINAL_GENERALFEED_ALERT_TYPE.INDIANINDICES_TOUCHLINE)
								}
								break;
							// Single accepted alert type, TOUCHLINE field type only. The expiry
							// date is looked up from m_objSGXDataInfo with the same
							// reset-then-lookup sequence used for the other looked-up dates.
							case (int)TERMINAL_BROADCAST_TYPE.SGX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_SGX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.SGX,(int)TERMINAL_SGX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								nExpiryDate = 0;
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								// A -1 from the lookup skips the entry; a date of 0 bypasses the
								// expiry test.
								if(-1 == m_objSGXDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
								{
									continue;
								}
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.SGX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									continue; //contract expired
								}
								if(-1 == TickerPlant_SGX.CSGXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Four alert types are handled here, each looking up its expiry date
							// through a different method of m_objICEDataInfo before the usual
							// test.
							case (int)TERMINAL_BROADCAST_TYPE.ICE:
								switch(i1AlertType)
								{
									case (int)TERMINAL_ICE_ALERT_TYPE.FAO_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ICE,(int)TERMINAL_ICE_ALERT_TYPE.FAO_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// FAO dates come from GetExpiryDate.
										if(-1 == m_objICEDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.ICE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_ICE.CICEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_ICE_ALERT_TYPE.COMMODITY_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ICE,(int)TERMINAL_ICE_ALERT_TYPE.COMMODITY_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Commodity dates come from GetExpiryDateForCommodity.
										if(-1 == m_objICEDataInfo.GetExpiryDateForCommodity(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.ICE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_ICE.CICECommodityTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_ICE_ALERT_TYPE.EUROPE_FAO_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ICE,(int)TERMINAL_ICE_ALERT_TYPE.EUROPE_FAO_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Europe FAO dates come from GetICEEuropeExpiryDate.
										if(-1 == m_objICEDataInfo.GetICEEuropeExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.ICE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_ICE.CICEEUROPEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_ICE_ALERT_TYPE.EUROPE_COMMODITY_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ICE,(int)TERMINAL_ICE_ALERT_TYPE.EUROPE_COMMODITY_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Europe commodity dates come from
										// GetExpiryDateForEUROPECommodity.
										if(-1 == m_objICEDataInfo.GetExpiryDateForEUROPECommodity(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.ICE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_ICE.CICEEUROPECommodityTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								// Alert types other than the four above leave this case with
								// nothing counted.
								break;
							// One alert type with the TOUCHLINE field type. Its eleven-field
							// layout is parsed in full before the expiry test, so a key with fewer
							// than eleven fields throws.
							case (int)TERMINAL_BROADCAST_TYPE.NMCE:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_NMCE_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.NMCE,(int)TERMINAL_NMCE_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								// Layout: field 3 segment, 4 instrument, 5 symbol token, 6 symbol,
								// 7 expiry, 8 strike, 9 option type, 10 a single market-type
								// character.
								nSegment = Convert.ToInt32(strArrData[3]);
								nInstrument = Convert.ToInt32(strArrData[4]);
								nSymToken = Convert.ToInt32(strArrData[5]);
								szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
								nExpiryDate = Convert.ToInt32(strArrData[7]);
								nStrikePrice = Convert.ToInt32(strArrData[8]);
								szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[9]);
								// Convert.ToChar(string) requires field 10 to be exactly one
								// character; otherwise FormatException leads to a 0 result.
								byMarketType = Convert.ToByte(Convert.ToChar(strArrData[10]));
								// The symbol bytes are passed to RemoveTrailingNullChar before
								// being used to build the key.
								TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(szSymbol);
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.NMCE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									continue; //contract expired
								}
								// The key builder takes all nine parsed values. A -1 skips the
								// entry rather than failing the check.
								if(-1 == TickerPlant_NMCE.CNMCEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,nSymToken,szSymbol,nExpiryDate,nStrikePrice,szOptionType,byMarketType,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Two alert types are handled here. FXIDX dates come from
							// GetExpiryDate and commodity dates from GetCommodityExpiryDate, both
							// on m_objCBOTDataInfo.
							case (int)TERMINAL_BROADCAST_TYPE.CBOT:
								switch(i1AlertType)
								{
									case (int)TERMINAL_CBOT_ALERT_TYPE.FXIDX_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.CBOT,(int)TERMINAL_CBOT_ALERT_TYPE.FXIDX_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if(-1 == m_objCBOTDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.CBOT, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_CBOT.CCBOTFXIDXTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_CBOT_ALERT_TYPE.COMMODITY_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.CBOT,(int)TERMINAL_CBOT_ALERT_TYPE.COMMODITY_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// The commodity lookup uses the same instrument and
										// market-indicator inputs as the FXIDX one.
										if(-1 == m_objCBOTDataInfo.GetCommodityExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.CBOT, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_CBOT.CCBOTCommodityTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// Two alert types are handled here, with dates from
							// GetCMECURFAOExpiryDate and GetCMECURIRDExpiryDate respectively.
							case (int)TERMINAL_BROADCAST_TYPE.CME:
								switch(i1AlertType)
								{
									case (int)TERMINAL_CME_ALERT_TYPE.CURFAO_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.CME,(int)TERMINAL_CME_ALERT_TYPE.CURFAO_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if(-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.CME, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_CME_ALERT_TYPE.CURIRD_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.CME,(int)TERMINAL_CME_ALERT_TYPE.CURIRD_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// The IRD date lookup mirrors the FAO one with a different
										// method.
										if(-1 == m_objCMEDataInfo.GetCMECURIRDExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.CME, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_CME.CCMECURIRDTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// Four alert types are handled here, each with its own expiry lookup
							// on m_objBURSAMALAYSIADataInfo and its own key class. The rest of the
							// sequence matches the other looked-up-date cases.
							case (int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA:
								switch(i1AlertType)
								{
									case (int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.COMMODITY_FAO_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA,(int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.COMMODITY_FAO_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.COMMODITY_SPREAD_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA,(int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.COMMODITY_SPREAD_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Spread contracts use the commodity spread date lookup.
										if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.FINANCIAL_FAO_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA,(int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.FINANCIAL_FAO_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Financial FAO contracts use their own date lookup.
										if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.FINANCIAL_SPREAD_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA,(int)TERMINAL_BURSAMALAYSIA_ALERT_TYPE.FINANCIAL_SPREAD_TOUCHLINE) == 0)
										{
											continue;
										}
										if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
										{
											continue;
										}
										i2RetVal = 1;
										nExpiryDate = 0;
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										// Financial spread contracts use the last of the four
										// lookups.
										if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
										{
											continue;
										}
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.BURSAMALAYSIA, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										if(-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// One alert type with the TOUCHLINE field type. Field 3 segment, 4
							// instrument and 5 expiry are parsed before the expiry test, and field
							// 6 strike and 7 option type after it.
							case (int)TERMINAL_BROADCAST_TYPE.SMX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_SMX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.SMX,(int)TERMINAL_SMX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								nSegment = Convert.ToInt32(strArrData[3]);
								nInstrument = Convert.ToInt32(strArrData[4]);
								nExpiryDate = Convert.ToInt32(strArrData[5]);
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.SMX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									// A zero expiry bypasses the test. Otherwise the freshly set
									// flag of 1 is what CheckForExpiry receives.
									continue; //contract expired
								}
								nStrikePrice = Convert.ToInt32(strArrData[6]);
								szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
								if(-1 == TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,nExpiryDate,nStrikePrice,szOptionType,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Same field layout and key class as the FAO touchline branch of the
							// earlier case that also reads a token at field 7. The expiry test
							// here is grouped differently.
							case (int)TERMINAL_BROADCAST_TYPE.MCX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_MCX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.MCX,(int)TERMINAL_MCX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								nSegment = Convert.ToInt32(strArrData[3]);
								nInstrument = Convert.ToInt32(strArrData[4]);
								nExpiryDate = Convert.ToInt32(strArrData[5]);
								//check the expiry date of contract
								if((nExpiryDate != 0 && -1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.MCX, m_nTimeStamp, nExpiryDate, ref i2RetVal)) || i2RetVal==0)
								{
									continue; //contract expired
								}
								nStrikePrice = Convert.ToInt32(strArrData[6]);
								szSLBMToken = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
								if(-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,nExpiryDate,nStrikePrice,szSLBMToken,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// One alert type with the TOUCHLINE field type. The date comes from
							// m_objLIFFEDataInfo through the reset-then-lookup sequence.
							case (int)TERMINAL_BROADCAST_TYPE.LIFFE:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_LIFFE_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.LIFFE,(int)TERMINAL_LIFFE_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								nExpiryDate = 0;
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								if(-1 == m_objLIFFEDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
								{
									continue;
								}
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.LIFFE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									continue; //contract expired
								}
								if(-1 == TickerPlant_LIFFE.CLIFFEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// After the alert-type and privilege test, this case dispatches on its
							// own field-type enum, FAO or INDEX.
							case (int)TERMINAL_BROADCAST_TYPE.GBOT:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_GBOT_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.GBOT,(int)TERMINAL_GBOT_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								switch(i1FieldTypeID)
								{
									case (int)TERMINAL_GBOT_FIELD_TYPE.FAO:
										i2RetVal = 1;
										// The FAO layout matches the other segment-first dated
										// layouts: 3 segment, 4 instrument, 5 expiry, then 6
										// strike and 7 option type after the expiry test.
										nSegment = Convert.ToInt32(strArrData[3]);
										nInstrument = Convert.ToInt32(strArrData[4]);
										nExpiryDate = Convert.ToInt32(strArrData[5]);
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.GBOT, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										nStrikePrice = Convert.ToInt32(strArrData[6]);
										szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										if(-1 == TickerPlant_GBOT.CGBOTFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,nExpiryDate,nStrikePrice,szOptionType,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									case (int)TERMINAL_GBOT_FIELD_TYPE.INDEX:
										// Index entries read field 3 only and have no expiry test.
										nInstrument = Convert.ToInt32(strArrData[3]);
										if(-1 == TickerPlant_GBOT.CGBOTIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
								}
								break;
							// Same shape as the preceding case, with its own enums and key
							// classes.
							case (int)TERMINAL_BROADCAST_TYPE.BFX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_BFX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BFX,(int)TERMINAL_BFX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								switch(i1FieldTypeID)
								{
									case (int)TERMINAL_BFX_FIELD_TYPE.FAO:
										i2RetVal = 1;
										nSegment = Convert.ToInt32(strArrData[3]);
										nInstrument = Convert.ToInt32(strArrData[4]);
										nExpiryDate = Convert.ToInt32(strArrData[5]);
										//check the expiry date of contract
										if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.BFX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
										{
											continue; //contract expired
										}
										nStrikePrice = Convert.ToInt32(strArrData[6]);
										szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
										if(-1 == TickerPlant_BFX.CBFXFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,nExpiryDate,nStrikePrice,szOptionType,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									case (int)TERMINAL_BFX_FIELD_TYPE.INDEX:
										// Index entries here also read only field 3.
										nInstrument = Convert.ToInt32(strArrData[3]);
										if(-1 == TickerPlant_BFX.CBFXIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
								}
								break;
							// One alert type with no field-type check. The layout is field 3
							// segment, 4 instrument, 5 symbol, 6 series, 7 expiry, 8 strike and 9
							// option type, all parsed before the expiry test.
							case (int)TERMINAL_BROADCAST_TYPE.USE:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_USE_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.USE,(int)TERMINAL_USE_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								nSegment = Convert.ToInt32(strArrData[3]);
								nInstrument = Convert.ToInt32(strArrData[4]);
								nExpiryDate = Convert.ToInt32(strArrData[7]);
								nStrikePrice = Convert.ToInt32(strArrData[8]);
								szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[9]);
								szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
								szSeries = System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.USE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									// The flag is not reset in this case, so a nonzero date is
									// tested with whatever value an earlier entry left.
									continue; //contract expired
								}
								// The builder takes option type, symbol and series before expiry
								// and strike. A failure is logged and fatal.
								if(-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,szOptionType,szSymbol,szSeries,nExpiryDate,nStrikePrice,ref strAlertKey))
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
										,"CheckPortfolioIntegrity()"
										,"CBCXFAOMarketPictureDetail.CreateKey() Failed."
										,1);
									nError=-1;
									return nError;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// One alert type with no field-type check. Layout: 3 segment, 4
							// instrument, 5 symbol token, 6 symbol, 7 series, 8 expiry, 9 strike,
							// 10 option type.
							case (int)TERMINAL_BROADCAST_TYPE.BSEINX:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_BSEINX_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.BSEINX,(int)TERMINAL_BSEINX_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								nSymToken = Convert.ToInt32(strArrData[5]);
								nInstrument = Convert.ToInt32(strArrData[4]);
								nExpiryDate = Convert.ToInt32(strArrData[8]);
								nSegment = Convert.ToInt32(strArrData[3]);
								nStrikePrice = Convert.ToInt32(strArrData[9]);
								szOptionType = System.Text.Encoding.ASCII.GetBytes(strArrData[10]);
								szSeries = System.Text.Encoding.ASCII.GetBytes(strArrData[7]);
								szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.BSEINX, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									continue; //contract expired
								}
								// A failed key build logs and returns -1; the flag used just
								// before it is not reset in this case either.
								if(-1 == TickerPlant_BSEINX.CBSEINXMarketPictureDetail.CreateKey(i1Interval,i1AlertType,nSegment,nInstrument,szSymbol,nSymToken,szSeries,nExpiryDate,nStrikePrice,szOptionType,ref strAlertKey))
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
										,"CheckPortfolioIntegrity()"
										,"CBCXFAOMarketPictureDetail.CreateKey() Failed."
										,1);
									nError=-1;
									return nError;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Two alert types are handled here, neither checking field type nor
							// expiry. A key failure in either is logged and fatal.
							case (int)TERMINAL_BROADCAST_TYPE.ECOIND:
								switch(i1AlertType)
								{
									case (int)TERMINAL_ECOIND_ALERT_TYPE.WORLD_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ECOIND,(int)TERMINAL_ECOIND_ALERT_TYPE.WORLD_TOUCHLINE) == 0)
										{
											continue;
										}
										// World entries read field 3 instrument, 4 symbol token, 5
										// symbol and 6 series.
										nInstrument = Convert.ToInt32(strArrData[3]);
										nSymToken = Convert.ToInt32(strArrData[4]);
										szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
										szSeries = System.Text.Encoding.ASCII.GetBytes(strArrData[6]);
										if(-1 == TickerPlant_ECOIND.CECOINDWorldTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,nSymToken,szSymbol,szSeries,ref strAlertKey))
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CECOINDWorldTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
									case (int)TERMINAL_ECOIND_ALERT_TYPE.INDIAN_TOUCHLINE:
									{
										//UserPrivilegeCheck
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ECOIND,(int)TERMINAL_ECOIND_ALERT_TYPE.INDIAN_TOUCHLINE) == 0)
										{
											continue;
										}
										// Indian entries read field 3 instrument and field 4
										// market indicator.
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if(-1 == TickerPlant_ECOIND.CECOINDIndianTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME
												,"CheckPortfolioIntegrity()"
												,"CECOINDIndianTouchlineDetail.CreateKey() Failed."
												,1);
											nError=-1;
											return nError;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									}
								}
								break;
							// One alert type with the TOUCHLINE field type. The date comes from
							// m_objDCEDataInfo through the reset-then-lookup sequence.
							case (int)TERMINAL_BROADCAST_TYPE.DCE:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_DCE_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.DCE,(int)TERMINAL_DCE_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								nExpiryDate = 0;
								nInstrument = Convert.ToInt32(strArrData[3]);
								szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								if(-1 == m_objDCEDataInfo.GetExpiryDate(nInstrument,szMktInd,ref nExpiryDate))
								{
									continue;
								}
								//check the expiry date of contract
								if(nExpiryDate != 0 && (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.DCE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0))
								{
									continue; //contract expired
								}
								if(-1 == TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
							// Only the EQUITY alert type with a granted privilege is accepted.
							// Touchline and index field types then build keys from field 3, plus
							// field 4 for touchline.
							case (int)TERMINAL_BROADCAST_TYPE.CSE:
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_CSE_ALERT_TYPE.EQUITY || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.CSE,(int)TERMINAL_CSE_ALERT_TYPE.EQUITY) == 0)
								{
									continue;
								}
								switch(i1FieldTypeID)
								{
									case (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE:
										nInstrument = Convert.ToInt32(strArrData[3]);
										szMktInd = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
										if(-1 == TickerPlant_CSE.CCSEEQTouchlineDetail.CreateKey(i1Interval,i1AlertType,nInstrument,szMktInd,ref strAlertKey))
										{
											// A -1 skips the entry; both field types treat key
											// failures as non-fatal.
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
									case (int)TERMINAL_ALERT_FIELD_TYPE.INDEX:
										nInstrument = Convert.ToInt32(strArrData[3]);
										if(-1 == TickerPlant_CSE.CCSEEQIndexInfo.CreateKey(i1Interval,i1AlertType,nInstrument,ref strAlertKey))
										{
											continue;
										}
										if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
											{
												if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
												{
													nMarketwatchScripCount++;
												}
											}
										}
										if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
										{
											if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
											{
												if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
												{
													if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
													{
														nMarketwatchAlertCount++;
													}
												}
												else
												{
													nMarketwatchAlertCount++;
												}
											}
										}
										nTotalAlertCount++;
										break;
								}
								break;
							case (int)TERMINAL_BROADCAST_TYPE.ACE:
								// The scrip-info object is created before the filters, so a
								// skipped entry still allocates one.
								objLorvaDexACEScripInfo=new TickerPlant_ACE.CTickerPlantACEScripInfo();
								//UserPrivilegeCheck
								if(i1AlertType != (int)TERMINAL_ACE_ALERT_TYPE.FAO_TOUCHLINE || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TERMINAL_BROADCAST_TYPE.ACE,(int)TERMINAL_ACE_ALERT_TYPE.FAO_TOUCHLINE) == 0)
								{
									continue;
								}
								if(i1FieldTypeID != (int)TERMINAL_ALERT_FIELD_TYPE.TOUCHLINE)
								{
									continue;
								}
								i2RetVal = 1;
								// Field 4 is the symbol and field 5 the series. The token used in
								// the lookup and the key is the field 3 value parsed before
								// dispatch.
								szSymbol = System.Text.Encoding.ASCII.GetBytes(strArrData[4]);
								szSeries = System.Text.Encoding.ASCII.GetBytes(strArrData[5]);
								// GetACEFAOScripInfo fills the object; a -1 return skips the
								// entry.
								if(-1 == m_objACEDataInfo.GetACEFAOScripInfo(nToken,szSeries,szSymbol,objLorvaDexACEScripInfo))
								{
									continue;
								}
								nExpiryDate = 0;
								// Only a security type of 1 leads to an expiry test, using the
								// date stored in the scrip detail. Any other type goes straight to
								// key creation with no date check.
								InstrumentType = Convert.ToInt32(objLorvaDexACEScripInfo.m_objScripDetail.m_nSecurityType);
								if(InstrumentType == 1)
								{
									nExpiryDate = objLorvaDexACEScripInfo.m_objScripDetail.m_nExpiryDate;
									//check the expiry date of contract
									if(-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((int)TERMINAL_BROADCAST_TYPE.ACE, m_nTimeStamp, nExpiryDate, ref i2RetVal) || i2RetVal==0)
									{
										continue; //contract expired
									}
								}
								// The key uses token, symbol and series only; the expiry date read
								// above is not part of it.
								if(-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(i1Interval,i1AlertType,nToken,szSymbol,szSeries,ref strAlertKey))
								{
									continue;
								}
								if(m_objControlBCastMonitor.IsKeyExistForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
									{
										if((bool)m_objHashAlertRecords[objAlertData.m_strKey])
										{
											nMarketwatchScripCount++;
										}
									}
								}
								if(m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strAlertKey.Trim())==0)
								{
									if(m_objAlertInfoHashTable.Contains(strAlertKey.Trim()))
									{
										if(m_objHashAlertRecords.Contains(objAlertData.m_strKey))
										{
											if(!(bool)m_objHashAlertRecords[objAlertData.m_strKey])
											{
												nMarketwatchAlertCount++;
											}
										}
										else
										{
											nMarketwatchAlertCount++;
										}
									}
								}
								nTotalAlertCount++;
								break;
						}
					}
				}

				// Final test: sent count minus alerts plus scrips against the limit. For example,
				// with 90 sent, 5 alerts, 20 scrips and a limit of 100, 90 - 5 + 20 = 105 exceeds
				// 100 and the result is -1; with 10 scrips the total is 95 and the method returns
				// 0. With an empty table both counters stay 0, so the test compares the sent count
				// alone against the limit.
				if(m_nBCastSentForMarketWatch - nMarketwatchAlertCount + nMarketwatchScripCount > m_nMaxBCastLimitFoMarketwatch)
				{
					nError=-1;
					return nError;
				}
			}
			catch(Exception)
			{
				// Whatever was thrown, the caller sees the same 0 that a passing check returns.
				return 0;
			}
			// Reached when the loop completes and the adjusted count is within the limit.
			return 0;
		}
	}
}
