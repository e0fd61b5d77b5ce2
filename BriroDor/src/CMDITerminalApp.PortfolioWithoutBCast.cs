/*
 * Rebuilds a market-watch grid from a saved portfolio. It snapshots the grid's virtual-mode
 * hashtable of ListViewItems, resets the grid, retitles it, then replays each saved row in sorted
 * key order. Each item's Name is a '|'-separated record whose first two fields pick an asset type
 * and a segment. Its Tag carries a token that chooses a quoted row (1) or an index row (2), plus
 * an optional contract type after a colon. For each record the code checks the user's privilege,
 * may roll the expiry to the near, next or far contract, drops expired contracts, and passes the
 * parsed fields to the matching Process method of this partial class; a row counter X places blank
 * separator rows and advances only for records that reach the end of the dispatch.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// f_objMarketWatch is the grid being refilled and f_strPortfolioName becomes its title. A
		/// null grid makes the method return 0 without touching any state. Exceptions from Convert
		/// on malformed fields, from casting hashtable values, or from the privilege and data-info
		/// calls are not caught here. They propagate to the caller after the grid has already been
		/// deinitialised, so the grid can be left holding only the rows placed before the failing
		/// record.
		/// </summary>
		public short ProcessPortfolioWithoutBCast(TickerPlant_UI.CfrmMarketWatch f_objMarketWatch, string f_strPortfolioName)
		{
			// Value of the Tag's first part that marks a quoted scrip row. Most segment branches
			// handle only this value; any other token falls through their if-blocks to the row
			// counter at the end of the loop body.
			const int MARKET_PICTURE_TOKEN = 1;
			// Tag value for an index row. Only the BSE and NSE equity, MCX FNO and spot, NCDEX FNO
			// and spot, MCX SE equity, GBOT, BFX and CSE branches have an INDEX_TOKEN branch;
			// elsewhere a token of 2 loads nothing but still advances X.
			const int INDEX_TOKEN = 2;
			int lAssetType;
			int lSegment;
			// Holds the Tag part before any colon, which selects between MARKET_PICTURE_TOKEN and
			// INDEX_TOKEN inside each segment case.
			int lToken;
			// Tag part after the colon, or 0 when there is none; a positive value switches on the
			// expiry roll-forward in the branches that have one.
			int lContractType;
			// Passed by ref only to the CCIL handlers; its value is not read afterwards and has no
			// effect on what the method returns.
			short lRetVal;

			// A null grid skips everything, including the broadcast counter resets, and goes
			// straight to the final return 0.
			if (f_objMarketWatch!=null)
			{
				// Placeholder value; each non-blank record overwrites lSegment from its field 1
				// before any use.
				lSegment = 0;
				lRetVal = 0;
				// Hashtable.Clone is a shallow copy: keys and ListViewItem references are shared,
				// but the table object is separate. Taking it before DeInitializeMarketWatch means
				// the loop reads the entries as they stood before the grid was deinitialised, and
				// the insert calls below cannot change which entries the loop visits.
				Hashtable lobjHashtable = (Hashtable)f_objMarketWatch.m_objMarketPictureHashforVirtualMode.Clone();
				
				// The grid is deinitialised with false as its argument before any row is re-added;
				// every row after this point comes back only through InsertBlankRowInMktWatch or a
				// Process call below.
				f_objMarketWatch.DeInitializeMarketWatch(false);
				// The portfolio name is shown as the title before any row loads.
				f_objMarketWatch.SetMarketWatchTitle(f_strPortfolioName);

				// The three broadcast progress counters are zeroed for each portfolio load;
				// nothing in this method changes them again after this reset.
				m_nBCastTotalItemsToBeProcess=0;
				m_nBCastProcessedItems=0;
				m_nBCastSentItems=0;
				// Grid row index for the next blank separator. It rises after each blank insert
				// and after each record that reaches the end of the dispatch switch, but not after
				// a record dropped by continue. Example: keys Blank, valid scrip, expired future,
				// Blank put blank rows at 0 and 2, because the expired future leaves X at 2.
				int X = 0;

				// ArrayList.Sort uses the default comparer, so all keys must be of one mutually
				// comparable type or Sort throws InvalidOperationException. The sorted key order
				// is the order in which rows are replayed into the grid.
				ArrayList alSortedList=new ArrayList(lobjHashtable.Keys);
				alSortedList.Sort();

				// Each key is looked up in the cloned table, so later changes to the grid's own
				// table do not affect this pass.
				foreach (object Key in alSortedList)
				{
					// Reset per item so a Tag without a colon never inherits the previous item's
					// contract type and its roll-forward.
					lContractType = 0;
					// Each value must be a ListViewItem, or the cast throws InvalidCastException.
					// Its Name holds the record; for example a Name of "7|3|1234|ABC" gives asset
					// type 7, segment 3, and then the fields 1234 and ABC, which each branch reads
					// by position.
					string strKey = ((System.Windows.Forms.ListViewItem)lobjHashtable[Key]).Name;

					// Names starting with "Blank" are separator rows: they bypass Tag parsing,
					// privilege checks and expiry logic entirely.
					if(strKey.StartsWith("Blank"))
					{
						// The separator goes at the current X, which counts the rows already
						// placed in this pass, so it lands directly after them.
						f_objMarketWatch.InsertBlankRowInMktWatch(X);
						X = X + 1; 
					}
					else
					{
						// The record is split on '|' with no check on the field count; a branch
						// that reads an index past the end throws IndexOutOfRangeException, so
						// each segment's record must carry at least the fields its branch reads.
						string[] lstrArray = strKey.Split('|');

						// Fields 0 and 1 must be integer text; Convert.ToInt32 throws
						// FormatException on anything else, which aborts the whole method.
						lAssetType = Convert.ToInt32(lstrArray[0]);
						lSegment = Convert.ToInt32(lstrArray[1]);

						// Convert.ToString turns a null Tag into an empty string, and
						// Convert.ToInt32 of an empty string throws FormatException, so every
						// non-blank item needs a numeric Tag.
						string lstrToken = Convert.ToString(((System.Windows.Forms.ListViewItem)lobjHashtable[Key]).Tag);
					
						// Tag "1:3" gives lToken 1 and lContractType 3; Tag "2" gives lToken 2 and
						// leaves lContractType 0, which keeps the saved expiry in every branch
						// that can roll forward.
						lToken = Convert.ToInt32(lstrToken.Split(':')[0]);
						if (lstrToken.Contains(":")) lContractType = Convert.ToInt32(lstrToken.Split(':')[1]);

						// Dispatch is on asset type, then segment. Inside these switches continue
						// applies to the foreach, so it skips the X increment; break only leaves a
						// switch. An unknown asset type or segment, or a token neither 1 nor 2
						// once any early privilege check has passed, falls out of both switches
						// and still advances X.
						switch (lAssetType)
						{
							// BSE_EQ is one of the few cases where the privilege check sits inside
							// each token branch rather than ahead of them.
							case (int)CTickerPlantAssetType.BSE_EQ:
								switch (lSegment)
								{
									// Only the BSE_EQ segment is handled under this asset type;
									// any other segment value advances X without loading a row.
									case (int)CTickerPlantSegment.BSE_EQ:
										// Quoted scrip row for BSE equity; field 2 is the scrip
										// token.
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// A return of 0 from IsUserPrivilegesAllowed means the
											// row is not loaded; any other value lets it through.
											// Because the check is inside this branch, a token
											// other than 1 or 2 is never checked and simply
											// advances X.
											if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BSE_EQ, (int)CTickerPlantSegment.BSE_EQ) == 0)
												continue;
											// Field 2 must be integer text. A -1 from the handler
											// drops the row, so X stays where it was.
											int lBSEEQMarketPictureScripToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessBSEEQMarketPictureScrip(f_objMarketWatch, lBSEEQMarketPictureScripToken))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// An index row loads when either the equity or the
											// index privilege is granted; it is skipped only when
											// both calls return 0.
											if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BSE_EQ, (int)CTickerPlantSegment.BSE_EQ) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BSE_EQ, (int)CTickerPlantSegment.BSE_INDEX) == 0)
												continue;
											// For index rows field 2 is the index token rather
											// than a scrip token.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessBSEEQIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										// Leaving the inner switch here, rather than by continue,
										// is what lets X advance for a loaded row.
										break;
								}
								break;
							// MCX_FAO covers two segments, FNO and SPOT, each with its own
							// privilege check ahead of the token test.
							case (int)CTickerPlantAssetType.MCX_FAO:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.MCX_FNO:
										// Checked before the token test, so both quoted and index
										// rows of this segment need the FNO privilege.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MCX_FAO, (int)CTickerPlantSegment.MCX_FNO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Starts at 1; the row is dropped only if
											// CheckForExpiry leaves it at 0 or returns -1.
											short lExpiryFlag1 = 1;
											// Record layout for this segment: 2 security token, 3
											// expiry date, 4 manual expiry date, 5 instrument
											// type, 6 security name. ASCII.GetBytes turns any
											// non-ASCII character into '?'.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[4]);
											int lInstType = Convert.ToInt32(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);

											// A positive contract type replaces the saved dates
											// with the first, second or third entry of the current
											// expiry list, so the row follows a position in that
											// list instead of the dates stored with the portfolio.
											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// The lookup is keyed by the saved expiry date as
												// text and fills the SortedList by ref; a SortedList
												// keeps its keys ascending, so index 0 is always the
												// smallest key.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												// NEAR, NEXT and FARMONTH pick index 0, 1 and 2.
												// Example: keys 310, 420, 530 with NEXT give 420. If
												// the list is too short for the chosen index, the
												// dates read from fields 3 and 4 stay in force.
												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														// The key becomes the manual expiry and element 0 of
														// the object[] stored under it becomes the expiry
														// date. Looking the entry up again with the
														// converted int only works when the keys are stored
														// as Int32; a key of another type makes the comparer
														// throw.
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													// Needs at least two entries; with exactly one, a
													// NEXT request keeps the saved dates rather than
													// falling back to the near entry.
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													// Needs at least three entries; otherwise the saved
													// dates from the record are used unchanged.
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}

											}

											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1))
												continue;
											// This segment tests the manual expiry, not field 3,
											// against m_nTimeStamp. A -1 from CheckForExpiry or a
											// flag of 0 drops the row before the handler is
											// called.
											if(lExpiryFlag1==0) 
												continue;

											// Both resolved dates, the instrument type and the
											// contract type go to the handler with an empty string
											// as the final argument; a -1 return drops the row.
											if (-1 == ProcessMCXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName,lContractType,""))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows of the FNO segment carry only the index
											// token in field 2 and get no expiry handling.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessMCXFAOIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
									// Spot rows have their own privilege, checked before the token
									// test like FNO.
									case (int)CTickerPlantSegment.MCX_SPOT:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MCX_FAO, (int)CTickerPlantSegment.MCX_SPOT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// No expiry handling for spot: field 2 is the security
											// token and field 3 an index token passed alongside
											// it.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lINDEXToken = Convert.ToInt32(lstrArray[3]);

											if (-1 == ProcessMCXSpotTouchlineScrip(f_objMarketWatch, lSecurityToken, lINDEXToken))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows of the spot segment read only field 2.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessMCXSpotIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
								}
								break;
							// ICE_FAO has FNO and SPOT segments; only FNO rolls expiries forward.
							case (int)CTickerPlantAssetType.ICE_FAO:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.ICE_FNO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ICE_FAO, (int)CTickerPlantSegment.ICE_FNO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											short lExpiryFlag1=1;
											// Record layout: 2 security token, 3 security name, 4
											// segment name, 5 expiry date, 6 manual expiry date, 7
											// asset name, so the record needs at least eight
											// fields.
											int lSecurityToken= Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lSegmentName=System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											int lExpiryDate = Convert.ToInt32(lstrArray[5]);
											int lExpiryDate_Manual=Convert.ToInt32(lstrArray[6]);	
											byte[] lAssetName=System.Text.Encoding.ASCII.GetBytes(lstrArray[7]);

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												ArrayList alExpiryDates = new ArrayList();

												// This overload takes the asset and segment names as
												// text plus true and fills an ArrayList. The loop
												// copies each entry into a SortedList as both key
												// and value, which puts the entries in ascending key
												// order; a duplicate entry makes SortedList.Add
												// throw ArgumentException.
												m_objfrmPortfolio_m_eventGetExpiry(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lAssetName), TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSegmentName), true, ref alExpiryDates);
												for (int lITerator = 0; lITerator < alExpiryDates.Count; lITerator++)
												{
													lSortedList.Add(alExpiryDates[lITerator], alExpiryDates[lITerator]);
												}

												// Only the expiry date is replaced here; the manual
												// expiry from field 6 is passed on unchanged.
												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														// The key itself is the new expiry date, since each
														// entry was stored as both key and value.
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
													}
												}

											}
											// FNO rows are tested on the possibly replaced field-5
											// expiry, not on the manual one.
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											if(lExpiryFlag1==0) 
												continue;
																				
											// The handler receives both dates plus the asset and
											// segment names as bytes; a -1 return drops the row.
											if (-1 == ProcessICEXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName,lExpiryDate, lExpiryDate_Manual, lAssetName, lSegmentName,lContractType))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.ICE_SPOT:
										// Spot rows need the ICE_SPOT privilege and never look at
										// expiry lists.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ICE_FAO, (int)CTickerPlantSegment.ICE_SPOT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Spot layout: 2 security token, 3 name, 4 instrument
											// name, 5 expiry, 6 manual expiry, 7 segment name.
											// There is no expiry test or roll-forward, yet the
											// contract type is still passed to the handler.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName=System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lInstNameByte=System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											int lExpiryDate=Convert.ToInt32(lstrArray[5]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[6]);	
											byte[] lSegmentName = System.Text.Encoding.ASCII.GetBytes(lstrArray[7]);

											if (-1 == ProcessICEXSpotTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName,lExpiryDate, lExpiryDate_Manual, lSegmentName, lInstNameByte,lContractType))
												continue;
										}
										break;
								}
								break;
							// NCDEX_FAO has FNO and SPOT segments, each accepting both quoted and
							// index rows.
							case (int)CTickerPlantAssetType.NCDEX_FAO:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.NCDEX_FNO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NCDEX_FAO, (int)CTickerPlantSegment.NCDEX_FNO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 name, 4 expiry, 5 manual
											// expiry, 6 instrument type, 8 instrument name. Field
											// 7 is not read, but the record still needs at least
											// nine fields because field 8 is.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName=System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											int lExpiryDate=Convert.ToInt32(lstrArray[4]);
											int lExpiryDate_Manual =Convert.ToInt32(lstrArray[5]);	
											byte[] lInstType =System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);
											byte[] lInstNameByte =System.Text.Encoding.ASCII.GetBytes(lstrArray[8]);
											// Fixed 'N' byte passed as the handler's month-year
											// argument for every NCDEX row.
											byte lMonthYear=(byte)'N';
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												// The instrument name, converted back to text, keys
												// the expiry lookup. A hit replaces both the expiry
												// date (the key) and the instrument name bytes
												// (element 0 of the stored object[]), so the handler
												// gets the chosen contract's name.
												string lstrInstName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lInstNameByte);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrInstName, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														// The key must be stored as Int32 for the indexer
														// lookup on the next line to find its object[].
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														lInstNameByte = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lInstNameByte = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lInstNameByte = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											// The test uses the possibly replaced field-4 expiry;
											// the manual expiry from field 5 is passed through
											// unchecked.
											if(lExpiryFlag1==0) 
												continue;

											if (-1 == ProcessNCDEXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName,lExpiryDate, lExpiryDate_Manual, lInstType, lMonthYear,lInstNameByte,lContractType))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows of this segment read only field 2.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessNCDEXFAOIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}										
										break;
									// Spot rows need the NCDEX_SPOT privilege; quoted rows carry
									// just a token and a name.
									case (int)CTickerPlantSegment.NCDEX_SPOT:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NCDEX_FAO, (int)CTickerPlantSegment.NCDEX_SPOT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// No expiry logic for spot rows: field 2 is the token
											// and field 3 the name.
											int lSecurityToken= Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName=System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessNCDEXSpotTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Spot index rows read only field 2 as the index
											// token.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessNCDEXSpotIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
								}
								break;
							// COMEX resolves expiry through a data-info object rather than a saved
							// date in the record.
							case (int)CTickerPlantAssetType.COMEX:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.COMEX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.COMEX, (int)CTickerPlantSegment.COMEX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The expiry starts at 0 and is never read from the
											// record; it is set only by the roll-forward or by
											// GetExpiryDate below.
											int lExpiryDate = 0;
											short lExpiryFlag1 = 1;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (lContractType > 0)
											{
												// Here each list key is an expiry and element 0 of
												// its object[] is a security name, so a hit replaces
												// the name bytes; the token from field 2 is kept and
												// sent with the name of the chosen contract.
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objCOMEXDataInfo.GetExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate))
												continue;
											// The date tested is whatever GetExpiryDate left in
											// lExpiryDate after receiving the token and the chosen
											// name; a -1 from that call drops the row. A date of 0
											// skips the test so the row loads; otherwise the ||
											// stops at a -1 from CheckForExpiry, and a flag of 0
											// drops the row too.
											if (lExpiryDate != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											// The handler receives the name of the resolved
											// contract, not necessarily the one saved in field 3.
											if (-1 == ProcessCOMEXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							// NYMEX follows the COMEX flow step for step, with m_objNYMEXDataInfo
							// resolving the date.
							case (int)CTickerPlantAssetType.NYMEX:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.NYMEX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NYMEX, (int)CTickerPlantSegment.NYMEX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Expiry starts at 0 and comes only from the
											// roll-forward or GetExpiryDate; fields 2 and 3 are
											// token and name.
											int lExpiryDate = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												// Keyed by the name without trailing null characters
												// and the token; a hit swaps in the chosen
												// contract's name bytes.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objNYMEXDataInfo.GetExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate))
												continue;
											// A 0 date after GetExpiryDate means no expiry test
											// and the row loads.
											if (lExpiryDate != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessNYMEXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							// The NSE asset type has equity, futures-and-options, spread, WDM,
							// STIR and GOLD segments, each routed to its own handler.
							case (int)CTickerPlantAssetType.NSE:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.NSE_EQ:
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Like BSE equity, the NSE equity privilege is checked
											// inside the token branch, so a token other than 1 or
											// 2 advances X unchecked.
											if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_EQ) == 0)
												continue;
											// Field 2 is the scrip token and field 3 the saved
											// scrip name.
											int lToken1 = Convert.ToInt32(lstrArray[2]);
											string lstrScripName=lstrArray[3];
											byte[] lScripName;

											// Contains matches a substring anywhere, so any name
											// holding EQ, BE, DR or BZ goes through
											// GetSeriesForFTCode, which may rewrite lstrScripName
											// by ref from the token; other names are sent exactly
											// as saved.
											if(lstrScripName.Contains("EQ")||lstrScripName.Contains("BE")||lstrScripName.Contains("DR")||lstrScripName.Contains("BZ"))//For Iside Market watch
											{
												m_objNSEDataInfo.GetSeriesForFTCode(lToken1, ref lstrScripName);
												lScripName = System.Text.Encoding.ASCII.GetBytes(lstrScripName);
											}
											else
											{
												lScripName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											}

											// Convert.ToByte('N') is 78, the character code of N,
											// passed as the handler's last argument.
											if (-1 == ProcessNSEEQTouchlineScrip(f_objMarketWatch, lToken1, lScripName, Convert.ToByte('N')))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows load when either the NSE equity or the
											// NSE index privilege is granted.
											if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_EQ) == 0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_INDEX) == 0)
												continue;
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessNSEEQIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.NSE_FO://Parse Future and Outright Option FAO Record
										// Checked before the token test; this segment only handles
										// quoted rows.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_FO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 name, 4 expiry, 5 manual
											// expiry, 6 instrument name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											int lExpiryDate = Convert.ToInt32(lstrArray[4]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[5]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);
											short lExpiryFlag1=1;
											// lInstTypeName takes field 4, the same text as the
											// expiry date, and is what the lookup below receives
											// as its name argument.
											string lInstTypeName=lstrArray[4].ToString();

											if (lContractType > 0)
											{
												ArrayList alExpiryDates = new ArrayList();
												// This branch indexes the returned ArrayList in the
												// order the call produced, with no sort here, so
												// position 0 is whatever entry came first; each
												// entry must convert to an Int32.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lInstTypeName, lSecurityToken, ref alExpiryDates);
													
												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (alExpiryDates.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[0]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (alExpiryDates.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[1]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (alExpiryDates.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[2]);
													}
												}

											}

											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											// The test uses the possibly replaced expiry date; the
											// manual expiry from field 5 passes through unchecked.
											if(lExpiryFlag1==0) 
												continue;
											if (-1 == ProcessNSEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName,lExpiryDate,lExpiryDate_Manual, lInstName,lContractType))
												continue;
										}
										break;
									// Spread rows are gated by the plain NSE_FO privilege, not a
									// spread-specific one.
									case (int)CTickerPlantSegment.NSE_FO_INDEX:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_FO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// A spread record carries two legs: fields 2 to 6
											// describe the first (token, name, expiry, manual
											// expiry, instrument name) and fields 7 to 11 the
											// second in the same order, so it needs at least
											// twelve fields.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName= System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											int lExpiryDate = Convert.ToInt32(lstrArray[4]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[5]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);
											string lstrSecurityName = lstrArray[3].ToString();

											int lSecurityToken1 =Convert.ToInt32(lstrArray[7]);
											byte[] lSecurityName1 =System.Text.Encoding.ASCII.GetBytes(lstrArray[8]);
											int lExpiryDate1 =Convert.ToInt32(lstrArray[9]);
											int lExpiryDate_Manual1 =Convert.ToInt32(lstrArray[10]);
											byte[] lInstName1 =System.Text.Encoding.ASCII.GetBytes(lstrArray[11]);
											string lstrSecurityName1 = lstrArray[8].ToString();
											// Starts at 1; only the final test below on the first
											// leg's expiry can clear it.
											short lExpiryFlag1=1;
											if (lContractType > 0)
											{
												ArrayList alExpiryDates = new ArrayList();
												// Expiry entries for both legs come back as strings
												// whose text before the first '|' is an expiry date.
												m_objNSEDataInfo.GetExpiryDates(lSecurityToken, lstrSecurityName, lSecurityToken1, lstrSecurityName1, ref alExpiryDates);
												ArrayList alExpiryDatesForDeletion = new ArrayList();
												// Each entry is tested against m_nTimeStamp. A
												// failed check only writes a warning, and any entry
												// whose flag is not 1 afterwards is collected;
												// removal happens in a second loop because changing
												// an ArrayList during foreach throws
												// InvalidOperationException.
												foreach (string lstr in alExpiryDates)
												{
													short lExpiryFlag2 = 1;
													int lExpryDate = Convert.ToInt32(lstr.Split('|')[0]);
													if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpryDate, ref lExpiryFlag2))
													{
														TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)CCommonConstants.ERROR_TYPE.WARNING);
													}

													if (lExpiryFlag2 != 1)
													{
														alExpiryDatesForDeletion.Add(lstr);
													}
												}

												// Every collected entry is removed, so only
												// unexpired expiries remain for the position pick
												// below.
												foreach (string lstr in alExpiryDatesForDeletion)
												{
													alExpiryDates.Remove(lstr);
												}

												// Sort compares the whole strings with the
												// culture-aware default comparer, so dates order
												// correctly only while they have the same number of
												// digits; for example "310|a" sorts before "420|b".
												alExpiryDates.Sort();

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (alExpiryDates.Count > 0)
													{
														// The text before '|' of the chosen entry becomes
														// the first leg's expiry only; the second leg keeps
														// the dates from fields 9 and 10.
														lExpiryDate = Convert.ToInt32(alExpiryDates[0].ToString().Split('|')[0]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (alExpiryDates.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[1].ToString().Split('|')[0]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (alExpiryDates.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[2].ToString().Split('|')[0]);
													}
												}

											}

											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											// Only the first leg's expiry is tested; the second
											// leg's dates are never checked here.
											if (lExpiryFlag1 == 0)
												continue;
											// Both legs go to the spread handler with the shared
											// contract type; a -1 return drops the row.
											if (-1 == ProcessNSEFAOSpreadTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName,lExpiryDate,lExpiryDate_Manual, lInstName,
												lSecurityToken1,lSecurityName1,lExpiryDate1,lExpiryDate_Manual1,lInstName1,lContractType))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.NSE_FO_WDM:
										// WDM rows carry only a token and a name and have no
										// expiry logic.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_FO_WDM) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessNSEWDMTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.NSE_FO_STIR:
										// STIR rows are handed to ProcessNSECORPBONDTouchlineScrip
										// with a token and a name.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_FO_STIR) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessNSECORPBONDTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.NSE_FO_GOLD:
										// GOLD rows go to ProcessNSEDEBTTouchlineScrip.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE, (int)CTickerPlantSegment.NSE_FO_GOLD) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 token, 3 scrip name, 4 asset name, 5
											// expiry; the expiry is passed straight through with
											// no expiry test.
											int lToken1 = Convert.ToInt32(lstrArray[2]);
											byte[] lScripName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lAssetName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											int lExpiryDate = Convert.ToInt32(lstrArray[5]);

											if (-1 == ProcessNSEDEBTTouchlineScrip(f_objMarketWatch, lToken1, lScripName, lAssetName, lExpiryDate))
												continue;
										}
										break;
								}
								break;
							// BSE_CD rolls forward by swapping the security token rather than a
							// name.
							case (int)CTickerPlantAssetType.BSE_CD:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.BSE_CD:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BSE_CD, (int)CTickerPlantSegment.BSE_CD) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 INT token, 3 security token, 4 name, 5
											// asset name, 6 expiry, 7 manual expiry, 8 instrument
											// name; the reads are out of field order.
											int lINTToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											int lExpiryDate = Convert.ToInt32(lstrArray[6]);
											int lSecurityToken=Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[7]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[8]);
											byte[] lAssetName = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);
											short lExpiryFlag1=1;
											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// The lookup takes the name as text, both tokens and
												// the asset-name bytes. Each list value converts
												// through ToString to an integer, the security token
												// of that expiry, so a hit replaces the token sent
												// to the handler.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, 
													TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName),
													lINTToken,lSecurityToken, lAssetName,ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														// The key must be stored as Int32 for this indexer
														// lookup to find its value.
														lSecurityToken = Convert.ToInt32(lSortedList[lExpiryDate].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityToken = Convert.ToInt32(lSortedList[lExpiryDate].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityToken = Convert.ToInt32(lSortedList[lExpiryDate].ToString());
													}
												}

											}
											// The test uses the possibly replaced field-6 expiry;
											// a -1 or a 0 flag drops the row.
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											if(lExpiryFlag1==0) 
												continue;
											
											// The segment is passed through, so the handler can
											// tell segments apart under this asset type.
											if (-1 == ProcessBSECOMMarketPictureScrip(f_objMarketWatch, lINTToken,
												lSecurityToken, lSecurityName, lAssetName, lExpiryDate,
												lExpiryDate_Manual, lInstName,lContractType,lSegment))
												continue;
										}
										break;
								}
								break;
							// NSE_COM has one segment, FAO, with a list-position roll-forward like
							// NSE FO.
							case (int)CTickerPlantAssetType.NSE_COM:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.NSE_COM_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE_COM, (int)CTickerPlantSegment.NSE_COM_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 name, 4 asset name, 5
											// expiry, 6 manual expiry, 7 instrument name.
											int lSecurityToken= Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											int lExpiryDate = Convert.ToInt32(lstrArray[5]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[6]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[7]);
											byte[] lAssetName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												ArrayList alExpiryDates = new ArrayList();
												// The ArrayList is used in the order returned; each
												// entry must convert to an Int32 expiry.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName), lSecurityToken, lAssetName, ref alExpiryDates);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (alExpiryDates.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[0]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (alExpiryDates.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[1]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (alExpiryDates.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[2]);
													}
												}
											}
											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											// A -1 from CheckForExpiry or a 0 flag drops the row
											// before the handler runs.
											if(lExpiryFlag1==0) 
												continue;

											if (-1 == ProcessNSECOMFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lAssetName, lExpiryDate, lExpiryDate_Manual, lInstName, lContractType, lSegment))
												continue;
										}
										break;
								}
								break;
							// NCX handles FNO and SPOT with one shared body.
							case (int)CTickerPlantAssetType.NCX:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.NCX_FNO:
									case (int)CTickerPlantSegment.NCX_SPOT:
										// The privilege is checked against the record's own
										// segment, so FNO and SPOT are gated separately even
										// though they share code.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NCX, lSegment) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 name, 4 expiry, 5 manual
											// expiry, 6 instrument name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											int lExpiryDate = Convert.ToInt32(lstrArray[4]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[5]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												ArrayList alExpiryDates = new ArrayList();
												// The ArrayList is indexed in the order the call
												// returns it; only the expiry date is replaced.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName), lSecurityToken, ref alExpiryDates);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (alExpiryDates.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[0]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (alExpiryDates.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[1]);
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (alExpiryDates.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(alExpiryDates[2]);
													}
												}
											}
											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											// The test uses the possibly replaced expiry; the
											// segment is passed on so the handler knows FNO from
											// SPOT.
											if(lExpiryFlag1==0) 
												continue;

											if (-1 == ProcessNCXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lExpiryDate, lExpiryDate_Manual, lInstName, lContractType, lSegment))
												continue;
										}
										break;
								}
								break;
							// PRECIOUS_METAL rows are token-and-name only, with no expiry logic.
							case (int)CTickerPlantAssetType.PRECIOUS_METAL:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.PRECIOUS_METAL:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.PRECIOUS_METAL, (int)CTickerPlantSegment.PRECIOUS_METAL) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the token; field 3's ASCII bytes become
											// the name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[21];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessPRECIOUSMETALTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							// INTL_FOREX has forward and spot segments, each with its own
							// privilege and handler.
							case (int)CTickerPlantAssetType.INTL_FOREX:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.FOREX_FWD:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.INTL_FOREX, (int)CTickerPlantSegment.FOREX_FWD) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Forward rows read only the token and the name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[21];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessIntlFOREXFwdTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.FOREX_SPOT:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.INTL_FOREX, (int)CTickerPlantSegment.FOREX_SPOT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Spot rows read the same two fields as forwards but
											// go to the spot handler.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[21];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessIntlFOREXSpotTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							// LME has METAL, PLASTIC and STEEL segments, all token-and-name only.
							case (int)CTickerPlantAssetType.LME:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.METAL:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.LME, (int)CTickerPlantSegment.METAL) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the token, field 3 the name; no expiry
											// logic applies.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[21];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessLMEMetalTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.PLASTIC:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.LME, (int)CTickerPlantSegment.PLASTIC) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same layout as METAL, sent to the plastic handler.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[21];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessLMEPlasticTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.STEEL:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.LME, (int)CTickerPlantSegment.STEEL) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same layout again, sent to the steel handler.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[21];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessLMESteelTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName))
												continue;
										}
										break;
								}
								break;
							// TP_CONTRIBUTORS covers six TPC_FOREX_DATA segments, each with its
							// own privilege and its own handler.
							case (int)CTickerPlantAssetType.TP_CONTRIBUTORS:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.TPC_FOREX_DATA2:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TP_CONTRIBUTORS, (int)CTickerPlantSegment.TPC_FOREX_DATA2) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Token from field 2 and name from field 3; no expiry
											// checks for any contributor segment.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[41];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessTPContributorFwdTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TPC_FOREX_DATA1:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TP_CONTRIBUTORS, (int)CTickerPlantSegment.TPC_FOREX_DATA1) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The DATA1 segment goes to the spot handler with the
											// same two fields.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[41];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TPC_FOREX_DATA3:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TP_CONTRIBUTORS, (int)CTickerPlantSegment.TPC_FOREX_DATA3) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// DATA3 rows go to the cross-currency handler.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[41];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessTPContributorFOREXCrossCurrencyTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TPC_FOREX_DATA5://MIOIS
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TP_CONTRIBUTORS, (int)CTickerPlantSegment.TPC_FOREX_DATA5) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// DATA5 rows use the same two fields with their own
											// handler.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[41];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessTPContributorFOREXMIOISTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TPC_FOREX_DATA4://MIFOR
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TP_CONTRIBUTORS, (int)CTickerPlantSegment.TPC_FOREX_DATA4) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// DATA4 rows use the same two fields with their own
											// handler.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[41];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessTPContributorFOREXMIFORTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TPC_FOREX_DATA6://TDR
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TP_CONTRIBUTORS, (int)CTickerPlantSegment.TPC_FOREX_DATA6) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// DATA6 rows use the same two fields with their own
											// handler.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[41];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessTPContributorFOREXTDRTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							// MCX_SE has FO and currency segments sharing one body, plus EQ, DEBT
							// and DER segments.
							case (int)CTickerPlantAssetType.MCX_SE:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.MCX_SE_FO:
									case (int)CTickerPlantSegment.MCX_SE_CURRENCY:
										// The privilege is checked against the record's own
										// segment, so FO and CURRENCY are gated separately.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MCX_SE, lSegment) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout differs from MCX_FAO: 2 security token, 3
											// expiry, 4 name, 5 manual expiry, 6 instrument type.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[5]);
											int lInstType = Convert.ToInt32(lstrArray[6]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											// Starts at 0 here, unlike the MCX_FAO branch, but it
											// is only read inside the test below, which runs only
											// for a non-zero manual expiry.
											short lExpiryFlag1=0;

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// Keyed by the saved expiry as text; a hit replaces
												// the manual expiry with the key and the expiry with
												// element 0 of the stored object[].
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}

											}
											// A manual expiry of 0 skips the test and the row
											// loads; otherwise a -1 or a 0 flag drops it.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											// The segment is passed on so the handler can separate
											// FO from currency rows.
											if (-1 == ProcessMCXSEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName,lContractType,lSegment))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.MCX_SE_EQ:
										// Equity rows need the MCX_SE_EQ privilege before either
										// token branch.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MCX_SE, (int)CTickerPlantSegment.MCX_SE_EQ) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											int lToken1 = Convert.ToInt32(lstrArray[2]);
											// Field 4 is the scrip name here; field 3 is not read.
											string lstrScripName=lstrArray[4];
											byte[] lScripName;

											// Substring tests like the NSE equity branch, but
											// without BZ; a matching name may be rewritten by ref
											// from the token.
											if(lstrScripName.Contains("EQ")||lstrScripName.Contains("BE")||lstrScripName.Contains("DR"))//For Iside Market watch
											{
												m_objMCXSEDataInfo.GetSeriesForFTCode(lToken1, ref lstrScripName);
												lScripName = System.Text.Encoding.ASCII.GetBytes(lstrScripName);
											}
											else
											{
												lScripName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											}

											// The MCX_FAO asset type, cast to a byte, is passed as
											// the handler's last argument.
											if (-1 == ProcessMCXSEEQTouchlineScrip(f_objMarketWatch, lToken1, lScripName,(byte)CTickerPlantAssetType.MCX_FAO))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows read only field 2.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessMCXSEEQIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.MCX_SE_DEBT:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MCX_SE, (int)CTickerPlantSegment.MCX_SE_DEBT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Debt rows carry a token in field 2 and an integer
											// scrip code in field 3.
											int lToken1 = Convert.ToInt32(lstrArray[2]);
											int lScripCode = Convert.ToInt32(lstrArray[3]);

											if (-1 == ProcessMCXSEDEBTTouchlineScrip(f_objMarketWatch, lToken1, lScripCode))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.MCX_SE_DER:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MCX_SE, (int)CTickerPlantSegment.MCX_SE_DER) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 expiry, 4 name, 5 manual
											// expiry, 6 instrument type.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											string lstrSecurityName = lstrArray[4];
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrSecurityName);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[5]);
											int lInstType = Convert.ToInt32(lstrArray[6]);
											// Starts at 0 and is read only inside the test below,
											// after CheckForExpiry has had the chance to set it.
											short lExpiryFlag = 0;

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														// Only the manual expiry is replaced; the value
														// stored under the key is not read in this branch.
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
													}
												}

											}

											// This branch uses the CheckForExpiry overload without
											// m_nTimeStamp. A manual expiry of 0 skips the test;
											// otherwise a -1 or a 0 flag drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, lExpiryDate_Manual, ref lExpiryFlag) || lExpiryFlag == 0)
													continue;

											// Both dates go to the handler: the saved field-3
											// expiry and the possibly replaced manual one.
											if (-1 == ProcessMCXSEDERTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName,lContractType,lSegment))
												continue;
										}
										break;
								}
								break;
							// CCIL segments pass lRetVal by ref to every handler and have no
							// expiry logic.
							case (int)CTickerPlantAssetType.CCIL:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.CCIL_RBINDS_OM:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_RBINDS_OM) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 token, 3 description, 4 type, 5 settlement
											// type, 6 name, 7 category, 8 sub-category, 9
											// indicator.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityDescription = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lSecurityType = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											byte[] lSettlementType = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);
											byte[] lCategory = System.Text.Encoding.ASCII.GetBytes(lstrArray[7]);
											byte[] lSubCategory = System.Text.Encoding.ASCII.GetBytes(lstrArray[8]);
											// Convert.ToChar(string) needs exactly one character,
											// so field 9 must be a single character or
											// FormatException is thrown; its character code
											// becomes the indicator byte.
											byte lIndicator = Convert.ToByte(Convert.ToChar(lstrArray[9]));

											// The argument order differs from the field order:
											// token, type, name, settlement, description,
											// category, sub-category, indicator.
											if (-1 == ProcessCCILRBINDSOMTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityType, lSecurityName, lSettlementType, lSecurityDescription, lCategory, lSubCategory, lIndicator, ref lRetVal))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.CCIL_RBINDS_CALLMONEY:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_RBINDS_CALLMONEY) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Call-money layout: 2 token, 3 name, 4 type, 5
											// settlement type.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lSecurityType = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											byte[] lSettlementType = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);

											if (-1 == ProcessCCILRBINDSCALLMONEYTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lSecurityType, lSettlementType, ref lRetVal))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.CCIL_CBLO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_CBLO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// CBLO rows read a token, a name and a settlement type
											// from fields 2 to 4.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lSettlementType = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);

											if (-1 == ProcessCCILCBLOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lSettlementType, ref lRetVal))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.CCIL_REPO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_REPO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// REPO rows read only a token and a name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessCCILREPOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, ref lRetVal))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.CCIL_FOREX_SPOT:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_FOREX_SPOT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// CCIL spot forex rows read only a token and a name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessCCILFOREXSpotTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, ref lRetVal))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.CCIL_CALL:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_CALL) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// CALL rows read only a token and a name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessCCILCALLTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, ref lRetVal))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.CCIL_CROMS:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CCIL, (int)CTickerPlantSegment.CCIL_CROMS) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// CROMS layout: 2 token, 3 name, 4 type, 5 settlement
											// type, 6 category.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lSecurityType = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											byte[] lSettlementType = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);
											byte[] lCategory = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);

											if (-1 == ProcessCCILCROMSTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lSecurityType, lSettlementType, lCategory, ref lRetVal))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.NSE_MM:
								switch (lSegment)
								{
									// NSE_MM has one segment, token-and-name only.
									case (int)CTickerPlantSegment.NSE_MM:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSE_MM, (int)CTickerPlantSegment.NSE_MM) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the token, field 3 the name; no expiry
											// logic applies.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessMoneyMarketTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
			#region TULLETT
							// TULLETT has five segments with the same two-field layout, each with
							// its own privilege and handler.
							case (int)CTickerPlantAssetType.TULLETT:
								switch(lSegment)
								{
									case (int)CTickerPlantSegment.TULLETT_BONDS:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TULLETT, (int)CTickerPlantSegment.TULLETT_BONDS) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Bond rows: token from field 2, name from field 3.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessTullettBondTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TULLETT_FORWARDS:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TULLETT, (int)CTickerPlantSegment.TULLETT_FORWARDS) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Forward rows share the bond layout.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessTullettFOREXFwdTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TULLETT_SPOTS:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TULLETT, (int)CTickerPlantSegment.TULLETT_SPOTS) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Spot rows share the bond layout.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessTullettForexSpotTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TULLETT_MONEY:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TULLETT, (int)CTickerPlantSegment.TULLETT_MONEY) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Money rows share the bond layout.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessTullettMMTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.TULLETT_POINTOPTION:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.TULLETT, (int)CTickerPlantSegment.TULLETT_POINTOPTION) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Point-option rows share the bond layout and go to
											// the FX option handler.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessTullettFXOptionTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
			#endregion TULLETT
							case (int)CTickerPlantAssetType.FIMMDA:
								switch(lSegment)
								{
									// FIMMDA has one benchmark-index segment with the two-field
									// layout.
									case (int)CTickerPlantSegment.FIMMDA_BENCH_INDEX:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.FIMMDA, (int)CTickerPlantSegment.FIMMDA_BENCH_INDEX) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if(-1 == ProcessFIMMDABenchmarkIndexTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.FBIL:
								switch(lSegment)
								{
									// FBIL has one reference-rate segment with the two-field
									// layout.
									case (int)CTickerPlantSegment.FBIL_REF_RATE:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.FBIL, (int)CTickerPlantSegment.FBIL_REF_RATE) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if(-1 == ProcessFBILBenchmarkIndexTouchLineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							// There is no inner segment switch, so any segment under this asset
							// type is accepted, and the privilege is checked against the record's
							// own segment.
							case (int)CTickerPlantAssetType.GLOBAL_INDICES:
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.GLOBAL_INDICES, lSegment) == 0)
									continue;
								if (lToken == MARKET_PICTURE_TOKEN)
								{
									int lSecurityToken=Convert.ToInt32(lstrArray[2]);
									// Field 3 is read as a 16-bit flag and passed to the handler
									// with the segment; Convert.ToInt16 throws OverflowException
									// for values outside -32768 to 32767.
									short lExpiryFlag=Convert.ToInt16(lstrArray[3]);
									if (-1 == ProcessGlobalIndicesTouchLineScrip(f_objMarketWatch, lSecurityToken,lSegment, lExpiryFlag))
										continue;
								}
								break;
							case (int)CTickerPlantAssetType.GENERAL_FEED:
								switch (lSegment)
								{
									// GENERAL_FEED has three segments with the two-field layout,
									// each with its own handler.
									case (int)CTickerPlantSegment.MONEY_MARKET:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.GENERAL_FEED, (int)CTickerPlantSegment.MONEY_MARKET) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Money-market rows: token from field 2, name from
											// field 3.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessGeneralFeedMoneyMarketsTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.RBI_REF_RATE:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.GENERAL_FEED, (int)CTickerPlantSegment.RBI_REF_RATE) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Reference-rate rows share the same two-field layout.
											int lSecurityToken=Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessGeneralFeedRBIRefRateTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.INDICES_COMDTY:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.GENERAL_FEED, (int)CTickerPlantSegment.INDICES_COMDTY) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Commodity-index rows share the same two-field
											// layout.
											int lSecurityToken =Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessGeneralFeedCmdtyTouchhlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.SGX:
								switch (lSegment)
								{
									// SGX follows the COMEX pattern, but the date it resolves and
									// tests is the manual expiry.
									case (int)CTickerPlantSegment.SGX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.SGX, (int)CTickerPlantSegment.SGX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Starts at 0 and is never read from the record; it is
											// set only by the roll-forward or by GetExpiryDate.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												// A hit replaces the manual expiry with the key and
												// the name bytes with element 0 of the stored
												// object[].
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objSGXDataInfo.GetExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											// A 0 manual expiry after GetExpiryDate skips the test
											// and the row loads; otherwise a -1 or a 0 flag drops
											// it.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessSGXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
								}
								break;
				#region ICE
							// ICE has four segments; all follow the same flow with a different
							// GetExpiryDate variant on m_objICEDataInfo.
							case (int)CTickerPlantAssetType.ICE:
								switch (lSegment)
								{
									case (int)CTickerPlantSegment.ICE_FUTURES:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ICE, (int)CTickerPlantSegment.ICE_FUTURES) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The manual expiry starts at 0 and comes only from
											// the roll-forward or the data-info call below.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												// Keyed by the trimmed name and the token; a hit
												// swaps in the chosen contract's name bytes.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objICEDataInfo.GetExpiryDate(lSecurityToken,lSecurityName,ref lExpiryDate_Manual))
												continue;
											// A 0 date left by GetExpiryDate means the row loads
											// without an expiry test.
											if (lExpiryDate_Manual != 0)
												if ((-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1)) || (lExpiryFlag1 == 0))
													continue;

											if (-1 == ProcessICEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
									// Commodity rows resolve their date through
									// GetExpiryDateForCommodity instead.
									case (int)CTickerPlantSegment.ICE_COMMODITY:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ICE, (int)CTickerPlantSegment.ICE_COMMODITY) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same two-field layout and zero start as ICE_FUTURES.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objICEDataInfo.GetExpiryDateForCommodity(lSecurityToken,lSecurityName,ref lExpiryDate_Manual))
												continue;
											// Same rule as futures: 0 skips the test, otherwise -1
											// or a 0 flag drops the row.
											if (lExpiryDate_Manual != 0)
												if ((-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1)) || (lExpiryFlag1 == 0))
													continue;
											
											if (-1 == ProcessICECommodityTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
									// Europe rows resolve their date through
									// GetICEEuropeExpiryDate.
									case (int)CTickerPlantSegment.ICE_EUROPE:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ICE, (int)CTickerPlantSegment.ICE_EUROPE) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same layout and flow as ICE_FUTURES; only the date
											// resolver and handler differ.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objICEDataInfo.GetICEEuropeExpiryDate(lSecurityToken,lSecurityName,ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if ((-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1)) || (lExpiryFlag1 == 0))
													continue;

											if (-1 == ProcessICEEUROPEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
									// Europe SX rows resolve their date through
									// GetExpiryDateForEUROPECommodity.
									case (int)CTickerPlantSegment.ICE_EUROPE_SX:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ICE, (int)CTickerPlantSegment.ICE_EUROPE_SX) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same layout and flow as the other ICE segments.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objICEDataInfo.GetExpiryDateForEUROPECommodity(lSecurityToken,lSecurityName,ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if ((-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1)) || (lExpiryFlag1 == 0))
													continue;

											if (-1 == ProcessICEEUROPECommodityTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
								}
								break;
							#endregion ICE
							case (int)CTickerPlantAssetType.NMCE:
								switch (lSegment)
								{
									// NMCE futures rows carry the most fields of the roll-forward
									// branches.
									case (int)CTickerPlantSegment.NMCE_FUTURES:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NMCE, (int)CTickerPlantSegment.NMCE_FUTURES) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 index token, 4 sub
											// token, 5 asset name, 6 expiry, 7 instrument type, 8
											// name, 9 trading symbol.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lINDEXToken=Convert.ToInt32(lstrArray[3]);
											int lSubToken = Convert.ToInt32(lstrArray[4]);
											int lExpiryDate = Convert.ToInt32(lstrArray[6]);
											int lInstType = Convert.ToInt32(lstrArray[7]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[8]);
											byte[] lAssetName = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);
											// Field 9 must be exactly one character for
											// Convert.ToChar(string), or FormatException is
											// thrown.
											byte lTradingSymbol=Convert.ToByte(Convert.ToChar(lstrArray[9]));
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												// The trimmed asset name and the token key the
												// lookup; a hit replaces the expiry (the key), the
												// index token (element 0) and the sub token (element
												// 1) of the stored object[].
												string lstrAssetName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lAssetName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrAssetName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														lINDEXToken = Convert.ToInt32(((object[])lSortedList[lExpiryDate])[0].ToString());
														lSubToken = Convert.ToInt32(((object[])lSortedList[lExpiryDate])[1].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lINDEXToken = Convert.ToInt32(((object[])lSortedList[lExpiryDate])[0].ToString());
														lSubToken = Convert.ToInt32(((object[])lSortedList[lExpiryDate])[1].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lINDEXToken = Convert.ToInt32(((object[])lSortedList[lExpiryDate])[0].ToString());
														lSubToken = Convert.ToInt32(((object[])lSortedList[lExpiryDate])[1].ToString());
													}
												}

											}

											//Check for Expiry
											if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1))
												continue;
											// The test uses the possibly replaced field-6 expiry;
											// a -1 or a 0 flag drops the row.
											if(lExpiryFlag1==0) 
												continue;
											
											// The handler gets both tokens, the asset name and the
											// trading-symbol byte along with the dates.
											if (-1 == ProcessNMCEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lINDEXToken, lSubToken, lAssetName, lExpiryDate, lInstType, lSecurityName, lTradingSymbol, lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.CBOT:
								switch (lSegment)
								{
									// CBOT has two segments with the COMEX-style flow, each using
									// its own date resolver.
									case (int)CTickerPlantSegment.CBOT_FXIDX:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CBOT, (int)CTickerPlantSegment.CBOT_FXIDX) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The manual expiry starts at 0 and comes from the
											// roll-forward or GetExpiryDate.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objCBOTDataInfo.GetExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											// A 0 date skips the test; otherwise -1 or a 0 flag
											// drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessCBOTFXIDXTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
									// Commodity rows resolve their date through
									// GetCommodityExpiryDate instead.
									case (int)CTickerPlantSegment.CBOT_COMMODITY:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CBOT, (int)CTickerPlantSegment.CBOT_COMMODITY) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same layout and flow as CBOT_FXIDX.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objCBOTDataInfo.GetCommodityExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessCBOTCommodityTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.CME:
								switch (lSegment)
								{
									// CME currency segments follow the same flow, each with its
									// own resolver on m_objCMEDataInfo.
									case (int)CTickerPlantSegment.CME_CUR_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CME, (int)CTickerPlantSegment.CME_CUR_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The manual expiry starts at 0 and comes from the
											// roll-forward or GetCMECURFAOExpiryDate.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											// A 0 date skips the test; otherwise -1 or a 0 flag
											// drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessCMECURFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
									// IRD rows resolve their date through GetCMECURIRDExpiryDate.
									case (int)CTickerPlantSegment.CME_CUR_IRD:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CME, (int)CTickerPlantSegment.CME_CUR_IRD) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Same layout and flow as CME_CUR_FAO.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objCMEDataInfo.GetCMECURIRDExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessCMECURIRDTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							// BURSAMALAYSIA has four segments; each uses its own date resolver on
							// m_objBURSAMALAYSIADataInfo and its own handler.
							case (int)CTickerPlantAssetType.BURSAMALAYSIA:
								switch(lSegment)
								{
									case (int)CTickerPlantSegment.BURSA_COMMODITY_FUTURES:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BURSAMALAYSIA, (int)CTickerPlantSegment.BURSA_COMMODITY_FUTURES) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The manual expiry starts at 0 and comes from the
											// roll-forward or the commodity resolver.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											// A 0 date skips the test; otherwise -1 or a 0 flag
											// drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.BURSA_COMMODITY_SPREAD_FUTURES:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BURSAMALAYSIA, (int)CTickerPlantSegment.BURSA_COMMODITY_SPREAD_FUTURES) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Spread rows use the same flow with the commodity
											// spread resolver.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.BURSA_STOCK_FUTURES:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BURSAMALAYSIA, (int)CTickerPlantSegment.BURSA_STOCK_FUTURES) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Stock futures rows use the financial FAO resolver.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.BURSA_STOCK_SPREAD_FUTURES:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BURSAMALAYSIA, (int)CTickerPlantSegment.BURSA_STOCK_SPREAD_FUTURES) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Stock spread rows use the financial spread resolver.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip(f_objMarketWatch, lSecurityToken,lSecurityName,lContractType))	
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.SMX:
								switch (lSegment)
								{
									// SMX uses the MCX_FAO record layout, but its expiry test only
									// runs for a non-zero manual expiry.
									case (int)CTickerPlantSegment.SMX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.SMX, (int)CTickerPlantSegment.SMX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											short lExpiryFlag1 = 1;
											// Layout: 2 security token, 3 expiry, 4 manual expiry,
											// 5 instrument type, 6 name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[4]);
											int lInstType = Convert.ToInt32(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// Keyed by the saved expiry as text; a hit replaces
												// the manual expiry with the key and the expiry with
												// element 0 of the stored object[].
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											// A manual expiry of 0 skips the test and the row
											// loads; otherwise a -1 or a 0 flag drops it.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessSMXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.DGCX:
								switch (lSegment)
								{
									// DGCX_FAO uses the SMX layout with a differently shaped test
									// below.
									case (int)CTickerPlantSegment.DGCX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.DGCX, (int)CTickerPlantSegment.DGCX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Starts at 1, so a zero manual expiry lets the whole
											// condition below evaluate to false.
											short lExpiryFlag1 = 1;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[4]);
											int lInstType = Convert.ToInt32(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											// With a zero manual expiry the && short-circuits and
											// the flag is still 1, so the row loads; with a
											// non-zero one, -1 drops it, and otherwise a 0 flag
											// does.
											if ((lExpiryDate_Manual != 0 && -1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1)) || lExpiryFlag1 == 0)
												continue;

											if (-1 == ProcessDGCXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName, lContractType))
												continue;
										}
										break;
									case (int)CTickerPlantSegment.DGCX_FNO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.DGCX, (int)CTickerPlantSegment.DGCX_FNO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// FNO rows start with a 0 expiry; only the
											// roll-forward can set it, since the record holds no
											// date.
											short lExpiryFlag1 = 1;
											int lExpiryDate = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											// Layout: 2 security token, 3 name, 4 instrument name;
											// the instrument name as text keys the lookup.
											string lstrInstName = lstrArray[4];

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrInstName, ref lSortedList);

												// Unlike every other branch, a list too short for
												// the chosen position returns 0 from the whole
												// method, so this record and every later key in the
												// sorted order are not loaded.
												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														// Element 0 of the stored object[] is used directly
														// as the name bytes, so it must already be a byte[]
														// or the cast throws.
														lSecurityName = (byte[])((object[])lSortedList[lExpiryDate])[0];
													}
													else
														return 0;
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = (byte[])((object[])lSortedList[lExpiryDate])[0];
													}
													else
														return 0;
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = (byte[])((object[])lSortedList[lExpiryDate])[0];
													}
													else
														return 0;
												}
											}

											// With no contract type the expiry stays 0, the &&
											// short-circuits, and the row loads because the flag
											// is still 1.
											if ((lExpiryDate != 0 && -1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1)) || lExpiryFlag1 == 0)
												continue;

											if (-1 == ProcessDGCXFNOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lInstName, lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.INSURANCE:
								switch (lSegment)
								{
									// INSURANCE rows are token-and-name only.
									case (int)CTickerPlantSegment.INSURANCE:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.INSURANCE, (int)CTickerPlantSegment.INSURANCE) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the token; the name's ASCII bytes from
											// field 3 are what the handler receives.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[25];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessInsuranceTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.LIFFE:
								switch (lSegment)
								{
									// LIFFE follows the COMEX-style flow, resolving the date
									// through m_objLIFFEDataInfo.
									case (int)CTickerPlantSegment.LIFFE_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.LIFFE, (int)CTickerPlantSegment.LIFFE_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The manual expiry starts at 0 and comes from the
											// roll-forward or GetExpiryDate.
											int lExpiryDate_Manual = 0;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											short lExpiryFlag1=1;

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objLIFFEDataInfo.GetExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											// A 0 date skips the test; otherwise -1 or a 0 flag
											// drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessLIFFEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.MF:
								switch (lSegment)
								{
									// MF rows are token-and-name only.
									case (int)CTickerPlantSegment.MF:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.MF, (int)CTickerPlantSegment.MF) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the token; field 3's ASCII bytes are
											// passed as the name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = new byte[8];
											lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessMFTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.GBOT:
								switch (lSegment)
								{
									// GBOT uses the SMX layout and also accepts index rows.
									case (int)CTickerPlantSegment.GBOT_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.GBOT, (int)CTickerPlantSegment.GBOT_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 expiry, 4 manual expiry,
											// 5 instrument type, 6 name.
											short lExpiryFlag1 = 1;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[4]);
											int lInstType = Convert.ToInt32(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											// A manual expiry of 0 skips the test; otherwise -1 or
											// a 0 flag drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessGBOTFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName, lContractType))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows read only field 2 and get no expiry
											// handling.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessGBOTFAOIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.BFX:
								switch (lSegment)
								{
									// BFX mirrors GBOT: the same layout, the same roll-forward and
									// index rows.
									case (int)CTickerPlantSegment.BFX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BFX, (int)CTickerPlantSegment.BFX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 expiry, 4 manual expiry,
											// 5 instrument type, 6 name.
											short lExpiryFlag1 = 1;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											int lExpiryDate = Convert.ToInt32(lstrArray[3]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[4]);
											int lInstType = Convert.ToInt32(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lExpiryDate.ToString(), ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lExpiryDate = Convert.ToInt32(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											// A manual expiry of 0 skips the test; otherwise -1 or
											// a 0 flag drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessBFXFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lExpiryDate, lExpiryDate_Manual, lInstType, lSecurityName, lContractType))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows read only field 2.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessBFXFAOIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.BCX:
								switch (lSegment)
								{
									// BCX rolls forward on the asset name and replaces only the
									// expiry date.
									case (int)CTickerPlantSegment.BCX_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BCX, (int)CTickerPlantSegment.BCX_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 index token, 3 security token, 4 name, 5
											// asset name, 6 expiry, 7 manual expiry, 8 instrument
											// name.
											int lINDEXToken =Convert.ToInt32(lstrArray[2]);
											int lSecurityToken= Convert.ToInt32(lstrArray[3]);
											int lExpiryDate = Convert.ToInt32(lstrArray[6]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[7]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[8]);
											byte[] lAssetName = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											// Starts at 0 but is only read inside the test below,
											// which runs only for a non-zero expiry.
											short lExpiryFlag1 = 0;

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// Field 5 is passed as raw text, with no
												// trailing-null trimming, to key the lookup; a hit
												// replaces the expiry with the key.
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrArray[5], ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
													}
												}
											}

											// An expiry of 0 skips the test; otherwise -1 or a 0
											// flag drops the row.
											if (lExpiryDate != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											// The segment goes to the handler together with both
											// tokens and both dates.
											if (-1 == ProcessBCXFAOTouchlineScrip(f_objMarketWatch, lINDEXToken, lSecurityToken, lInstName, lSecurityName, lAssetName, lExpiryDate, lExpiryDate_Manual, lContractType, lSegment))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.BSE_INX:
								switch (lSegment)
								{
									// BSE_INX builds its expiry list from m_objBSEINXDataInfo and
									// filters out expired entries before picking a position.
									case (int)CTickerPlantSegment.BSE_INX:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.BSE_INX, (int)CTickerPlantSegment.BSE_INX) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 index token, 3 security token, 4 com
											// token, 5 name, 6 asset name, 7 expiry, 8 manual
											// expiry, 9 instrument name.
											int lComToken =Convert.ToInt32(lstrArray[4]);
											int lINDEXToken =Convert.ToInt32(lstrArray[2]);
											int lSecurityToken= Convert.ToInt32(lstrArray[3]);
											int lExpiryDate = Convert.ToInt32(lstrArray[7]);
											int lExpiryDate_Manual = Convert.ToInt32(lstrArray[8]);
											byte[] lInstName = System.Text.Encoding.ASCII.GetBytes(lstrArray[9]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);
											byte[] lasset_nm = System.Text.Encoding.ASCII.GetBytes(lstrArray[6]);
											string AssetName = System.Convert.ToString(lstrArray[6]);
											short lExpiryFlag1 = 0;
												
											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// The name and asset name from fields 5 and 6 fill
												// the SortedList by ref, keyed by expiry date.
												m_objBSEINXDataInfo.GetExpiryDates(lstrArray[5], AssetName, ref lSortedList);
												ArrayList alExpiryDatesForDeletion = new ArrayList();
												// Each key is unboxed with (int), so keys must be
												// boxed Int32 or InvalidCastException is thrown.
												// Expired keys are collected and removed afterwards,
												// because changing a SortedList during foreach
												// throws InvalidOperationException; a failed check
												// only logs a warning.
												foreach (DictionaryEntry de in lSortedList)
												{
													int lExpiryDateKey = (int)de.Key;
													short lExpiryFlag2 = 1;
													if (-1 == TickerPlant_Common.CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDateKey, ref lExpiryFlag2))
													{
														TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for BFX Failed.", (short)CCommonConstants.ERROR_TYPE.WARNING);
													}

													if (lExpiryFlag2 != 1)
													{
														alExpiryDatesForDeletion.Add(lExpiryDateKey);
													}
												}

												foreach (int lDeleteDate in alExpiryDatesForDeletion)
												{
													lSortedList.Remove(lDeleteDate);
												}
												// After the removals index 0 is the earliest
												// unexpired key. Example: keys 310, 420, 530 with
												// 310 expired make NEAR pick 420.
												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
													}
												}
											}
											//Check for Expiry
											if (lExpiryDate != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;
												
											// The test above runs only for a non-zero expiry; the
											// handler then gets all three tokens, both dates and
											// the asset-name bytes.
											if (-1 == ProcessBSEINXTouchlineScrip(f_objMarketWatch, 
												lINDEXToken,lSecurityToken, lSecurityName,lComToken,lasset_nm,
												lExpiryDate, lExpiryDate_Manual, lInstName,lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.ECOIND:
								switch (lSegment)
								{
									// ECOIND_WORLD passes its expiry as text bytes rather than as
									// an integer date.
									case (int)CTickerPlantSegment.ECOIND_WORLD:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ECOIND, (int)CTickerPlantSegment.ECOIND_WORLD) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 index token, 3 security token, 4 name, 5
											// expiry, which is kept as ASCII bytes.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);
											int lSecurityToken=Convert.ToInt32(lstrArray[3]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											byte[] lExpiryDate = System.Text.Encoding.ASCII.GetBytes(lstrArray[5]);

											if (-1 == ProcessECOINDWorldTouchlineScrip(f_objMarketWatch, lINDEXToken,lSecurityToken, lSecurityName,lExpiryDate))
												continue;	
										}
										break;
									case (int)CTickerPlantSegment.ECOIND_IN:
									case (int)CTickerPlantSegment.ECOIND_US:
										// IN and US share one body; the segment is forced to IN
										// before the privilege check, so US rows are gated by the
										// IN privilege and go to the India handler.
										lSegment=(int)CTickerPlantSegment.ECOIND_IN;
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ECOIND, (int)CTickerPlantSegment.ECOIND_IN) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the index token and field 3 the name.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessECOINDIndiaTouchlineScrip(f_objMarketWatch, lINDEXToken, lSecurityName))
												continue;	
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.DCE:
								switch (lSegment)
								{
									// DCE follows the COMEX-style flow with m_objDCEDataInfo
									// resolving the date.
									case (int)CTickerPlantSegment.DCE_FAO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.DCE, (int)CTickerPlantSegment.DCE_FAO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// The manual expiry starts at 0 and comes from the
											// roll-forward or GetExpiryDate.
											int lExpiryDate_Manual = 0;
											short lExpiryFlag1=1;
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (lContractType > 0)
											{
												string lstrSecurityName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lSecurityName);
												SortedList lSortedList = new SortedList();
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrSecurityName, lSecurityToken, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate_Manual = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(((object[])lSortedList[lExpiryDate_Manual])[0].ToString());
													}
												}
											}

											//Check for Expiry
											if (-1 == m_objDCEDataInfo.GetExpiryDate(lSecurityToken, lSecurityName, ref lExpiryDate_Manual))
												continue;
											// A 0 date skips the test; otherwise -1 or a 0 flag
											// drops the row.
											if (lExpiryDate_Manual != 0)
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate_Manual, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;

											if (-1 == ProcessDCEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lContractType))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.SPREAD_SYMBOL:
								switch (lSegment)
								{
									// Spread-symbol rows have no privilege check at all.
									case (int)CTickerPlantSegment.SPREAD_SYMBOL:
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Only field 3, the spread name, is read; field 2 is
											// ignored, though the record still needs at least four
											// fields.
											byte[] lSpreadName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessTickerSpreadTouchlineScrip(f_objMarketWatch, lSpreadName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.CUSTOM_INDICES:
								switch (lSegment)
								{
									// Custom-index rows have no privilege check and read only the
									// name in field 3.
									case (int)CTickerPlantSegment.CUSTOM_INDICES:
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);
											if (-1 == ProcessCustomIndexTouchlineScrip(f_objMarketWatch, lSecurityName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.CSE:
								switch (lSegment)
								{
									// CSE equity accepts both quoted and index rows after one
									// privilege check.
									case (int)CTickerPlantSegment.CSE_EQ:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.CSE, (int)CTickerPlantSegment.CSE_EQ) == 0)
											continue;

										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Field 2 is the token and field 3 the scrip name,
											// sent as saved with no series lookup.
											int lToken1 = Convert.ToInt32(lstrArray[2]);
											byte[] lScripName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (-1 == ProcessCSEEQTouchlineScrip(f_objMarketWatch, lToken1, lScripName))
												continue;
										}
										else if (lToken == INDEX_TOKEN)
										{
											// Index rows read only field 2.
											int lINDEXToken = Convert.ToInt32(lstrArray[2]);

											if (-1 == ProcessCSEEQIndexRecord(f_objMarketWatch, lINDEXToken))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.ACE:
								switch (lSegment)
								{
									// ACE holds no saved expiry in the record; the expiry exists
									// only when a contract type is set.
									case (int)CTickerPlantSegment.ACE_FO:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.ACE, (int)CTickerPlantSegment.ACE_FO) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											short lExpiryFlag1=1;
											// Layout: 2 security token, 3 name, 4 asset name.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lAssetName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											string lstrAssetName = lstrArray[4];
											// With a contract type of 0 the expiry stays 0, no
											// expiry test runs, and the handler receives 0.
											int lExpiryDate = 0;
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[3]);

											if (lContractType > 0)
											{
												SortedList lSortedList = new SortedList();
												// The asset name text keys the lookup; a hit
												// replaces the expiry with the key and the name with
												// element 0 of the stored object[].
												m_objfrmPortfolio_m_eventGetExpiry(lAssetType, lSegment, lstrAssetName, ref lSortedList);

												if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEAR))
												{
													if (lSortedList.Count > 0)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(0));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(System.Convert.ToString(((object[])lSortedList[lExpiryDate])[0].ToString()));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.NEXT))
												{
													if (lSortedList.Count > 1)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(1));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(System.Convert.ToString(((object[])lSortedList[lExpiryDate])[0].ToString()));
													}
												}
												else if (lContractType == Convert.ToInt32(CCommonConstants.ContractType.FARMONTH))
												{
													if (lSortedList.Count > 2)
													{
														lExpiryDate = Convert.ToInt32(lSortedList.GetKey(2));
														lSecurityName = System.Text.Encoding.ASCII.GetBytes(System.Convert.ToString(((object[])lSortedList[lExpiryDate])[0].ToString()));
													}
												}

												//Check for Expiry
												if (-1 == CCommonFunctions.CheckForExpiry((byte)lAssetType, m_nTimeStamp, lExpiryDate, ref lExpiryFlag1) || lExpiryFlag1 == 0)
													continue;
											}

											// The expiry test sits inside the contract-type block,
											// so only rolled rows can be dropped as expired; the
											// asset name goes to the handler both as bytes and as
											// text.
											if (-1 == ProcessACEFAOTouchlineScrip(f_objMarketWatch, lSecurityToken, lSecurityName, lAssetName, lExpiryDate, lContractType, lstrAssetName))
												continue;
										}
										break;
								}
								break;
							case (int)CTickerPlantAssetType.NSEL:
								switch (lSegment)
								{
									// NSEL spot rows are token, index-token and name only, with no
									// expiry logic.
									case (int)CTickerPlantSegment.NSEL_SPOT:
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CTickerPlantAssetType.NSEL, (int)CTickerPlantSegment.NSEL_SPOT) == 0)
											continue;
										if (lToken == MARKET_PICTURE_TOKEN)
										{
											// Layout: 2 security token, 3 index token, 4 name; the
											// index token is read after the name but sits before
											// it in the record.
											int lSecurityToken = Convert.ToInt32(lstrArray[2]);
											byte[] lSecurityName = System.Text.Encoding.ASCII.GetBytes(lstrArray[4]);
											int lINDEXToken=Convert.ToInt32(lstrArray[3]);

											if (-1 == ProcessNSELSPOTTouchlineScrip(f_objMarketWatch, lSecurityToken,lINDEXToken, lSecurityName))
												continue;
										}
										break;
								}
								break;
						}
						// Reached by every non-blank record not dropped with continue, including
						// unknown asset types and unhandled tokens. This keeps X equal to the rows
						// handled so far, so the next blank separator lands right after them.
						X=X+1;
					}
				}
			}
			// 0 comes back whether the grid was null, rows were dropped, or loading stopped early;
			// per-row -1 results only decide whether X advances.
			return 0;
		}
	}
}
