/*
 * Turns a pipe-delimited key into a pipe-delimited symbol detail string for the main terminal
 * form. It switches first on the market type in the key's first field, then on the segment id in
 * its second field. Most branches read further key fields, look up the scrip record through that
 * market's data-info member, and join key values and record fields with '|' in a StringBuilder;
 * the NCDEX and NMCE branches only reorder the key. The result reaches the caller's ref string
 * only at the very end, so an early return after a failed lookup leaves the caller's value as it
 * was. Parse and lookup exceptions are caught and logged, not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_NMCE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

namespace BriroDor
{
	/// <summary>
	/// CMDITerminalApp class represents the main MDI Form for application.
	/// </summary>
	public partial class CMDITerminalApp : Form
	{
	
		#region "Added Procedures"
	
		/// <summary>
		/// Fills f_strSymbolDetails from f_strKey. The key must start with the market type and
		/// segment id as integers; the remaining fields and their positions differ per branch. A
		/// null or empty key returns without touching the output. A failed lookup also returns
		/// without touching it. An unmatched market or segment, or a branch whose record check
		/// appends nothing, assigns an empty string. An exception is logged and leaves the output
		/// unchanged.
		/// </summary>
		private void GetTimeSellsSymbolDetailFromKey(string f_strKey,ref string f_strSymbolDetails)
		{
			try
			{
				// Null and empty keys are rejected before any splitting, and the output parameter
				// keeps its incoming value.
				if( f_strKey == null || f_strKey == "")
				{
					return;
				}				

				// Every branch reads this array by position, so a key with too few fields throws
				// IndexOutOfRangeException, which the catch block logs.
				string[] strArrKeyDetails = f_strKey.Split('|');
				// Splitting the incoming detail string needs it to be non-null; a null value
				// throws here and ends in the catch block, leaving the output untouched.
				string[] strArrSplit = f_strSymbolDetails.Split('|');

				// Convert.ToInt32 throws FormatException for text that is not an integer, so a key
				// such as "abc|1|..." ends in the catch block rather than in the unmatched-market
				// path.
				int nMarketType = Convert.ToInt32(strArrKeyDetails[0]);
				int nSegmentId = Convert.ToInt32(strArrKeyDetails[1]);
				// Shared scratch values for all branches. Only one case runs per call, so a value
				// assigned in one case never carries into another.
				int nInstrumentCode = 0;
				int nScripCode = 0;
				int nExpiryDate = 0;
				int nStrikePrice = 0;
				int nOptionType = 0;
				int nSymbol = 0;
				string strSymbol = "";
				string strExpiryDay = "";
				string strOptionType = "";
				string strInstCode = "";
				string strExchangeSymbol = "";
				string strBroadCastStatus = "";
				// Passed by ref to the BSE, CCIL and CSE lookups; this method does not read what
				// comes back in it.
				short sBroadCastStatus = 0;
				
				// Accumulates the result, which is copied to the output only after the switch
				// finishes, so a branch that appends nothing produces an empty string.
				StringBuilder strSymbolDetails = new StringBuilder();
				
				// An unmatched market type falls straight through to the final assignment and
				// yields an empty string; each inner switch on segment id behaves the same way for
				// an unknown segment.
				switch(nMarketType)
				{
					//BSECOM
					case (int)BSECOM :
						switch(nSegmentId)
						{
							case (int)BSECOMFAO:
								TickerPlant_BSECOM.CTickerPlantBSECOMScripInfo oLorvaDexBSECOMScripInfo = new TickerPlant_BSECOM.CTickerPlantBSECOMScripInfo();
								
								// BSECOMFAO key layout: field 2 instrument code, 3 expiry date, 4
								// symbol, 5 expiry day, 6 SFTY flag, 7 expiry type, 8 option type.
								// Fields 6 and 7 are read before 4 and 5, but only the positions
								// matter.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[3]);				
								int nExpType = Convert.ToInt32(strArrKeyDetails[7]);
								int nSFTYFlag = Convert.ToInt32(strArrKeyDetails[6]);
								string strOType = strArrKeyDetails[8];
								strExpiryDay = strArrKeyDetails[5];
								strSymbol = strArrKeyDetails[4];
								
								// String fields reach the lookup as ASCII byte arrays. A -1 result
								// means no matching scrip and ends the method with the output
								// unchanged.
								if( -1 == m_objBSECOMDataInfo.GetBSECOMScrip(
									nInstrumentCode,
									nExpiryDate,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									System.Text.Encoding.ASCII.GetBytes(strExpiryDay),
									nSFTYFlag, nExpType, System.Text.Encoding.ASCII.GetBytes(strOType), 
									ref oLorvaDexBSECOMScripInfo))
								{
									// Returning here skips the final assignment, so the caller
									// keeps whatever detail string it passed in.
									return;
								}				

								// strExpiryDay is reused to hold the record's symbol with trailing
								// nulls removed; the third output field is this value, not the
								// expiry day read from the key.
								strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBSECOMScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
								
								// Output: market|instrument code|record symbol|SFTY flag|expiry
								// date. There is no segment id, so the result has five fields,
								// e.g. 7|101|SYM|0|123456 for sample values.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strExpiryDay);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSFTYFlag);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);

								break;
						}
						break;
					//ICEX
					case (int)ICEX:
						switch(nSegmentId)
						{
							case (int)ICEXFAO:
								TickerPlant_ICEX.CTickerPlantICEXScripInfo oLorvaDexICEXScripInfo = new CTickerPlantICEXScripInfo();

								// ICEXFAO key layout: field 2 instrument code, 3 symbol, 4 expiry
								// day, 5 expiry date, 6 strike, 7 option type. The strike must
								// parse as an integer, so text such as 12.5 throws
								// FormatException.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3];
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[5]);				
								strOptionType = strArrKeyDetails[7];
								nStrikePrice = Convert.ToInt32(strArrKeyDetails[6]);
								strExpiryDay = strArrKeyDetails[4];
								
								if( -1 == m_objICEXDataInfo.GetICEXFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									System.Text.Encoding.ASCII.GetBytes(strExpiryDay),
									nExpiryDate,
									nStrikePrice, System.Text.Encoding.ASCII.GetBytes(strOptionType),
									ref oLorvaDexICEXScripInfo))
								{
									return;
								}				
								
								// As in the BSECOM branch, strExpiryDay is reused for the record's
								// symbol.
								strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICEXScripInfo.m_objScripDetail.m_btSymbol);

								// Output: market|instrument code|record symbol|expiry date|key
								// symbol, five fields with no segment id.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strExpiryDay);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);

								break;
						}
						break;
					//BSE
					case (int)BSE:
						switch(nSegmentId)
						{
							case (int)BSEEQ:
								TickerPlant_BSE.CTickerPlantBSEEQScripInfo oLorvaDexBSEScripInfo = new CTickerPlantBSEEQScripInfo();
								TickerPlant_BSE.CTerminalGarnoTecMasterInfo oTerminalGarnoTecMasterInfo = new CTerminalGarnoTecMasterInfo();

								// Only the scrip code comes from the key; the rest of the output
								// comes from the BSE equity record, or from the index master when
								// that record has no scrip id.
								nScripCode = Convert.ToInt32(strArrKeyDetails[2]);

								// CreateKey rebuilds a key from market, segment and scrip code
								// into f_strKey. f_strKey is a value parameter, so only this
								// method's copy changes and the caller's string is unaffected. A
								// -1 result is logged and ends the call.
								if( -1 == CBSEEQScripInfo.CreateKey(nMarketType,nSegmentId,nScripCode, ref f_strKey))
								{
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","CBSEEQScripInfo.CreateKey() Failed.",(short)ERROR_1);

									return;
								}

								// A failed equity lookup is logged and ends the call with the
								// output unchanged.
								if( -1 == m_objBSEDataInfo.GetBSEEQScrip(
									nScripCode,
									ref sBroadCastStatus, 
									ref oLorvaDexBSEScripInfo))
								{
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","CBSEEQScripInfo.GetBSEEQScrip() Failed.",(short)ERROR_1);
								
									return;
								}

								if( null != oLorvaDexBSEScripInfo)
								{
									// strExpiryDay holds the group name here, and nInstrumentCode
									// is replaced by the record's scrip code.
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBSEScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
									nInstrumentCode = oLorvaDexBSEScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;

									// The display symbol joins scrip id, scrip code and group name
									// with spaces; e.g. scrip id ABC, code 500001 and group A give
									// "ABC 500001 A".
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBSEScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId) + " " +  nInstrumentCode + " " + strExpiryDay;
								
									// Seven fields: market|segment|scrip code|display
									// symbol|group|record scrip code|group. The group name appears
									// in both the fifth and seventh fields.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nSegmentId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nScripCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strSymbol);	
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);		
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
					
								}								
								
								// An empty scrip id sends the branch to the index master: the
								// builder is discarded and rebuilt from the index record. The
								// scrip id is read again from the same record used above.
								if( CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBSEScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId) == "")
								{
									strSymbolDetails = new StringBuilder();
									
									// A failed index lookup is logged but does not end the branch;
									// the index name is then read from whatever
									// oTerminalGarnoTecMasterInfo holds after the call.
									if( -1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(
										nScripCode, 
										ref sBroadCastStatus,
										ref oTerminalGarnoTecMasterInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"TickWatchAdd()","GetBSEEQQuickWatchData() Failed",(short)ERROR_1);
									}

									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oTerminalGarnoTecMasterInfo.m_objTerminalGarnoTecMaster.m_btIndexName);
									
									// The index output keeps seven fields to line up with the
									// equity layout: market|segment|scrip code|index
									// name|empty|0|empty.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nSegmentId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nScripCode);			
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append("");
									strSymbolDetails.Append("|");
									strSymbolDetails.Append("0");
									strSymbolDetails.Append("|");
									strSymbolDetails.Append("");						
								}
								break;
						}
						break;

					//MCX
					case (int)MCX:
						switch(nSegmentId)
						{
							case (int)MCXFAO:
								TickerPlant_MCX.CTickerPlantMCXScripInfo oLorvaDexMCXScripInfo = new CTickerPlantMCXScripInfo();				

								// MCXFAO key layout: field 2 instrument code, 3 strike, 4 expiry
								// date, 5 option type as an integer, 6 option type text.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);
								nOptionType = Convert.ToInt32(strArrKeyDetails[5]);				
								nStrikePrice = Convert.ToInt32(strArrKeyDetails[3]);
								strOptionType = strArrKeyDetails[6];	
								
								if( -1 == m_objMCXDataInfo.GetMCXFAOScripInfo(
									nInstrumentCode,
									nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strOptionType),
									nExpiryDate,
									nOptionType,
									ref oLorvaDexMCXScripInfo))
								{
									return;
								}
				
								// strSymbol takes the record's instrument code text, and
								// strOptionType is overwritten with the record's option type, so
								// these two output fields reflect the record rather than the key.
								strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexMCXScripInfo.m_objScripDetail.m_btInstrumentCode);	
								strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexMCXScripInfo.m_objScripDetail.m_btOptionType);
								// The record's strike is kept in its own variable because both the
								// key strike and the record strike go to the output.
								int nScripStrikePrice = oLorvaDexMCXScripInfo.m_objScripDetail.m_nStrikePrice;
								
								// Output: market|instrument code|record instrument code|expiry|key
								// strike|record strike|record option type, seven fields with no
								// segment id.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nStrikePrice);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nScripStrikePrice);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strOptionType);

								break;
						}
						break;

					//ACE
					case (int)ACE:
						switch(nSegmentId)
						{
							case (int)ACEFAO:
								TickerPlant_ACE.CTickerPlantACEScripInfo oLorvaDexACEScripInfo = new CTickerPlantACEScripInfo();				

								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								// ACEFAO key: field 2 instrument code, 3 option type, 4 symbol.
								// The lookup takes the symbol before the option type, so this
								// mapping must be kept if the key layout changes.
								byte[] pbOptionType = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);
								byte[] pbSymbol = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[4]);
							
								if( -1 == m_objACEDataInfo.GetACEFAOScripInfo(
									nInstrumentCode,								
									pbSymbol,
									pbOptionType,
									oLorvaDexACEScripInfo))
								{
									return;
								}												
								
								// Output: market|segment|instrument code|option type|symbol|record
								// expiry date. The two text fields are the key's bytes passed back
								// through RemoveTrailingNullChar.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(pbOptionType));
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(pbSymbol));
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(oLorvaDexACEScripInfo.m_objScripDetail.m_nExpiryDate);

								break;
						}
						break;

					//NCDEX
					case (int)NCDEX:
						switch(nSegmentId)
						{
							// Neither NCDEX segment queries a data store; the output is a
							// reordering of key fields, so no lookup failure can end these
							// branches early.
							case (int)NCDEXFAO:
								// FAO key: field 2 instrument code, 3 instrument text, 4 expiry
								// date, 5 strike, 6 option type, 8 symbol. Field 7 is skipped but
								// must exist, because field 8 needs a key of at least nine fields.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strInstCode = strArrKeyDetails[3].ToString();
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);
								nStrikePrice = Convert.ToInt32(strArrKeyDetails[5]);
								strOptionType = strArrKeyDetails[6].ToString();
								strSymbol = strArrKeyDetails[8].ToString();

								// Output: market|instrument code|instrument
								// text|expiry|strike|option type|symbol, seven fields.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strInstCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nStrikePrice);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strOptionType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								break;
							case (int)NCDEXINDEX :
								// Index key: field 2 instrument code, 3 symbol. The output is
								// market|instrument code|symbol.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3].ToString();

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								break;
						}
						break;

					//COMEX
					case (int)COMEX:
						switch(nSegmentId)
						{
							case (int)COMEXFAO:
								TickerPlant_COMEX.CTickerPlantCOMEXScripInfo oLorvaDexCOMEXScripInfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();

								// COMEXFAO key: field 2 instrument code, 3 exchange symbol. The
								// exchange symbol serves both as the lookup key and as text for
								// the display field.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strExchangeSymbol = strArrKeyDetails[3].ToString();

								if( -1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
									ref oLorvaDexCOMEXScripInfo))
								{
									return;
								}

								string strCOMEXSession = "";
								// Session indicator 2 maps to ETH and 1 to RTH. Any other value
								// leaves the session text empty, and the symbol still ends with
								// the separating space.
								if( oLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 2)
									strCOMEXSession = "ETH";
								if( oLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 1)
									strCOMEXSession = "RTH";

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								// The output has four pipe fields: market|instrument code|record
								// expiry|display text. The display text joins the record symbol,
								// the trimmed exchange symbol and the session with spaces.
								strSymbolDetails.Append(oLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol));
								strSymbolDetails.Append(" ");
								// Drops the first three characters of the exchange symbol and
								// turns backslashes into spaces; e.g. "abcDEF\GH" becomes "DEF
								// GH". A symbol shorter than three characters throws
								// ArgumentOutOfRangeException, which the catch block logs.
								strSymbolDetails.Append(strExchangeSymbol.Substring(3).Replace("\\"," "));
								strSymbolDetails.Append(" ");
								strSymbolDetails.Append(strCOMEXSession);
								break;
						}
						break;

					//NYMEX
					case (int)NYMEX:
						switch(nSegmentId)
						{
							case (int)NYMEXFAO:
								TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo oLorvaDexNYMEXScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();

								// Mirrors the COMEX branch with NYMEX types: the same two key
								// fields, the same session mapping and the same four-field output.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strExchangeSymbol = strArrKeyDetails[3].ToString();

								if( -1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strExchangeSymbol),
									ref oLorvaDexNYMEXScripInfo))
								{
									return;
								}

								string strNYMEXSession = "";
								if( oLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator == 2)
									strNYMEXSession = "ETH";
								if( oLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator == 1)
									strNYMEXSession = "RTH";

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(oLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(oLorvaDexNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol));
								strSymbolDetails.Append(" ");
								// The same three-character prefix removal and backslash
								// replacement as in the COMEX branch.
								strSymbolDetails.Append(strExchangeSymbol.Substring(3).Replace("\\"," "));
								strSymbolDetails.Append(" ");
								strSymbolDetails.Append(strNYMEXSession);
								break;
						}
						break;

					//ICE
					case (int)ICE:
						switch(nSegmentId)
						{
							case (int)ICEFutures:
								TickerPlant_ICE.CTickerPlantICEFutureScripInfo oLorvaDexICEScripInfo = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();				

								// All three ICE segments share one key layout (field 2 instrument
								// code, field 3 symbol) and one output layout; they differ only in
								// the lookup method called.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3];

								if(-1 == m_objICEDataInfo.GetICEFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexICEScripInfo))
								{
									return;
								}				

								if(null != oLorvaDexICEScripInfo)
								{
									nExpiryDate = oLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

									strSymbol = CCommonFunctions.RemoveTrailingNullChar(System.Text.Encoding.ASCII.GetBytes(strSymbol));					
						
									// The strike is stored as an integer scaled by a power of ten,
									// and dividing by 10^multiplier restores it; e.g. 12345 with
									// multiplier 2 gives 123.45. Math.Pow returns a double, so the
									// division is floating point, not integer.
									double dStrikePriceMultiplier = oLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;													
									double dStrikePrice = System.Convert.ToDouble( oLorvaDexICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice/ System.Math.Pow(10,dStrikePriceMultiplier));
									
									// Output: market|segment|instrument code|record
									// symbol|expiry|strike|option type. The strike is a double
									// appended with the current culture's number formatting.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nSegmentId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(dStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);

								}
								break;
							case (int)ICEFuturesEurope:
								TickerPlant_ICE.CTickerPlantICEFutureScripInfo oLorvaDexICECONTRACTScripInfo = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();				

								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3];

								// The Europe segment matches the ICEFutures case apart from
								// calling GetICEEUROPECommodityScripInfo.
								if(-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexICECONTRACTScripInfo))
								{
									return;
								}				

								if(null != oLorvaDexICECONTRACTScripInfo)
								{
									nExpiryDate = oLorvaDexICECONTRACTScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICECONTRACTScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICECONTRACTScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

									strSymbol = CCommonFunctions.RemoveTrailingNullChar(System.Text.Encoding.ASCII.GetBytes(strSymbol));					
						
									// The same power-of-ten strike scaling as in the ICEFutures
									// case.
									double dStrikePriceMultiplier = oLorvaDexICECONTRACTScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;													
									double dStrikePrice = System.Convert.ToDouble( oLorvaDexICECONTRACTScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice/ System.Math.Pow(10,dStrikePriceMultiplier));

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nSegmentId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(dStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);

								}
								break;
							case (int)ICEFuturesCommodity:
								TickerPlant_ICE.CTickerPlantICEFutureScripInfo oLorvaDexICECOMMODITYScripInfo = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();				

								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3];

								// The commodity segment matches the ICEFutures case apart from
								// calling GetICECommodityScripInfo.
								if(-1 == m_objICEDataInfo.GetICECommodityScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexICECOMMODITYScripInfo))
								{
									return;
								}				

								if(null != oLorvaDexICECOMMODITYScripInfo)
								{
									nExpiryDate = oLorvaDexICECOMMODITYScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICECOMMODITYScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexICECOMMODITYScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);

									strSymbol = CCommonFunctions.RemoveTrailingNullChar(System.Text.Encoding.ASCII.GetBytes(strSymbol));					
						
									double dStrikePriceMultiplier = oLorvaDexICECOMMODITYScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;													
									double dStrikePrice = System.Convert.ToDouble( oLorvaDexICECOMMODITYScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice/ System.Math.Pow(10,dStrikePriceMultiplier));
									
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nSegmentId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(dStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);

								}
								break;

						}
						break;

					//CME
					case (int)CME:
						switch(nSegmentId)
						{
							case (int)CMECurFAO:
								TickerPlant_CME.CTickerPlantCMEScripInfo oLorvaDexCMEScripInfo = new TickerPlant_CME.CTickerPlantCMEScripInfo();				

								// CMECurFAO key: field 2 instrument code, 3 symbol. The record
								// supplies the description, expiry, strike and option type.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3];

								if(-1 == m_objCMEDataInfo.GetCMECURFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexCMEScripInfo))
								{
									return;
								}				

								if( null != oLorvaDexCMEScripInfo)
								{
									int	nExpiryDate1 = oLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
									// nOptionType1 holds the record's strike price, unscaled, and
									// becomes the fifth output field.
									int nOptionType1 = oLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType);

									strSymbol = CCommonFunctions.RemoveTrailingNullChar(System.Text.Encoding.ASCII.GetBytes(strSymbol));					
									string strDescription = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription);

									// Output: market|instrument
									// code|description|expiry|strike|option type, six fields with
									// no segment id.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strDescription);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate1);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(nOptionType1);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strOptionType);

								}
								break;
							case (int)CMEIRD:
								TickerPlant_CME.CTickerPlantCMEScripInfo oLorvaDexCMEScripInfo1 = new TickerPlant_CME.CTickerPlantCMEScripInfo();				

								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								byte[] btSymbol = new byte[21];

								// The 21-byte array is replaced by the GetBytes result, so the
								// array passed to the lookup is exactly as long as the key text.
								btSymbol = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);

								if(-1 == m_objCMEDataInfo.GetCMECURIRDScripInfo(
									nInstrumentCode,
									btSymbol,
									oLorvaDexCMEScripInfo1))
								{
									return;
								}				

								if( null != oLorvaDexCMEScripInfo1)
								{
									int nExpiryDate1 = oLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
									int nOptionType1 = oLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_btOptionType);

									// Here strSymbol comes from the record's exchange symbol; the
									// output layout is the same six fields as in the currency
									// segment.
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol);
									string strDescription = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCMEScripInfo1.m_objTickerPlantCMEScripDetail.m_btDescription);

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strDescription);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate1);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(nOptionType1);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);

								}
								break;
						}
						break;

					//CCIL
					case (int)CCIL:
					
						// One scrip info object per CCIL segment is created before the segment
						// switch, so every CCIL call allocates all four whichever segment it
						// takes.
						CTickerPlantCCILRBINDSOMScripInfo oLorvaDexCCILRBINDSOMScripInfo = new CTickerPlantCCILRBINDSOMScripInfo();
						CTickerPlantCCILRBINDSCALLMONEYScripInfo oLorvaDexCCILRBINDSCALLMONEYScripInfo = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();
						CTickerPlantCCILCBLOScripInfo oLorvaDexCCILCBLOScripInfo = new CTickerPlantCCILCBLOScripInfo();
						CTickerPlantCCILCROMSScripInfo oLorvaDexCCILCROMSScripInfo = new CTickerPlantCCILCROMSScripInfo();
							
						switch(nSegmentId)
						{
							case (int)CCILRBIMMNDSOM:
					
								// Re-splitting the key gives the same fields as strArrKeyDetails.
								string[] strArrKeyDetails111 = f_strKey.Split('|');												
							
								// NDSOM key: field 2 instrument code, 3 instrument identity, 4
								// instrument indicator, 5 book indicator, 6 maturity date, 7
								// symbol type, 8 settlement, 9 instrument category. The sized
								// arrays below are replaced by GetBytes, so their sizes do not
								// limit the key text.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails111[2]);
								byte[] pbInstIdentity = new byte[101];
								byte[] pbInstIndicator = new byte[5];
								byte[] pbBookIndicator = new byte[5];
								byte[] pbMaturityDate = new byte[21];
								byte[] pbSymbolType = new byte[5];
								byte[] pbSettlement = new byte[5];
					
								pbInstIdentity = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails111[3]);
								pbInstIndicator = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails111[4]);
								pbBookIndicator = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails111[5]);
								pbMaturityDate = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails111[6]);
								pbSymbolType = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails111[7]);
								pbSettlement = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails111[8]);
								// Convert.ToChar(string) accepts exactly one character, so field 9
								// must be a single character. Its code is then narrowed to a byte,
								// and a character above 255 throws OverflowException.
								byte btIntrumentCategory = Convert.ToByte(Convert.ToChar(strArrKeyDetails111[9]));
					
								if( -1 == m_objCCILDataInfo.GetCCILRBINDSOMScrip(
									nInstrumentCode,
									pbInstIdentity, 
									pbInstIndicator,
									pbBookIndicator,
									pbMaturityDate,
									pbSymbolType,
									pbSettlement,
									btIntrumentCategory,
									ref sBroadCastStatus, 
									ref oLorvaDexCCILRBINDSOMScripInfo))
								{						
									return;
								}
							
								if( null != oLorvaDexCCILRBINDSOMScripInfo)
								{									
									strBroadCastStatus = "NDSOM";
									// Maturity is stored as seconds after the base day parsed
									// here. Day and month are both 01, so the parse gives the same
									// date whether the culture reads month or day first; 86400
									// seconds lands one day later.
									DateTime date = Convert.ToDateTime("01/01/1980");
									date = date.AddSeconds(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_nMaturityDate);
									// Formats as two-digit day, abbreviated month and four-digit
									// year, upper-cased; the month abbreviation follows the
									// current culture.
									strExpiryDay = date.Date.ToString("ddMMMyyyy").ToUpper();
									string strDesc = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription);
									// Substring(0,2) needs at least two characters after trimming;
									// a shorter value throws and the catch block logs it.
									string strMsreDate =CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument).Substring(0,2);
									string strMktType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket);
									string strBook = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator);
									// Settlement codes T1 and T2 are shown as T+1 and T+2; any
									// other code passes through as its first two characters.
									string strSetlType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator).Substring(0,2);
									if( strSetlType == "T1")
										strSetlType = "T+1";
									if( strSetlType == "T2")
										strSetlType = "T+2";
									string strSymType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSOMScripInfo.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType);
									// For symbol type Y the symbol joins the description with a Y
									// suffix and the market, book and settlement parts. The
									// description "10Y GSEC YLD" is the exception and is used
									// alone.
									if (strSymType == "Y")
									{
										if(strDesc != "10Y GSEC YLD")
											strSymbol = strDesc + "Y " + strBroadCastStatus + " " + strExpiryDay + " " + strMktType + " " + strBook + " " + strSetlType;
										else
											strSymbol = strDesc;
									}
									else
									{
										strSymbol = strDesc + " " + strBroadCastStatus +  " " + strExpiryDay +  " " + strMktType +  " " + strBook +  " " + strSetlType;
										strSymbol = strDesc;
									}
								}

								// Output: market|segment|instrument
								// code|identity|indicator|symbol|book|symbol
								// type|settlement|category. Every field except the symbol echoes
								// the key text, trimmed of nulls and spaces.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbInstIdentity).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbInstIndicator).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbBookIndicator).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbSymbolType).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbSettlement).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(Convert.ToChar(btIntrumentCategory).ToString().Trim('\0').Trim());
								break;

							case (int)CCILRBIMMNDSCALLMONEY:
					
								string[] strArrKeyDetails1111 = f_strKey.Split('|');												
							
								// CALLMONEY key: field 2 instrument code, 3 identity, 4 indicator,
								// 5 settlement.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails1111[2]);
								byte[] pbInstIdentity1 = new byte[21];
								byte[] pbInstIndicator1 = new byte[5];
								byte[] pbSettlement4 = new byte[5];
					
								pbInstIdentity1 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails1111[3]);
								pbInstIndicator1 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails1111[4]);
								pbSettlement4 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails1111[5]);
					
								if( -1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScrip(
									nInstrumentCode,
									pbInstIdentity1, 
									pbInstIndicator1,
									pbSettlement4,
									ref sBroadCastStatus, 
									ref oLorvaDexCCILRBINDSCALLMONEYScripInfo))
								{						
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetCCILRBINDSCALLMONEYScrip() Failed.",(short)ERROR_1);
								
									return;
								}

								if( null != oLorvaDexCCILRBINDSCALLMONEYScripInfo)
								{
									string strInstrmntId = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity);
									string strInstrmntInd = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator);
									string strSetType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator);
									strSymbol = strInstrmntId + " " + strInstrmntInd +  " "+  strSetType;

									// Output: market|single space|instrument code|record
									// identity|key indicator|key settlement. The second field is a
									// space rather than the segment id.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(" ");
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strInstrmntId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbInstIndicator1).Trim('\0').Trim());
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbSettlement4).Trim('\0').Trim());
								}
								break;							
							case (int)CCILCBLO:
					
								string[] strArrKeyDetails11 = f_strKey.Split('|');
							
								// CBLO key: field 2 instrument code, 3 identity, 4 indicator.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails11[2]);
								byte[] pbInstIdentity11 = new byte[12];
								byte[] pbInstIndicator11 = new byte[5];
					
								pbInstIdentity11 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails11[3]);
								pbInstIndicator11 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails11[4]);
					
								if( -1 == m_objCCILDataInfo.GetCCILCBLOScrip(
									nInstrumentCode,
									pbInstIdentity11, 
									pbInstIndicator11,
									ref sBroadCastStatus, 
									ref oLorvaDexCCILCBLOScripInfo))
								{						
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetCCILCBLOScrip() Failed.",(short)ERROR_1);
								
									return;
								}
					
								if( null != oLorvaDexCCILCBLOScripInfo)
								{
									string strCBLOID = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btCBLOID);							
									string strSetType1 = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_btSettlementIndicator);
					
									// The same base-day seconds conversion as in the NDSOM
									// segment.
									DateTime date1 = Convert.ToDateTime("01/01/1980");
									date1 = date1.AddSeconds(oLorvaDexCCILCBLOScripInfo.m_objScripDetail.m_nMaturityDate);
									strExpiryDay = date1.Date.ToString("ddMMMyyyy").ToUpper();

									// The display symbol is the CBLO id and the settlement text
									// joined by a space.
									strSymbol = strCBLOID + " " + strSetType1;

									// Output: market|instrument code|display symbol|CBLO
									// id|settlement, five fields with no segment id.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strSymbol);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strCBLOID.Trim('\0').Trim());
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strSetType1.Trim('\0').Trim());
								}
								break;
							case (int)CCILCROMS:
					
								string[] strArrKeyDetails112 = f_strKey.Split('|');
							
								// CROMS key: field 2 instrument code, 3 identity, 4 indicator, 5
								// REPO indicator, 6 settlement. The arrays below are assigned out
								// of field order, but each reads its own position.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails112[2]);
								byte[] pbInstIdentity112 = new byte[21];
								byte[] pbInstIndicator112 = new byte[5];
								byte[] pbREPOIndicator = new byte[5];
								byte[] pbSettlement2 = new byte[5];
					
								pbInstIdentity112 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails112[3]);
								pbSettlement2 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails112[6]);
								pbREPOIndicator = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails112[5]);
								pbInstIndicator112 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails112[4]);
					
								if( -1 == m_objCCILDataInfo.GetCCILCROMSScrip(
									nInstrumentCode,
									pbInstIdentity112, 
									pbInstIndicator112,
									pbREPOIndicator,
									pbSettlement2,
									ref sBroadCastStatus, 
									ref oLorvaDexCCILCROMSScripInfo))
								{						
									return;
								}
					
								if( null != oLorvaDexCCILCROMSScripInfo)
								{
									strBroadCastStatus = "CROMS";
									DateTime date = Convert.ToDateTime("01/01/1980");
									date = date.AddSeconds(oLorvaDexCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_nMaturityDate);
									strExpiryDay = date.Date.ToString("ddMMMyyyy").ToUpper();
									string strInsId = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier);
									// Both the indicator and settlement text need at least two
									// characters for Substring(0,2).
									string strMsreDate = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator).Substring(0,2);
									string strPaymentMode = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator);
									string strSetType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCCILCROMSScripInfo.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator).Substring(0,2);
									// Only T1 is rewritten here, to T+1; T2 passes through
									// unchanged.
									if( strSetType == "T1")
										strSetType = "T+1";

									strSymbol = strInsId + " " + strBroadCastStatus +  " " + strPaymentMode +  " " + strSetType + " " + strMsreDate;
								}

								// Output: market|segment|instrument code|identity|indicator|REPO
								// indicator|settlement, all echoed from the key. These lines run
								// even when the record object is null.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbInstIdentity112).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbInstIndicator112).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbREPOIndicator).Trim('\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(pbSettlement2).Trim('\0').Trim());
								break;
						}
						break;

					//SGX
					case (int)SGX:
						switch(nSegmentId)
						{
							case (int)SGXFAO:
								TickerPlant_SGX.CTickerPlantSGXScripInfo oLorvaDexSGXScripInfo = new TickerPlant_SGX.CTickerPlantSGXScripInfo();				

								// SGXFAO key: field 2 instrument code, 3 symbol. strExpiryDay
								// starts as the key symbol and is overwritten from the record when
								// the lookup succeeds.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);

								strOptionType = "";
								byte[] pbSymbol = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);
								strExpiryDay = strArrKeyDetails[3].ToString();
								
								if( -1 == m_objSGXDataInfo.GetSGXFAOScripInfo(
									nInstrumentCode,
									pbSymbol,
									oLorvaDexSGXScripInfo))
								{
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetSGXFAOScripInfo() Failed.",(short)ERROR_1);
								
									return;
								}				

								if( null != oLorvaDexSGXScripInfo)
								{
									int nSessionIndicator = (int) oLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;
									
									// Session indicator 1 maps to RTH, 2 to ETH and 3 to COMP; any
									// other value leaves the text empty.
									switch (nSessionIndicator)
									{
										case 1:
											strOptionType = "RTH";
											break;

										case 2:
											strOptionType = "ETH";
											break;

										case 3:
											strOptionType = "COMP";																
											break;
									}

									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol);
									// Keeps the text after the last colon. With no colon,
									// LastIndexOf returns -1, so the start is 0 and the whole
									// string is kept. Backslashes then become spaces; e.g.
									// "X:AB\CD" gives "AB CD".
									strExpiryDay = strExpiryDay.Substring(strExpiryDay.LastIndexOf(':')+1);
									strExpiryDay = strExpiryDay.Replace("\\"," ");
									// The display text joins the record symbol, the
									// exchange-symbol tail and the session text with spaces.
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol) + " " + strExpiryDay + " " + strOptionType;
									
									// Output: market|instrument code|display text, three fields.
									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strSymbol);
								}
								break;
						}
						break;

			//NSE 
			case (int)NSE:
						switch(nSegmentId)
						{
							case (int)NSEEQ:
								// A key of exactly three fields is treated as an index. A longer
								// key is treated as an equity scrip with its code text in field 3.
								if(strArrKeyDetails.Length == 3)
								{
									nScripCode = Convert.ToInt32(strArrKeyDetails[2]);

									TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo oIndInfo = new CTickerPlantNSEEQIndexMasterInfo();
									int nRetval = -1;
									// The return value is stored, but the branch decides on
									// m_nFTCode instead; a zero code appends nothing, so the
									// output becomes an empty string.
									nRetval = m_objNSEDataInfo.GetNSEIndexMasterRecord(nMarketType,nSegmentId,nScripCode,ref oIndInfo);
		
									if( oIndInfo.m_objIndexMasterRecord.m_nFTCode!=0)
									{
										strSymbol = CCommonFunctions.RemoveTrailingNullChar(oIndInfo.m_objIndexMasterRecord.m_btIndexName);
										// Index output: market|segment|scrip code|index name|empty
										// field.
										strSymbolDetails.Append(nMarketType);
										strSymbolDetails.Append("|");
										strSymbolDetails.Append(nSegmentId);
										strSymbolDetails.Append("|");
										strSymbolDetails.Append(nScripCode);
										strSymbolDetails.Append("|");
										strSymbolDetails.Append(strSymbol);
										strSymbolDetails.Append("|");
										strSymbolDetails.Append("");
									}
								}
								else
								{
									// Equity key: field 2 instrument code, 3 scrip code text. The
									// lookup also receives the byte for 'N'.
									nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
									TickerPlant_NSE.CTickerPlantNSEEQScripInfo oLorvaDexNSEScripInfo = new CTickerPlantNSEEQScripInfo();				
									byte[] pbScripCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);
		
									if( -1 == m_objNSEDataInfo.GetNSEEQScrip(
										nInstrumentCode,
										pbScripCode,
										System.Convert.ToByte('N'),
										ref oLorvaDexNSEScripInfo))
									{
										CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetNSEEQScrip() Failed.",(short)ERROR_1);
								
										return;
									}
					
									if( null != oLorvaDexNSEScripInfo)
									{
										strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexNSEScripInfo.m_objScripDetail.m_btSymbol);
										strInstCode = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexNSEScripInfo.m_objScripDetail.m_btSeries);
										// Series EQ, BE, DR and BZ give five fields ending in the
										// series. Any other series appends the security
										// description as a sixth field.
										if(strInstCode == "EQ" || strInstCode == "BE" || strInstCode == "DR" || strInstCode == "BZ")
											strSymbolDetails.Append(nMarketType+"|"+ nSegmentId + "|"+ nInstrumentCode + "|"+ strSymbol +  "|" +strInstCode);
										else
											strSymbolDetails.Append(nMarketType+"|"+ nSegmentId + "|"+ nInstrumentCode + "|"+ strSymbol +  "|" +strInstCode + "|" +CCommonFunctions.RemoveTrailingNullChar(oLorvaDexNSEScripInfo.m_objScripDetail.m_btSecurityDesc));
									}
								}
								break;

							case (int)NSEFAO:
								TickerPlant_NSE.CTickerPlantNSEFAOScripInfo oLorvaDexNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();				

								// NSEFAO key: field 2 instrument code, 3 option type, 4 expiry
								// date, 5 strike, 6 instrument text. All of them are echoed in the
								// output.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
		
								strOptionType = strArrKeyDetails[3].ToString();
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);				
								nStrikePrice = Convert.ToInt32(strArrKeyDetails[5]);
								strInstCode = strArrKeyDetails[6].ToString();
								
								if( -1 == m_objNSEDataInfo.GetNSEFAOScrip(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strOptionType),
									nExpiryDate,
									nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strInstCode),
									ref oLorvaDexNSEFAOScripInfo))
								{
									return;
								}				

								// The record symbol is the only output field that does not come
								// from the key.
								strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexNSEFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
			
								// Output: market|segment|instrument code|record symbol|option
								// type|expiry|strike|instrument text, eight fields.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strOptionType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nStrikePrice);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strInstCode);
								break;
							case (int)NSEWDM :
								TickerPlant_NSE.CTickerPlantNSEWDMScripInfo oLorvaDexNSEWDMScripInfo = new CTickerPlantNSEWDMScripInfo();

								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
						
								strSymbol = strArrKeyDetails[3];
								// The 26-byte array is replaced by GetBytes, so its length equals
								// the key symbol's length.
								byte[] pbWDMScripCode = new byte[26];
								pbWDMScripCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);

								if( -1 == m_objNSEDataInfo.GetNSEWDMScrip(
									nInstrumentCode,
									pbWDMScripCode,
									ref oLorvaDexNSEWDMScripInfo))
								{
                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetNSEWDMScrip() Failed.",(short)ERROR_1);
						
									return;
								}
			
								// Output: market|segment|instrument code|key symbol. Nothing from
								// the looked-up record is written, but a -1 lookup result still
								// ends the call.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);

								break;
						}
						break;

			//NCX
			case (int)NCX:
						switch(nSegmentId)
						{
							case (int)NCXFAO:
								TickerPlant_NCX.CTickerPlantNCXFAOScripInfo oLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();

								// strKey is the same split as strArrKeyDetails. NCXFAO key: field
								// 2 instrument code, 3 instrument text, 4 expiry, 5 strike, 6
								// symbol.
								string[] strKey = f_strKey.Split('|');

								strInstCode = strKey[3].ToString();
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nExpiryDate = Convert.ToInt32(strKey[4]);
								nStrikePrice = Convert.ToInt32(strKey[5]);
								string strKeySymbol = strKey[6].ToString();
	
				
								if( -1 == m_objNCXDataInfo.GetNCXFAOScrip(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strInstCode),
									nExpiryDate,
									nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strKeySymbol),
									ref oLorvaDexNCXFAOScripInfo))
								{
									return;
								}			
			
								strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
								
								// Output: market|segment|instrument code|record symbol|trimmed
								// instrument text|expiry|strike|key symbol, eight fields.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strInstCode.Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nStrikePrice);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strKeySymbol);

								break;
						}
						break;

			//MCX_SX
			case (int)MCX_SX:
						switch(nSegmentId)
						{
							case (int)MCXSEEQ :
								TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo oLorvaDexMCXSEScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();

								string[] strKey5 = f_strKey.Split('|');
								// MCXSEEQ key: field 2 instrument code, 3 scrip id, 4 option type,
								// 5 strike, 6 expiry, all parsed as integers except the option
								// type.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								int nScripId = Convert.ToInt32(strKey5[3]);
								int nStrikePrice1 = Convert.ToInt32(strKey5[5]);
								int nExpiry = Convert.ToInt32(strKey5[6]);
								strOptionType = strKey5[4]; 						
				
								// The first argument to this lookup is the constant 1.
								if( -1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(
									1,
									nInstrumentCode,
									nScripId,
									System.Text.Encoding.ASCII.GetBytes(strOptionType),
									nStrikePrice1,
									nExpiry,
									ref oLorvaDexMCXSEScripInfo))
								{
									return;
								}			
									
								// Output: market|segment|instrument code|record display
								// symbol|scrip id|strike|expiry|option type. The display symbol is
								// decoded from ASCII and trimmed of nulls and spaces.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(oLorvaDexMCXSEScripInfo.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol).Trim((char)'\0').Trim());	
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nScripId);	
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nStrikePrice1);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiry);	
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strOptionType);		

								break;

							case (int)MCXSEEQI :
								TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo oLorvaDexMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();

								string[] strKey1 = f_strKey.Split('|');
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								// MCXSEEQI key: field 2 instrument code, 3 scrip code, 4
								// instrument code text. The scrip code is parsed as a short, so a
								// value outside -32768 to 32767 throws OverflowException.
								byte[] btInstrumentCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[4]);
								short sScripCode = Convert.ToInt16(strArrKeyDetails[3]);
								// strInstCode is the series text after
								// RemoveTrailingNullCharAndHandleSingleQoute, and the series check
								// below compares this processed value.
								strInstCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(btInstrumentCode);
								if( -1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(
									nInstrumentCode,
									btInstrumentCode, 
									sScripCode,
									ref oLorvaDexMCXSEEQScripInfo ))
								{
									return;
								}
			
								// Series EQ, BE and DR give five fields; any other series adds the
								// record's instrument description as a sixth field.
								if( strInstCode == "EQ" || strInstCode == "BE" || strInstCode == "DR")
									strSymbolDetails.Append(nMarketType+"|"+ nSegmentId + "|"+ nInstrumentCode + "|"+ System.Text.Encoding.ASCII.GetString(oLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode).Trim((char)'\0').Trim() +  "|" +strInstCode);																		 		
								else
									strSymbolDetails.Append(nMarketType+"|"+ nSegmentId + "|"+ nInstrumentCode + "|"+ System.Text.Encoding.ASCII.GetString(oLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode).Trim((char)'\0').Trim() +  "|" +strInstCode + "|" + CCommonFunctions.RemoveTrailingNullChar(oLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentDescription));																

								break;

							case (int)MCXSEDER :
								TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo oLorvaDexMCXSEDERScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
						
								string[] strKey4 = f_strKey.Split('|');
								// MCXSEDER key: field 2 instrument code, 3 strike, 4 instrument
								// text, 5 expiry, 6 symbol number. The third lookup argument is
								// null.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
					
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[5]);
								nStrikePrice = Convert.ToInt32(strArrKeyDetails[3]);
								byte[] strInsCode = new byte[3];
								strInsCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[4]);
								nSymbol = Convert.ToInt32(strArrKeyDetails[6]);
								
								if( -1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(
									nInstrumentCode,
									nStrikePrice,
									null, 
									nExpiryDate, 
									nSymbol,
									strInsCode,
									ref oLorvaDexMCXSEDERScripInfo ))									
								{
									return;
								}

								// Output: market|segment|instrument code|record instrument
								// code|strike|expiry|symbol number|key instrument text, eight
								// fields.
								strSymbolDetails.Append(nMarketType.ToString().Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId.ToString().Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode.ToString().Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(oLorvaDexMCXSEDERScripInfo.m_objScripDetail.m_btInstrumentCode).Trim((char)'\0').Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nStrikePrice.ToString().Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate.ToString().Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSymbol.ToString().Trim());
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(System.Text.Encoding.ASCII.GetString(strInsCode).Trim((char)'\0').Trim());
								break;
						}
							break;
					//NMCE
					case (int)NMCE:
						// NMCE has no segment switch and no lookup; the key is read and re-emitted
						// in a new order, so the output depends on no data store.
						new TickerPlant_NMCE.CTickerPlantNMCEScripInfo();

						// NMCE key: field 2 instrument code, 3 expiry, 4 strike, 5 scrip code
						// text, 6 symbol number, 7 option type number, 8 option type text, 9
						// single-character instrument type.
						string[] strNMCEKey = f_strKey.Split('|');

						nInstrumentCode = Convert.ToInt32(strNMCEKey[2]);
						nExpiryDate = Convert.ToInt32(strNMCEKey[3]);
						nStrikePrice = Convert.ToInt32(strNMCEKey[4]);
						nSymbol = Convert.ToInt32(strNMCEKey[6]);
						nOptionType = Convert.ToInt32(strNMCEKey[7]);
						byte[] pbNMCEOptionType = System.Text.Encoding.ASCII.GetBytes(strNMCEKey[8]);
						byte[] pbNMCEScripCode = System.Text.Encoding.ASCII.GetBytes(strNMCEKey[5]);
						// Field 9 must be exactly one character with a code below 256, as in the
						// CCIL NDSOM segment.
						byte btNMCEInstrumentType = Convert.ToByte(Convert.ToChar(strNMCEKey[9]));

						// Output: market|instrument code|expiry|strike|scrip code|symbol|option
						// type number|option type text|instrument type, nine fields.
						strSymbolDetails.Append(nMarketType);
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(nInstrumentCode);
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(nExpiryDate);
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(nStrikePrice);
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(pbNMCEScripCode));
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(nSymbol);
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(nOptionType);
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(pbNMCEOptionType));
						strSymbolDetails.Append("|");
						strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(btNMCEInstrumentType));
						break;

					case (int)TickerPlant_UI.ENUM_TICKERPLANT_SEGMENT_ID.DGCX: // not a DGCX member: DGCX names a namespace in this class's pieces
						// The two DGCX segments read different key layouts and build different
						// display text.
						switch(nSegmentId)
						{
							case (int)DGCXFAO:
								TickerPlant_DGCX.CTickerPlantDGCXScripInfo oLorvaDexDGCXFAOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();

								// DGCXFAO key: field 2 instrument code, 3 option type number, 4
								// expiry, 5 strike, 6 symbol.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nOptionType = Convert.ToInt32(strArrKeyDetails[3]);
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);
								nStrikePrice = Convert.ToInt32(strArrKeyDetails[5]);
								strSymbol = strArrKeyDetails[6];

								if( -1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(
									nInstrumentCode,
									nOptionType,
									nExpiryDate,
									nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexDGCXFAOScripInfo))
								{
									return;
								}				
				
								// The record's description replaces the key symbol and is the only
								// descriptive field in the three-field output market|instrument
								// code|description.
								strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexDGCXFAOScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription);

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								break;
							case (int)DGCXFNO  :
								TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo oLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();

								// DGCXFNO key: field 2 instrument code, 3 instrument code text, 4
								// exchange instrument code text.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								
								string strSymbol1 = "";
								byte[] strInstrumentCode = new byte[5];
								byte[] strExchangeInstCode = new byte[5];

								strInstrumentCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);
								strExchangeInstCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[4]);
							
								if( -1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(
									nInstrumentCode,
									strInstrumentCode,
									strExchangeInstCode,								
									oLorvaDexDGCXScripInfo))
								{
									return;
								}				
						
								string	strInstCode1 = "";
								string	strStrkPrice = "";
								// The base day for the record's expiry seconds, built directly
								// rather than parsed from text.
								DateTime date = new DateTime(1980,1,1);
								
								// An option type of XX is left out of the display text; any other
								// value is shown.
								if(	CCommonFunctions.RemoveTrailingNullChar(oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType) != "XX" )
								{
									strInstCode1 = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btOptionType);
								}
								if( 	oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice != 0)
								{
									// The strike is rounded to four places, scaled by 0.01 and
									// shown with two decimals; e.g. 12345 gives "123.45". A zero
									// strike leaves the strike text empty.
									strStrkPrice = (Math.Round(oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nStrikePrice/1.00,4) * .01).ToString("0.00");
								}
								// The display text is built only when the record symbol is
								// non-empty. It joins the display symbol, expiry date, strike and
								// option type with spaces; otherwise the third output field is
								// empty.
								if( CCommonFunctions.RemoveTrailingNullChar(oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol) != "" )
								{
									strSymbol1 = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btDisplaySymbol) + " " + date.AddSeconds(oLorvaDexDGCXScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper() + " " + strStrkPrice + " "+ strInstCode1;
								}
								
								// Output: market|instrument code|display text.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol1);

								break;
						}
						break;
					case (int)LIFFE:
						switch(nSegmentId)
						{
							case (int)LIFFEFAO:
								TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo oLorvaDexLIFFEScripInfo = new TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo();

								// LIFFEFAO key: field 2 instrument code, 3 symbol. The output is
								// market|instrument code|record expiry|record description.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3].ToString();
								
								if( -1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									ref oLorvaDexLIFFEScripInfo))
								{
									return;
								}		
								
								nExpiryDate = oLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;
								strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription);

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);

								break;
						}
						break;
					case (int)BFX:
						switch(nSegmentId)
						{
							case (int)BFXFAO:
								TickerPlant_BFX.CTickerPlantBFXScripInfo oLorvaDexBFXScripInfo = new TickerPlant_BFX.CTickerPlantBFXScripInfo();

								// BFXFAO key: field 2 instrument code, 3 option type number, 4
								// expiry, 5 symbol number, 6 option type text. Only the record
								// description reaches the output.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nOptionType = Convert.ToInt32(strArrKeyDetails[3]);
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);
								nSymbol = Convert.ToInt32(strArrKeyDetails[5]);
								byte[] pbOptionType = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[6]);
							
								if( -1 == m_objBFXDataInfo.GetBFXFAOScripInfo(
									nInstrumentCode,
									nOptionType,
									nExpiryDate,
									nSymbol,
									pbOptionType,
									oLorvaDexBFXScripInfo))
								{
									return;
								}		
							
								// strExpiryDay is reused for the description; the output is
								// market|instrument code|description.
								strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription);
														
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strExpiryDay);
								break;
						}
						break;

					// GBOT
					case (int)GBOT:
						switch(nSegmentId)
						{
							case (int)GBOTFAO:
								TickerPlant_GBOT.CTickerPlantGBOTScripInfo oLorvaDexGBOTScripInfo = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();

								// The same key layout and three-field output as the BFX branch,
								// using the GBOT lookup.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nOptionType = Convert.ToInt32(strArrKeyDetails[3]);
								nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);
								nSymbol = Convert.ToInt32(strArrKeyDetails[5]);
								byte[] pbOptionType1 = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[6]);
							
								if( -1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(
									nInstrumentCode,
									nOptionType,
									nExpiryDate,
									nSymbol,
									pbOptionType1,
									oLorvaDexGBOTScripInfo))
								{
									return;
								}		
							
								strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription);
														
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strExpiryDay);
								break;
						}
						break;
					//BURSAMALAYSIA
					case (int)BURSAMALAYSIA:
						switch(nSegmentId)
						{
							case (int)BURSAMALAYSIAFAO:
								TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo oLorvaDexBURSAMALAYSIAScripInfo = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();
								// All four Bursa segments read field 2 instrument code and field 3
								// symbol, and emit market|instrument
								// code|description|expiry|strike|option type. This segment
								// re-splits the key, which gives the same fields as
								// strArrKeyDetails.
								string[] strKeys = f_strKey.Split('|');
								nInstrumentCode = Convert.ToInt32(strKeys[2]);
								strSymbol = strKeys[3].ToString();
								
								if( -1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexBURSAMALAYSIAScripInfo))
								{
									return;
								}		

								if( null != oLorvaDexBURSAMALAYSIAScripInfo)
								{
									nExpiryDate = oLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									// The strike is written as the record's raw integer, with no
									// scaling.
									nStrikePrice = oLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
							
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(System.Text.Encoding.ASCII.GetBytes(strSymbol));					
						
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(nStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);
								}
								break;
							case (int)BURSAMALAYSIASPREAD:
								TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo oLorvaDexBURSAMALAYSIASYScripInfo = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();
								// The spread segment keeps the same layout, using the spread
								// lookup.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);				
								strSymbol = strArrKeyDetails[3].ToString();
								
								if( -1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexBURSAMALAYSIASYScripInfo))
								{
									return;
								}		

								if( null != oLorvaDexBURSAMALAYSIASYScripInfo)
								{
									nExpiryDate = oLorvaDexBURSAMALAYSIASYScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									nStrikePrice = Convert.ToInt32(oLorvaDexBURSAMALAYSIASYScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIASYScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
							
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIASYScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);					
						
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIASYScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(nStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);
								}
								break;

							case (int)BURSAMALAYSIAFINANCIALFAO:
								TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo oLorvaDexBURSAMALAYSIAFINScripInfo = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();

								// The financial segment keeps the same layout, using the financial
								// lookup.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3].ToString();
								
								if( -1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexBURSAMALAYSIAFINScripInfo))
								{
									return;
								}		

								if( null != oLorvaDexBURSAMALAYSIAFINScripInfo)
								{
									nExpiryDate = oLorvaDexBURSAMALAYSIAFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									nStrikePrice = Convert.ToInt32(oLorvaDexBURSAMALAYSIAFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIAFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
							
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIAFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);					
						
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIAFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(nStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);
								}
								break;
							case (int)BURSAMALAYSIAFINANCIALSPREAD:
								TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo oLorvaDexBURSAMALAYSIASYFINScripInfo = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();
								// The financial spread segment keeps the same layout, using the
								// financial spread lookup.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);				
								strSymbol = strArrKeyDetails[3].ToString();
								
								if( -1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexBURSAMALAYSIASYFINScripInfo))
								{
									return;
								}		

								if( null != oLorvaDexBURSAMALAYSIASYFINScripInfo)
								{
									nExpiryDate = oLorvaDexBURSAMALAYSIASYFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
									nStrikePrice = Convert.ToInt32(oLorvaDexBURSAMALAYSIASYFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
									strOptionType = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIASYFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
							
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIASYFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);					
						
									strExpiryDay = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBURSAMALAYSIASYFINScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strExpiryDay);
									strSymbolDetails.Append("|");			
									strSymbolDetails.Append(nExpiryDate);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(nStrikePrice);
									strSymbolDetails.Append("|");	
									strSymbolDetails.Append(strOptionType);
								}
								break;
						}
						break;
					//SMX
					case (int)SMX:
						switch(nSegmentId)
						{
							case (int)SMXFAO:
								TickerPlant_SMX.CTickerPlantSMXScripInfo oLorvaDexSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
							
								// SMXFAO key: field 2 instrument code, 3 option type number, 4
								// expiry, 5 strike, 6 symbol. The output is market|instrument
								// code|record description.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								 nOptionType = Convert.ToInt32(strArrKeyDetails[3]);
								 nExpiryDate = Convert.ToInt32(strArrKeyDetails[4]);
								 nStrikePrice = Convert.ToInt32(strArrKeyDetails[5]);
								strSymbol = strArrKeyDetails[6].ToString();
								
								if( -1 == m_objSMXDataInfo.GetSMXFAOScripInfo(
									nInstrumentCode,
									nOptionType,
									nExpiryDate,
									nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexSMXScripInfo))
								{
									return;
								}		
	
								strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btDescription);

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strSymbol);
								break;
						}
						break;

					//USE
					case (int)USE:
						switch(nSegmentId)
						{
							case (int)USEFAO:
								TickerPlant_USE.CTickerPlantBCXFAOScripInfo oLorvaDexBCXFAOScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
								string strBCXSymbol = "";
								double dStrikePrice = 0;

								string[] strKeyBCX = f_strKey.Split('|');
								// USEFAO key: field 2 instrument code, 3 expiry date, 4 expiry
								// day, 5 symbol, 6 expiry type, 7 strike, 8 option type.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								nExpiryDate = Convert.ToInt32(strKeyBCX[3]);
								int nExpType = Convert.ToInt32(strKeyBCX[6]);
								nStrikePrice = Convert.ToInt32(strKeyBCX[7]);
								strOptionType = strKeyBCX[8];
								strExpiryDay = strKeyBCX[4];
								strSymbol = strKeyBCX[5];

								// The lookup's argument order differs from the key order: option
								// type comes before expiry day and symbol, and expiry type before
								// strike.
								if( -1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(
									nInstrumentCode,
									nExpiryDate,
									System.Text.Encoding.ASCII.GetBytes(strOptionType),
									System.Text.Encoding.ASCII.GetBytes(strExpiryDay),
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									nExpType,
									nStrikePrice,
									oLorvaDexBCXFAOScripInfo))
								{
									return;
								}

								DateTime dtBaseDate = new DateTime(1980,1,1);
								// The expiry text is the record's seconds added to the base day,
								// shown as upper-case day, month abbreviation and year.
								string strExpiry = dtBaseDate.AddSeconds(oLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate).ToString("ddMMMyyyy").ToUpper();

								// An empty or XX option type, or a zero strike, gives display text
								// of symbol and expiry only, and dStrikePrice stays 0.
								if( strOptionType == "" || strOptionType == "XX" || nStrikePrice == 0)
								{
									strBCXSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + " " + strExpiry;
								}
								else
								{
									// The strike is re-read from the key text as a double and
									// divided by 10000; e.g. 725000 becomes 72.5 and prints as
									// 72.5000.
									dStrikePrice = Convert.ToDouble(strKeyBCX[7]);
									dStrikePrice = dStrikePrice / 10000;
									strBCXSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol) + " " + strExpiry + " " + strOptionType + " " + dStrikePrice.ToString("0.0000");
								}

								// Output: market|segment|instrument code|display text|expiry
								// date|expiry type|strike with four decimals|option type. Rows
								// without a strike carry 0.0000.
								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nSegmentId);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strBCXSymbol);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nExpType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(dStrikePrice.ToString("0.0000"));
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(strOptionType);
								break;
						}
						break;

					//DCE
					case (int)DCE:
						switch(nSegmentId)
						{
							case (int)DCEFAO:
								TickerPlant_DCE.CTickerPlantDCEScripInfo oLorvaDexDCEScripInfo = new TickerPlant_DCE.CTickerPlantDCEScripInfo();

								// DCEFAO key: field 2 instrument code, 3 symbol. The output is
								// market|instrument code|record expiry|record description.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								strSymbol = strArrKeyDetails[3].ToString();

								if( -1 == m_objDCEDataInfo.GetDCEFAOScripInfo(
									nInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),
									oLorvaDexDCEScripInfo))
								{
									return;
								}

								strSymbolDetails.Append(nMarketType);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(nInstrumentCode);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(oLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate);
								strSymbolDetails.Append("|");
								strSymbolDetails.Append(CCommonFunctions.RemoveTrailingNullChar(oLorvaDexDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription));
								break;
						}
						break;

					//CSE
					case (int)CSE:
						switch(nSegmentId)
						{
							case (int)CSEEQ:
								// CSEEQ key: field 2 instrument code, 3 scrip code text. The
								// output is market|segment|instrument code|record symbol.
								nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
								TickerPlant_CSE.CTickerPlantCSEEQScripInfo oLorvaDexCSEScripInfo = new TickerPlant_CSE.CTickerPlantCSEEQScripInfo();
								byte[] pbCSEScripCode = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);

								if( -1 == m_objCSEDataInfo.GetCSEEQScrip(
									nInstrumentCode,
									pbCSEScripCode,
									ref sBroadCastStatus,
									oLorvaDexCSEScripInfo))
								{
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetCSEEQScrip() Failed.",(short)ERROR_1);

									return;
								}

								if( null != oLorvaDexCSEScripInfo)
								{
									strSymbol = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexCSEScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol);

									strSymbolDetails.Append(nMarketType);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nSegmentId);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(nInstrumentCode);
									strSymbolDetails.Append("|");
									strSymbolDetails.Append(strSymbol);
								}
								break;
						}
						break;

					//LME
					case (int)LME:
						// LME has no segment switch: the segment id goes to the lookup itself, so
						// every LME segment shares this path.
						TickerPlant_LME.CTickerPlantLMEScripInfo oLorvaDexLMEScripInfo = new TickerPlant_LME.CTickerPlantLMEScripInfo();
						nInstrumentCode = Convert.ToInt32(strArrKeyDetails[2]);
						// LME key: field 2 instrument code, 3 symbol.
						byte[] pbLMESymbol = System.Text.Encoding.ASCII.GetBytes(strArrKeyDetails[3]);

						if( -1 == m_objLMEDataInfo.GetLMEScripInfo(
							nSegmentId,
							nInstrumentCode,
							pbLMESymbol,
							ref oLorvaDexLMEScripInfo))
						{
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSalesKeyDetails()","GetLMEMetalScripInfo() Failed.",(short)ERROR_1);

							return;
						}

						if( null != oLorvaDexLMEScripInfo)
						{
							string strSymbolDetailInfo = CCommonFunctions.RemoveTrailingNullChar(oLorvaDexLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo);

							// Output: market|segment|instrument code|record detail text.
							strSymbolDetails.Append(nMarketType);
							strSymbolDetails.Append("|");
							strSymbolDetails.Append(nSegmentId);
							strSymbolDetails.Append("|");
							strSymbolDetails.Append(nInstrumentCode);
							strSymbolDetails.Append("|");
							strSymbolDetails.Append(strSymbolDetailInfo);
						}
						break;

					}
				// Reached only when no branch returned early and nothing threw. This is the single
				// place the caller's string changes, including to an empty string for an unmatched
				// market or segment.
				f_strSymbolDetails = strSymbolDetails.ToString();
			}
			catch(Exception e)
			{
                // Any exception from parsing, indexing, Substring or a lookup is logged with its
                // message under this method's name, and the caller's string keeps its incoming
                // value.
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME,"GetTimeSellsSymbolDetailFromKey()",e.Message,(short)ERROR_1);
			}
		}

		#endregion
	}
}
