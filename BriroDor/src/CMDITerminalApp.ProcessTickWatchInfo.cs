/*
 * Turns one scrip-watch window and its pipe-separated key into one broadcast subscription request
 * for the matching segment. A name taken from the window title decides whether the scrip is
 * treated as an index. The key supplies the segment id, instrument type, FT code and
 * segment-specific fields. Each branch checks the user's privilege, lets a Process...Scrip helper
 * fill the window, runs an expiry check where the segment has one, and builds a request struct. At
 * most one request lands in one local list, and the flush section sends any non-empty list through
 * its CntrlBCast method; 0 means success, denial or expiry stop, and -1 means failure.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO.Ports;

using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;

using TickerPlant_UI;

using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_DGCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_LME;

using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;

using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_SGX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_ICE;
using TickerPlant_NMCE;

using TickerPlant_CMOTSNews;


using Tickerplant_SpreadSymbol;

using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;

//************************************************************************************
namespace BriroDor
{
	public partial class CMDITerminalApp : Form
	{
		//*********************************************************************
		public short		ProcessTickWatchInfo(CFrmScripWatch f_objScripWatch,string  f_strKey)
		{
			{
			
				// One request list per segment and instrument kind, all local to this call. Every
				// branch of the main switch adds at most one entry to exactly one of them, so
				// after the switch at most one list is non-empty and the flush section sends it
				// alone.
				ArrayList objfieldBSEEQList = new ArrayList();
				ArrayList objfieldNSEFAOList	 = new ArrayList();
				ArrayList objfieldNSEEQList = new ArrayList();
				ArrayList objfieldMCXFAOList	 = new ArrayList();
				ArrayList objfieldMCXSpotList = new ArrayList();
				ArrayList objfieldNCDEXFAOList = new ArrayList();
				ArrayList objfieldCOMEXFAOList	 = new ArrayList();
				ArrayList objfieldNYMEXFAOList = new ArrayList();
				ArrayList objfieldNCXFAOList = new ArrayList();
				ArrayList objfieldIntlFOREXFwdlList	 = new ArrayList();
				ArrayList objfieldIntlFOREXSpotList = new ArrayList();
				ArrayList objfieldTPContributorFwdList = new ArrayList();
				ArrayList objfieldTPContributorSpotList = new ArrayList();
				ArrayList objfieldTPContributorCrossCurrencyList = new ArrayList();
				ArrayList objfieldTPContributorTDRList = new ArrayList();
				ArrayList objfieldDGCXList = new ArrayList();
				ArrayList objfieldMCXSEEQList = new ArrayList();
				ArrayList objfieldCMECURFAOList = new ArrayList();
				ArrayList objfieldCMECURIRDList = new ArrayList();
				ArrayList objfieldCBOTFXIDXList = new ArrayList();
				ArrayList objfieldCBOTCommodityList = new ArrayList();
				ArrayList objfieldMCXSEFAOList= new ArrayList();
				ArrayList objfieldMCXSEDERList = new ArrayList();
				ArrayList objfieldLMEMetalList	 = new ArrayList();
				ArrayList objfieldLMEPlasticList	 = new ArrayList();
				ArrayList objfieldLMESteelList	 = new ArrayList();
				ArrayList objfieldBURSAMALAYSIACOMMODITYFAOList	 = new ArrayList();
				ArrayList objfieldBURSAMALAYSIACOMMODITYSPREADList	 = new ArrayList();
				ArrayList objfieldBURSAMALAYSIAFINANCIALFAOList	 = new ArrayList();
				ArrayList objfieldBURSAMALAYSIAFINANCIALSPREADList	 = new ArrayList();
				// Mutual-fund requests only come from the MF_NSE branch, which tests the
				// instrument type with a single if rather than a nested switch.
				ArrayList objfieldMFList = new ArrayList();

				// These stay null unless the index path (nBCastType 2) of the BSEEQ or NSEEQ
				// branch runs. The flush section passes them to the indices broadcast calls when
				// the title name is in the matching index-name list.
				CIndicesSegment theIndicesBSEEQObject = null;
				CIndicesSegment theIndicesNSEEQObject = null;
			
				// The window title carries the display name used for index detection. Everything
				// after the first colon is taken as the name, so a title with no colon makes the
				// [1] index below throw IndexOutOfRangeException.
				string strtemp = f_objScripWatch.Text;
			
				// Only the text between the first and second colon is kept, then trimmed. Example:
				// a title "Tick : BSE S&P BSE 100" yields "BSE S&P BSE 100".
				string strFTCode =strtemp.Split(new Char[] {':'})[1].ToString().Trim();
			
				// Names containing these markers have a leading word before the index name, which
				// is dropped by splitting on single spaces and rejoining the rest. Example: "BSE
				// S&P BSE 100" splits into 4 parts and becomes "S&P BSE 100".
				if(strFTCode.Contains("S&P") || strFTCode.Contains("CPSE") || strFTCode.Contains("SNXT50"))
				{
					string[] Z = strFTCode.Split(new Char[] {' '});
					// Five to six parts keep parts 1 to 4 or 1 to 5. Doubled spaces produce empty
					// parts and raise the count, so spacing in the title matters.
					if(Z.Length == 5)
					{
						strFTCode = Z[1] + " " + Z[2] + " " + Z[3] + " " + Z[4];
					}
					else if(Z.Length == 6)
					{
						strFTCode = Z[1] + " " + Z[2] + " " + Z[3] + " " + Z[4] + " " + Z[5];
					}
					else if(Z.Length == 4)
					{
						strFTCode = Z[1] + " " + Z[2] + " " + Z[3];
					}
					else
					{
						strFTCode = Z[1] + " " + Z[2];
					}
				}
				// Names from this set are stored without the leading exchange word, so it is
				// removed before the lookups below. String.Replace removes every occurrence of
				// "NSE", not just the first, and Trim drops the space it leaves.
				if(strFTCode.Contains("NSE NIFTY") || strFTCode.Contains("NSE CNX DEFTY") ||strFTCode.Contains("NSE LIX15 Midcap") || strFTCode.Contains("NSE INDIA VIX") ||strFTCode.Contains("NSE CNX Shariah25"))
				{
					// Example: "NSE NIFTY 50" becomes " NIFTY 50" and then "NIFTY 50".
					strFTCode = strFTCode.Replace("NSE","").Trim();
				}
				// 1 selects the ordinary scrip path and 2 the index path inside the BSEEQ and
				// NSEEQ branches; other segments ignore it.
				int nBCastType = 1;
				// Passed into the slab expiry checks and into the NSE FAO and DGCX helpers.
				int nSlabType = 0;

				// A name found in either index list switches to the index path, whichever segment
				// the key names. A BSE index name on an NSEEQ key still takes the NSEEQ index
				// path.
				if(m_objArrBSEEQIndexName.Contains(strFTCode) || m_objArrNSEEQIndexName.Contains(strFTCode))
				{
					nBCastType = 2;
				}
			
				// The key is pipe-separated. Field 0 is the segment id, field 1 the instrument
				// type and field 2 the FT code in every branch; later fields differ per segment,
				// such as the series in field 3 for NSEEQ and in field 4 for MCXSE equity.
				string [] strArrKey = f_strKey.Split(new Char[] {'|'});
			
				// Convert.ToInt32 throws FormatException on non-numeric text and OverflowException
				// outside the int range; nothing here catches either.
				int nSegmentId = Convert.ToInt32(strArrKey[0].ToString());		
				int nInstrumentType = Convert.ToInt32(strArrKey[1].ToString());		
				// A segment id or instrument type with no matching case adds nothing to any list,
				// and the call falls through the flush section and returns 0.
				switch(nSegmentId)
				{
					//Start BSE EQ
					case (int)EnumExchange.BSEEQ:
					switch(nInstrumentType)
					{
						case (int)CCommonConstants.ContractType.BSEEQ_INSTRU:
						// Only values 1 and 2 are handled; nBCastType is never set to anything
						// else above.
						switch(nBCastType)
						{
							case 1:

								// A result of 0 from the privilege check ends the call with 0
								// before the FT code is parsed, so denied users get the same
								// return as a successful call.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.BSEEQ,(int)CCommonConstants.ContractType.BSEEQ_INSTRU) == 0)
									return 0;

								int nBSEEQFTCode = Convert.ToInt32(strArrKey[2]);
							
								// The helper fills the window before the request is queued; its -1
								// is logged and returned as -1, leaving the BSE list empty.
								if(-1 == ProcessBSEEQMarketPictureScrip(f_objScripWatch,nBSEEQFTCode))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBSEEQMarketPictureScrip() Failed.",1);
									return -1;
								}

								// The request carries only the FT code; the same struct type is
								// used for both scrip and index requests of this segment.
								tagInfoFeedBSEEQProfileReq theBSEEQScripInfoRequest;
									theBSEEQScripInfoRequest = new tagInfoFeedBSEEQProfileReq();
									theBSEEQScripInfoRequest.FTCode       = nBSEEQFTCode;
					
									objfieldBSEEQList.Add(theBSEEQScripInfoRequest);		
								break;

							case 2:
								// The index path checks the same BSEEQ_INSTRU privilege as the
								// scrip path.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.BSEEQ,(int)CCommonConstants.ContractType.BSEEQ_INSTRU) == 0)
									return 0;

								int nBSEEQIndexFTCode = Convert.ToInt32(strArrKey[2]);
							
								// ProcessBSEEQIndexRecord fills the window with the index record
								// instead of the market picture used on the scrip path.
								if(-1 == ProcessBSEEQIndexRecord(f_objScripWatch,nBSEEQIndexFTCode))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBSEEQMarketPictureScrip() Failed.",1);
									return -1;
								}

									tagInfoFeedBSEEQProfileReq theBSEEQIndexScripInfoRequest;
									theBSEEQIndexScripInfoRequest = new tagInfoFeedBSEEQProfileReq();
									theBSEEQIndexScripInfoRequest.FTCode       = nBSEEQIndexFTCode;
					
									objfieldBSEEQList.Add(theBSEEQIndexScripInfoRequest);

									// Besides the profile request, an indices descriptor with one
									// record is built. The flush section sends this descriptor
									// instead of the list when the title name is in
									// m_objArrBSEEQIndexName.
									theIndicesBSEEQObject = new CIndicesSegment();
									theIndicesBSEEQObject.m_nFTCode				= nBSEEQIndexFTCode;
									theIndicesBSEEQObject.m_nInstrumentType		= nInstrumentType;
									theIndicesBSEEQObject.m_nNoOfRecords			= 1;
									theIndicesBSEEQObject.m_nSegmentId			= nSegmentId;

								break;
						}
						break;
					}
					break;
				
					//End   BSE EQ
					//********************************************************************************
				
					//********************************************************************************
					//*************************NSE TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.NSEEQ:
					// NSEEQ handles equity scrips and indices under NSEEQ_INSTRU, and futures and
					// options under NSEEQ_FUTURE.
					switch(nInstrumentType)
					{
						case (int)CCommonConstants.ContractType.NSEEQ_INSTRU:
						switch(nBCastType)
						{
							case 1:
								if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.NSEEQ,(int)CCommonConstants.ContractType.NSEEQ_INSTRU)==0)
								return 0;

								// The market type is the byte value of the character 'N', which is
								// 78.
								byte byMarketType = Convert.ToByte('N');
								// Starts at 1 so that, if the expiry helper leaves it untouched,
								// the request goes ahead; a value of 0 after the check stops the
								// call.
								short nSlabFTCode = 1;
								int nEQFTCode = Convert.ToInt32(strArrKey[2]);
								string strSeries = "";

								// The series text from key field 3 decides the branch: series
								// containing EQ, BE, DR or BZ are looked up again by FT code, and
								// any other series is sent as written in the key.
								strSeries = strArrKey[3];
								if(strSeries.Contains("EQ") || strSeries.Contains("BE") || strSeries.Contains("DR") || strSeries.Contains("BZ"))
								{
									// The lookup overwrites strSeries through ref, so the stored
									// series for the FT code replaces the key's text before it is
									// encoded.
									m_objNSEDataInfo.GetSeriesForFTCode(nEQFTCode, ref strSeries);
									// ASCII encoding maps each character outside the 7-bit range
									// to '?', so the byte count equals the character count.
									byte[] arrArrSeries = Encoding.ASCII.GetBytes(strSeries);
					
									if(-1 == ProcessNSEEQTouchlineScrip(f_objScripWatch,nEQFTCode,arrArrSeries, byMarketType))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessNSEEQTouchlineScrip() Failed.",1);
										return -1;
									}
					
									// The slab check runs only for a non-zero slab type; either a
									// -1 from CheckForExpiry or a flag set to 0 ends the call with
									// 0 after the window has already been filled.
									if(nSlabType != 0)
									{
										if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NSEEQ, m_nTimeStamp, nSlabType, ref  nSlabFTCode))
										{
											return 0;
										}

										if(nSlabFTCode == 0)
										{
											return 0;
										}
									}

									// The struct takes the encoded series bytes as-is, with no
									// fixed-length copy, so its length follows the series text.
									tagInfoFeedNSEEQProfileReq theNSEEQProfileRequest;
									theNSEEQProfileRequest = new tagInfoFeedNSEEQProfileReq();

									theNSEEQProfileRequest.FTCode     = nEQFTCode;
									theNSEEQProfileRequest.MarketType = byMarketType;
									theNSEEQProfileRequest.Series     = arrArrSeries;
								
									objfieldNSEEQList.Add(theNSEEQProfileRequest);
								}
								else
								{
									// Series outside the looked-up group go straight from key
									// field 3 to the helper.
									if(-1 == ProcessNSEEQTouchlineScrip(f_objScripWatch,nEQFTCode,System.Text.Encoding.ASCII.GetBytes(strArrKey[3]), byMarketType))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessNSEEQTouchlineScrip() Failed.",1);
										return -1;
									}
					
									if(nSlabType != 0)
									{
										if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NSEEQ, m_nTimeStamp, nSlabType, ref  nSlabFTCode))
										{
											return 0;
										}

										if(nSlabFTCode == 0)
										{
											return 0;
										}
									}

									tagInfoFeedNSEEQProfileReq theNSEEQProfileRequestIndex;
									theNSEEQProfileRequestIndex = new tagInfoFeedNSEEQProfileReq();

									theNSEEQProfileRequestIndex.FTCode     = nEQFTCode;
									theNSEEQProfileRequestIndex.MarketType = byMarketType;
									// The key's series is encoded a second time here rather than
									// reusing the bytes passed to the helper; both hold the same
									// content.
									theNSEEQProfileRequestIndex.Series     = Encoding.ASCII.GetBytes(strArrKey[3]);

									objfieldNSEEQList.Add(theNSEEQProfileRequestIndex);
								}
								break;
							case 2:
								if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.NSEEQ,(int)CCommonConstants.ContractType.NSEEQ_INSTRU)==0)
								return 0;

								// Reset to 1 for the index path, since nSlabFTCode is declared in
								// the scrip case and shared across the switch section.
								nSlabFTCode = 1;
								int nEQIndexFTCode = Convert.ToInt32(strArrKey[2]);
								string strIndexSeries = "";

								// The index path starts from "EQ", so the series lookup by FT code
								// is the path taken.
								strIndexSeries = "EQ";
								if(strIndexSeries.Contains("EQ") || strIndexSeries.Contains("BE") || strIndexSeries.Contains("DR") || strIndexSeries.Contains("BZ"))
								{
									m_objNSEDataInfo.GetSeriesForFTCode(nEQIndexFTCode, ref strIndexSeries);
									byte[] arrIndexArrSeries = Encoding.ASCII.GetBytes(strIndexSeries);
					
									// ProcessNSEEQIndexRecord fills the window with the index
									// record; its failure returns -1 without writing a log entry.
									if(-1 == ProcessNSEEQIndexRecord(f_objScripWatch,nEQIndexFTCode))
									{
										return -1;
									}
					
									if(nSlabType != 0)
									{
										if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NSEEQ, m_nTimeStamp, nSlabType, ref  nSlabFTCode))
										{
											return 0;
										}

										if(nSlabFTCode == 0)
										{
											return 0;
										}
									}

									// The indices descriptor itself is added to objfieldNSEEQList,
									// which therefore can hold a CIndicesSegment rather than a
									// profile request. The flush section sends either this
									// descriptor or the whole list depending on the NSE index-name
									// lookup.
									theIndicesNSEEQObject = new CIndicesSegment();
									theIndicesNSEEQObject.m_nSegmentId			= nSegmentId;
									theIndicesNSEEQObject.m_nInstrumentType		= nInstrumentType;
									theIndicesNSEEQObject.m_nNoOfRecords			= 1;
									theIndicesNSEEQObject.m_nFTCode				= nEQIndexFTCode;

									objfieldNSEEQList.Add(theIndicesNSEEQObject); 
								}
								else
								{
									Encoding.ASCII.GetBytes(strArrKey[3]);

									if(-1 == ProcessNSEEQIndexRecord(f_objScripWatch,nEQIndexFTCode))
									{
										return -1;
									}
					
									if(nSlabType != 0)
									{
										if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NSEEQ, m_nTimeStamp, nSlabType, ref  nSlabFTCode))
										{
											return 0;
										}

										if(nSlabFTCode == 0)
										{
											return 0;
										}
									}

									theIndicesNSEEQObject = new CIndicesSegment();
									theIndicesNSEEQObject.m_nSegmentId			= nSegmentId;
									theIndicesNSEEQObject.m_nInstrumentType		= nInstrumentType;
									theIndicesNSEEQObject.m_nNoOfRecords			= 1;
									theIndicesNSEEQObject.m_nFTCode				= nEQIndexFTCode;

									objfieldNSEEQList.Add(theIndicesNSEEQObject);
								}
								break;
						}
						break;
						//End NSE EQ
			
						//********************************************************************************
						//*************************NSE FAO TouchLine Request******************************
						//********************************************************************************
					

						case (int)CCommonConstants.ContractType.NSEEQ_FUTURE:
						// The futures and options case checks its own NSEEQ_FUTURE privilege and
						// reads fields 2 to 6: FT code, instrument, expiry, strike and option
						// type.
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.NSEEQ,(int)CCommonConstants.ContractType.NSEEQ_FUTURE)==0)
							return 0;
						int nNSEFAOFTCode = Convert.ToInt32(strArrKey[2]);
						byte[] arrArrInstrument = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nNSEFAOExpiryDate = Convert.ToInt32(strArrKey[4]);
						int nNSEFAOStrikePrice = Convert.ToInt32(strArrKey[5]);
						byte[] arrArrOptionType = Encoding.ASCII.GetBytes(strArrKey[6]);
						// Starts at 1 so an untouched flag lets the request through;
						// CheckForExpiry compares the expiry field with m_nTimeStamp.
						short nExpiryFTCode = 1;

						// Here the expiry check runs before the window helper, so an expired
						// contract leaves the window unfilled and the call returns 0.
						if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NSEEQ, m_nTimeStamp, nNSEFAOExpiryDate, ref  nExpiryFTCode))
						{
							return 0;
						}

						if(nExpiryFTCode == 0)
						{
							return 0;
						}

						// The slab type is handed to the helper along with all parsed fields.
						if(-1 == ProcessNSEFAOTouchlineScrip(f_objScripWatch,nNSEFAOFTCode,arrArrInstrument,nNSEFAOExpiryDate,nNSEFAOStrikePrice,arrArrOptionType, nSlabType))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNSEFAOTouchlineScrip() Failed.",1);
							return -1;
						}
                        	

						tagInfoFeedNSEFAOProfileReq theNSEFAOProfileRequest;
						theNSEFAOProfileRequest = new tagInfoFeedNSEFAOProfileReq();

						theNSEFAOProfileRequest.FTCode       = nNSEFAOFTCode;
						// Fixed 7-byte instrument field. Buffer.BlockCopy throws ArgumentException
						// if the encoded instrument is longer than 7 bytes; shorter text leaves
						// trailing zero bytes. Example: a 6-character instrument fills bytes 0 to
						// 5 and leaves byte 6 as 0.
						theNSEFAOProfileRequest.Instrument   = new byte[7];
						Buffer.BlockCopy(arrArrInstrument, 0, theNSEFAOProfileRequest.Instrument, 0, arrArrInstrument.Length);
						theNSEFAOProfileRequest.ExpiryDate   = nNSEFAOExpiryDate;
						theNSEFAOProfileRequest.StrikePrice  = nNSEFAOStrikePrice;
						theNSEFAOProfileRequest.MarketType   = Convert.ToByte('N');
						// Fixed 3-byte option type field; a 2-character type leaves the last byte
						// 0, and more than 3 characters makes BlockCopy throw.
						theNSEFAOProfileRequest.OptionType   = new byte[3];
						Buffer.BlockCopy(arrArrOptionType, 0, theNSEFAOProfileRequest.OptionType, 0, arrArrOptionType.Length);
					
						objfieldNSEFAOList.Add(theNSEFAOProfileRequest);
						break;
						//End NSE FAO Touchline Request
					}
					break;
					//End NSECM
					//********************************************************************************
		
					//********************************************************************************
					//*************************MCX TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.MCXFAO:
					// MCXFAO covers futures and options (FAO) and spot (SPOT) instruments, each
					// with its own privilege check.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXFAO,(int)EnumInstrumentType.FAO)==0)
							return 0;
						int nMCXFAOFTCode = Convert.ToInt32(strArrKey[2]);
						// Field 3 is the underlying identifier, field 4 the contract expiry, field
						// 5 the strike price and field 6 the call or put type.
						int nIdentifier	 = Convert.ToInt32(strArrKey[3]);
						int nMCXContractExpiry = Convert.ToInt32(strArrKey[4]);
						int nMCXStrikePrice = Convert.ToInt32(strArrKey[5]);
						byte[] arrArrCPType = Encoding.ASCII.GetBytes(strArrKey[6]);
						short nMCXExpiryFTCode = 1;

						// The window's ContractInfo and an empty string are passed through to the
						// helper unchanged.
						if(-1 == ProcessMCXFAOTouchlineScrip(f_objScripWatch,nMCXFAOFTCode,nIdentifier,nMCXContractExpiry,nMCXStrikePrice,arrArrCPType, f_objScripWatch.ContractInfo, ""))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXFAOTouchlineScrip() Failed.",1);
							return -1;
						}
					
						// Unlike the NSE futures path, the expiry check runs after the window has
						// been filled, so an expired contract still updates the window but queues
						// no request and returns 0.
						if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.MCXFAO, m_nTimeStamp, nMCXContractExpiry, ref  nMCXExpiryFTCode))
						{
							return 0;
						}

						if(nMCXExpiryFTCode == 0)
						{
							return 0;
						}

						tagInfoFeedMCXFAOProfileReq theMCXProfileRequest;
						theMCXProfileRequest = new tagInfoFeedMCXFAOProfileReq();

						theMCXProfileRequest.FTCode							= nMCXFAOFTCode;
						theMCXProfileRequest.IdentifierOfTheUnderlying		= nIdentifier;
						theMCXProfileRequest.MCXContractExpiry				= nMCXContractExpiry;
						theMCXProfileRequest.MCXStrikePrice					= nMCXStrikePrice;
						// The option type goes into a 3-byte field; longer text makes BlockCopy
						// throw ArgumentException.
						theMCXProfileRequest.MCXOptionType					= new byte[3];
						Buffer.BlockCopy(arrArrCPType, 0, theMCXProfileRequest.MCXOptionType, 0, arrArrCPType.Length);

						objfieldMCXFAOList.Add(theMCXProfileRequest);
						break;

						case (int)EnumInstrumentType.SPOT:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXFAO,(int)EnumInstrumentType.SPOT)==0)
							return 0;
						// Spot requests need only the FT code and the instrument identifier from
						// field 3, and run no expiry check.
						int nSpotFTCode = Convert.ToInt32(strArrKey[2]);
						int nInstrIdentifier = Convert.ToInt32(strArrKey[3]);
					
						if(-1 == ProcessMCXSpotTouchlineScrip(f_objScripWatch,nSpotFTCode,nInstrIdentifier))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXSpotTouchlineScrip() Failed.",1);
							return -1;
						}
					
						tagInfoFeedMCXSpotProfileReq theMCXSpotProfileRequest;
						theMCXSpotProfileRequest = new tagInfoFeedMCXSpotProfileReq();

						theMCXSpotProfileRequest.FTCode                  = nSpotFTCode;
						theMCXSpotProfileRequest.InstrumentIdentifier    = nInstrIdentifier;
					
						objfieldMCXSpotList.Add(theMCXSpotProfileRequest);
						break;
						//End MCX Touchline Request
					}
					break;
					//End MCX
					//********************************************************************************
					

					//********************************************************************************
					//*************************NCDEX TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.NCDEXFAO:
					// NCDEXFAO reads more key fields than the other futures segments: fields 2 to
					// 6 as for NSE futures, plus the symbol in field 8.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.NCDEXFAO,(int)EnumInstrumentType.FAO)==0)
							return 0;
						int nNCDEXFAOFTCode = Convert.ToInt32(strArrKey[2]);
						byte[] arrArrNCDEXFAOInstrument = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nNCDEXExpiryDate = Convert.ToInt32(strArrKey[4]);
                        int nNCDEXStrikePrice = Convert.ToInt32(strArrKey[5]);
						byte[] arrNCDEXOptionType = Encoding.ASCII.GetBytes(strArrKey[6]);
						// Market type 78 is the byte value of 'N', matching the value built with
						// Convert.ToByte in the NSEEQ branch.
						byte byNCDEXMarketType = 78;//N
						// Field 7 is skipped; the symbol comes from field 8, so the key needs at
						// least nine fields or the index throws IndexOutOfRangeException.
						byte[] arrArrNCDEXFAOSymbol = Encoding.ASCII.GetBytes(strArrKey[8]);
						short nNCDEXExpiryFTCode = 1;

						if(-1 == ProcessNCDEXFAOTouchlineScrip(f_objScripWatch,nNCDEXFAOFTCode,arrArrNCDEXFAOInstrument,nNCDEXExpiryDate,nNCDEXStrikePrice,arrNCDEXOptionType,byNCDEXMarketType,arrArrNCDEXFAOSymbol,f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNCDEXFAOTouchlineScrip() Failed.",1);
							return -1;
						}
					
						// The expiry check follows the helper call, as in the MCXFAO branch.
						if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NCDEXFAO, m_nTimeStamp, nNCDEXExpiryDate, ref  nNCDEXExpiryFTCode))
						{
							return 0;
						}
					
						if(nNCDEXExpiryFTCode == 0)
						{
							return 0;
						}
						
						tagInfoFeedNCDEXFAOProfileReq theNCDEXFAOProfileRequest;
						theNCDEXFAOProfileRequest = new tagInfoFeedNCDEXFAOProfileReq();

						theNCDEXFAOProfileRequest.FTCode							= nNCDEXFAOFTCode;
						// Fixed widths: 7 bytes for the instrument, 3 for the option type and 11
						// for the symbol; encoded text longer than any of these makes BlockCopy
						// throw.
						theNCDEXFAOProfileRequest.Instrument						= new byte[7];
						Buffer.BlockCopy(arrArrNCDEXFAOInstrument, 0, theNCDEXFAOProfileRequest.Instrument, 0, arrArrNCDEXFAOInstrument.Length);
						theNCDEXFAOProfileRequest.ExpiryDate						= nNCDEXExpiryDate;
						theNCDEXFAOProfileRequest.StrikePrice						= nNCDEXStrikePrice;
						theNCDEXFAOProfileRequest.OptionType						= new byte[3];
						Buffer.BlockCopy(arrNCDEXOptionType, 0, theNCDEXFAOProfileRequest.OptionType, 0, arrNCDEXOptionType.Length);
						theNCDEXFAOProfileRequest.MarketType						= byNCDEXMarketType;
						theNCDEXFAOProfileRequest.Symbol							= new byte[11];
						Buffer.BlockCopy(arrArrNCDEXFAOSymbol, 0, theNCDEXFAOProfileRequest.Symbol, 0, arrArrNCDEXFAOSymbol.Length);
					
						objfieldNCDEXFAOList.Add(theNCDEXFAOProfileRequest);
						break;
					}
					break;
					//********************************************************************************
					//*************************End NCDEX TouchLine Request**********************************
					//********************************************************************************

					//********************************************************************************
					//*************************NCX TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.NCXFAO:
					// NCXFAO mirrors the NSE futures fields but passes the instrument type to its
					// helper and checks expiry only after the window is filled.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.NCXFAO,(int)EnumInstrumentType.FAO)==0)
							return 0;
						int nNCXFAOFTCode = Convert.ToInt32(strArrKey[2]);
						byte[] arrArrNCXFAOInstrument = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nNCXExpiryDate = Convert.ToInt32(strArrKey[4]);
						int nNCXStrikePrice = Convert.ToInt32(strArrKey[5]);
						byte[] arrNCXOptionType = Encoding.ASCII.GetBytes(strArrKey[6]);
						short nNCXExpiryFTCode = 1;

						if(-1 == ProcessNCXFAOTouchlineScrip(f_objScripWatch,nNCXFAOFTCode,arrArrNCXFAOInstrument,nNCXExpiryDate,nNCXStrikePrice,arrNCXOptionType,f_objScripWatch.ContractInfo,nInstrumentType))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNCXFAOTouchlineScrip() Failed.",1);
							return -1;
						}

						if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NCXFAO, m_nTimeStamp, nNCXExpiryDate, ref  nNCXExpiryFTCode))
						{
							return 0;
						}

						if(nNCXExpiryFTCode == 0)
						{
							return 0;
						}

						tagInfoFeedNCXFAOProfileReq theNCXFAOProfileRequest;
						theNCXFAOProfileRequest = new tagInfoFeedNCXFAOProfileReq();

						theNCXFAOProfileRequest.FTCode							= nNCXFAOFTCode;
						theNCXFAOProfileRequest.Instrument						= new byte[7];
						Buffer.BlockCopy(arrArrNCXFAOInstrument, 0, theNCXFAOProfileRequest.Instrument, 0, arrArrNCXFAOInstrument.Length);
						theNCXFAOProfileRequest.ExpiryDate						= nNCXExpiryDate;
						theNCXFAOProfileRequest.StrikePrice						= nNCXStrikePrice;
						theNCXFAOProfileRequest.OptionType						= new byte[3];
						Buffer.BlockCopy(arrNCXOptionType, 0, theNCXFAOProfileRequest.OptionType, 0, arrNCXOptionType.Length);

						objfieldNCXFAOList.Add(theNCXFAOProfileRequest);
						break;
					}
					break;
					//End NCX
					
					//********************************************************************************
					//*************************COMEX TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.COMEXFAO:
					// COMEXFAO keys hold only the FT code and the exchange symbol; the expiry date
					// comes from the segment's data store rather than from the key.
					switch(nInstrumentType )
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.COMEXFAO,(int)EnumInstrumentType.FAO)==0)
							return 0;
						int nCOMEXFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						
						if(-1 == ProcessCOMEXFAOTouchlineScrip(f_objScripWatch,nCOMEXFTCode,arrSymbol,f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessCOMEXFAOTouchlineScrip() Failed.",1);
							return -1;
						}
					
						// An expiry of 0 after the lookup skips the expiry check entirely and the
						// request is queued.
						int nExpiryDate= 0;

						short nExpiryFlag = 1;

						// A -1 from the lookup ends the call with 0 even though the window has
						// already been filled.
						if(-1 == m_objCOMEXDataInfo.GetExpiryDate(nCOMEXFTCode, arrSymbol, ref nExpiryDate))
						{
							return 0;
						}

						if(nExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.COMEXFAO, m_nTimeStamp, nExpiryDate, ref nExpiryFlag))
							{
								return 0;
							}
							
							if(nExpiryFlag == 0)
							{
								return 0;
							}
						}
					
						tagInfoFeedCOMEXFAOProfileReq theCOMEXProfileRequest;
						theCOMEXProfileRequest = new tagInfoFeedCOMEXFAOProfileReq();
					
						theCOMEXProfileRequest.FTCode							       = nCOMEXFTCode;
						// Fixed 21-byte symbol field; a symbol over 21 bytes makes BlockCopy throw
						// ArgumentException.
						theCOMEXProfileRequest.ExchangeSymbol							= new byte[21];
						Buffer.BlockCopy(arrSymbol, 0, theCOMEXProfileRequest.ExchangeSymbol, 0, arrSymbol.Length);
					
						objfieldCOMEXFAOList.Add(theCOMEXProfileRequest);
						break;
							//End COMEX Touchline Request
					}
					break;
					//End COMEX
					
					//********************************************************************************
					

					//********************************************************************************
					//*************************NYMEX TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.NYMEXFAO:
					// NYMEXFAO follows the same order as COMEXFAO: fill the window, look up the
					// expiry by FT code and symbol, then check it only when it is non-zero.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.NYMEXFAO,(int)EnumInstrumentType.FAO)==0)
							return 0;
						int nNYMEXFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrNYMEXSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						
						if(-1 == ProcessNYMEXFAOTouchlineScrip(f_objScripWatch,nNYMEXFTCode,arrNYMEXSymbol,f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNYMEXFAOTouchlineScrip() Failed.",1);
							return -1;
						}
					
						int nNYMEXExpiryDate= 0;

						short nNYMEXExpiryFlag = 1;

						if(-1 == m_objNYMEXDataInfo.GetExpiryDate(nNYMEXFTCode, arrNYMEXSymbol, ref nNYMEXExpiryDate))
						{
							return 0;
						}

						if(nNYMEXExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.NYMEXFAO, m_nTimeStamp, nNYMEXExpiryDate, ref  nNYMEXExpiryFlag))
							{
								return 0;
							}
						
							if(nNYMEXExpiryFlag == 0)
							{
								return 0;
							}
						}

						tagInfoFeedNYMEXFAOProfileReq theNYMEXProfileRequest;
						theNYMEXProfileRequest = new tagInfoFeedNYMEXFAOProfileReq();

						theNYMEXProfileRequest.FTCode						= nNYMEXFTCode;
						theNYMEXProfileRequest.ExchangeSymbol				= new byte[21];
						Buffer.BlockCopy(arrNYMEXSymbol, 0, theNYMEXProfileRequest.ExchangeSymbol, 0, arrNYMEXSymbol.Length);
					
						objfieldNYMEXFAOList.Add(theNYMEXProfileRequest);
						break;
						//End NYMEX Touchline Request
					}
					break;
					//End NYMEX
					//********************************************************************************

					//********************************************************************************
					//*************************FWE TouchLine Request**********************************
					//********************************************************************************
					case (int)EnumExchange.INTL_FX:
					// INTL_FX has forward and spot cases, each with its own privilege flag and no
					// expiry check.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.INTL_FX_Forward:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.INTL_FX,(int)EnumInstrumentType.INTL_FX_Forward)==0)
							return 0;
						int nIntlFOREXFTCode 	   = Convert.ToInt32(strArrKey[2]);
						byte[] arrExchangeSymbol	   = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						// A -1 from this helper returns 0, not -1, and nothing is logged, so the
						// caller sees the same result as a denied privilege or a success.
						if(-1 == ProcessIntlFOREXFwdTouchlineScrip(f_objScripWatch,nIntlFOREXFTCode,arrExchangeSymbol))
						{
							return 0;
						}
					
						tagInfoFeedIntlFOREXFwdProfileReq theIntlFOREXFProfileRequest;
						theIntlFOREXFProfileRequest = new tagInfoFeedIntlFOREXFwdProfileReq();

						theIntlFOREXFProfileRequest.FTCode						 = nIntlFOREXFTCode;
						// The exchange symbol is copied into a 21-byte field; longer text throws.
						theIntlFOREXFProfileRequest.ExchangeSymbol				 = new byte[21];
						Buffer.BlockCopy(arrExchangeSymbol, 0, theIntlFOREXFProfileRequest.ExchangeSymbol, 0, arrExchangeSymbol.Length);
					
						objfieldIntlFOREXFwdlList.Add(theIntlFOREXFProfileRequest);
						break;

						case (int)EnumInstrumentType.INTL_FX_Spot:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.INTL_FX,(int)EnumInstrumentType.INTL_FX_Spot)==0)
							return 0;
						int nIntlFOREXSpotFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrExchangeSymbolIntlSpot		   = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						// As with forwards, helper failure returns 0 without a log entry.
						if(-1 == ProcessIntlFOREXSpotTouchlineScrip(f_objScripWatch,nIntlFOREXSpotFTCode,arrExchangeSymbolIntlSpot))
						{
							return 0;
						}
					
						tagInfoFeedIntlFOREXSpotProfileReq theIntlFOREXSpotProfileRequest;
						theIntlFOREXSpotProfileRequest = new tagInfoFeedIntlFOREXSpotProfileReq();

						theIntlFOREXSpotProfileRequest.FTCode						 = nIntlFOREXSpotFTCode;
						theIntlFOREXSpotProfileRequest.ExchangeSymbol				 = new byte[21];
						Buffer.BlockCopy(arrExchangeSymbolIntlSpot, 0, theIntlFOREXSpotProfileRequest.ExchangeSymbol, 0, arrExchangeSymbolIntlSpot.Length);
					
						objfieldIntlFOREXSpotList.Add(theIntlFOREXSpotProfileRequest);
					
						break;
						
					}
					break;

					
					//********************************************************************************
					//*************************End FWE Touchline Request******************************
					//********************************************************************************

					//********************************************************************************
					//*************************TP Contributors Forex Fwd Touchline Request***************
					//********************************************************************************

					case (int)EnumExchange.TP_CONTRIBUTORS:
					// TP_CONTRIBUTORS has four instrument cases (forward, cross currency, spot and
					// TDR), each keyed by FT code and a composite symbol from field 3.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.TP_CONTRIBUTORS_FWD:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.TP_CONTRIBUTORS,(int)EnumInstrumentType.TP_CONTRIBUTORS_FWD)==0)
							return 0;
						int nTPCONTRIBUTORSFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrCompositeSymbol   = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						// Helper failure here returns 0 without logging, the same convention as
						// the INTL_FX branch.
						if(-1 == ProcessTPContributorFwdTouchlineScrip(f_objScripWatch,nTPCONTRIBUTORSFTCode,arrCompositeSymbol))
						{
							return 0;
						}
					
						tagInfoFeedTPContributorsFOREXFwdProfileReq					theTPContributorsForexProfileRequest;
						theTPContributorsForexProfileRequest						= new tagInfoFeedTPContributorsFOREXFwdProfileReq();

						theTPContributorsForexProfileRequest.FTCode				    = nTPCONTRIBUTORSFTCode;
						// Composite symbols use a 41-byte field, wider than the 21 bytes used for
						// exchange symbols elsewhere; longer text makes BlockCopy throw.
						theTPContributorsForexProfileRequest.CompositeSymbol		= new byte[41];
						Buffer.BlockCopy(arrCompositeSymbol, 0, theTPContributorsForexProfileRequest.CompositeSymbol, 0, arrCompositeSymbol.Length);
					
						objfieldTPContributorFwdList.Add(theTPContributorsForexProfileRequest);
						break;
						//********************************************************************************
						//*************************TP Contributors Forex Cross Currency Touchline Request***
						//********************************************************************************
						case(int)EnumInstrumentType.TP_CONTRIBUTORS_CROSS_CURRENCY:
						// The cross-currency case queues a struct whose type name says spot, but
						// it goes to its own list and its own broadcast call.
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.TP_CONTRIBUTORS,(int)EnumInstrumentType.TP_CONTRIBUTORS_CROSS_CURRENCY)==0)
							return 0;
						int nTPCONTRIBUTORSCrossCurrencyFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrCrossCurrencyCompositeSymbol   = Encoding.ASCII.GetBytes(strArrKey[3]);

						if(-1 == ProcessTPContributorFOREXCrossCurrencyTouchlineScrip(f_objScripWatch,nTPCONTRIBUTORSCrossCurrencyFTCode,arrCrossCurrencyCompositeSymbol))
						{
							return 0;
						}

						tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq					theTPContributorsCrossCurrencyForexProfileRequest;
						theTPContributorsCrossCurrencyForexProfileRequest							= new tagInfoFeedTPContributorsFOREXCrossCurrencySpotProfileReq();

						theTPContributorsCrossCurrencyForexProfileRequest.FTCode					= nTPCONTRIBUTORSCrossCurrencyFTCode;
						theTPContributorsCrossCurrencyForexProfileRequest.CompositeSymbol			= new byte[41];
						Buffer.BlockCopy(arrCrossCurrencyCompositeSymbol, 0, theTPContributorsCrossCurrencyForexProfileRequest.CompositeSymbol, 0, arrCrossCurrencyCompositeSymbol.Length);
					
						objfieldTPContributorCrossCurrencyList.Add(theTPContributorsCrossCurrencyForexProfileRequest);
						break;
						//********************************************************************************
						//*************************TP Contributors Forex Spot Touchline Request***************
						//********************************************************************************
					case (int)EnumInstrumentType.TP_CONTRIBUTORS_SPOT:
						// Spot and TDR cases follow the same pattern: privilege, helper with
						// silent 0 on failure, a 41-byte composite symbol, one list entry.
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.TP_CONTRIBUTORS,(int)EnumInstrumentType.TP_CONTRIBUTORS_SPOT)==0)
							return 0;
						int nTPCONTRIBUTORSFTSpotCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrCompositeSpotSymbol   = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						if(-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objScripWatch,nTPCONTRIBUTORSFTSpotCode,arrCompositeSpotSymbol))
						{
							return 0;
						}
					
						tagInfoFeedTPContributorsFOREXSpotProfileReq					theTPContributorsSpotForexProfileRequest;
						theTPContributorsSpotForexProfileRequest						= new tagInfoFeedTPContributorsFOREXSpotProfileReq();
						theTPContributorsSpotForexProfileRequest.FTCode				    = nTPCONTRIBUTORSFTSpotCode;
						theTPContributorsSpotForexProfileRequest.CompositeSymbol		= new byte[41];
						Buffer.BlockCopy(arrCompositeSpotSymbol, 0, theTPContributorsSpotForexProfileRequest.CompositeSymbol, 0, arrCompositeSpotSymbol.Length);
					
						objfieldTPContributorSpotList.Add(theTPContributorsSpotForexProfileRequest);

						break;

						//********************************************************************************
						//*************************TP Contributors Forex Swap Touchline Request****************
						//********************************************************************************
					case (int)EnumInstrumentType.TP_CONTRIBUTORS_TDR:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.TP_CONTRIBUTORS,(int)EnumInstrumentType.TP_CONTRIBUTORS_TDR)==0)
							return 0;
						int nTPCONTRIBUTORSFTTDRCode = Convert.ToInt32(strArrKey[2]);
						byte[] arrCompositeTDRSymbol = Encoding.ASCII.GetBytes(strArrKey[3]);
					
						if(-1 == ProcessTPContributorFOREXTDRTouchlineScrip(f_objScripWatch,nTPCONTRIBUTORSFTTDRCode,arrCompositeTDRSymbol))
						{
							return 0;
						}
					
						tagInfoFeedTPContributorsFOREXTDRProfileReq					theTPContributorsTDRForexProfileRequest;
						theTPContributorsTDRForexProfileRequest						= new tagInfoFeedTPContributorsFOREXTDRProfileReq();
						theTPContributorsTDRForexProfileRequest.FTCode				= nTPCONTRIBUTORSFTTDRCode;
						theTPContributorsTDRForexProfileRequest.CompositeSymbol		= new byte[41];
						Buffer.BlockCopy(arrCompositeTDRSymbol, 0, theTPContributorsTDRForexProfileRequest.CompositeSymbol, 0, arrCompositeTDRSymbol.Length);
					
						objfieldTPContributorTDRList.Add(theTPContributorsTDRForexProfileRequest);
						break;
					
					}
					break;
					//********************************************************************************
					//*************************End TP Contributors Touchline Request*******************
					//********************************************************************************
			

					//********************************************************************************
					//*************************DGCX TouchLine Request*********************************
					//********************************************************************************
					case (int)EnumExchange.DGCXFNO:
					// DGCXFNO reads the unique identifier from field 3 and the symbol from field
					// 4.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FNO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.DGCXFNO,(int)EnumInstrumentType.FNO)==0)
							return 0;
						int nDGCXFTCode = Convert.ToInt32(strArrKey[2]);
						string  strDGCXUniqueIdentifier = strArrKey[3];
						string strSymbol = strArrKey[4];
						byte[] arrArrDGCXUniqueIdentifier = Encoding.ASCII.GetBytes(strDGCXUniqueIdentifier);
						byte[] arrArrDGCXSymbol = Encoding.ASCII.GetBytes(strSymbol);
						short nDGCXExpiryFTCode = 1;
					
						// The slab type is passed to the helper; helper failure is logged and
						// returns -1.
						if(-1 == ProcessDGCXFNOTouchlineScrip(f_objScripWatch,nDGCXFTCode,arrArrDGCXUniqueIdentifier,arrArrDGCXSymbol,nSlabType))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessDGCXFNOTouchlineScrip() Failed.",1);
							return -1;
						}
					
						// The expiry date starts at 0 here and nothing assigns it before the test.
						int nDGCXExpiryDate= 0;
					
						if(nDGCXExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.DGCXFNO, m_nTimeStamp, nDGCXExpiryDate,ref  nDGCXExpiryFTCode))
							{
								return 0;
							}

                            if(nDGCXExpiryFTCode == 0)
							{
								return 0;
							}
						}

						tagInfoFeedDGCXFNOProfileReq theDGCXProfileRequest;
						theDGCXProfileRequest = new tagInfoFeedDGCXFNOProfileReq();
					
						// Both byte arrays are assigned directly, not copied into fixed-size
						// buffers, so their length follows the key text.
						theDGCXProfileRequest.FTCode							= nDGCXFTCode;
						theDGCXProfileRequest.UniqueIdentifier					= arrArrDGCXUniqueIdentifier;
						theDGCXProfileRequest.Symbol							= arrArrDGCXSymbol;

						objfieldDGCXList.Add(theDGCXProfileRequest);
						break;
						//End DGCX Touchline Request

					}
					break;
					//Start MCX-SX
					//********************************************************************************
					//*************************MCX-SX TouchLine Request********************************
					//********************************************************************************
					case (int)EnumExchange.MCXSX:
					// EnumExchange.MCXSX requests are built with the CMECUR helpers, data lookups
					// and the shared tagInfoFeedCMEProfileReq type, and go to the CMECUR lists.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXSX,(int)EnumInstrumentType.FAO)==0)
							return 0;

						int nnCMECURFAOFTCode = Convert.ToInt32(strArrKey[2]);
						byte[] nCMECURFAOSymbol = new byte[21];
						// GetBytes returns a new array, so the 21-byte array created on the
						// previous line is replaced and the symbol length follows the key text.
						nCMECURFAOSymbol = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nCMECURFAOExpiryDate = 0;

						short nCMECURFAOExpiryFTCode = 1;
					
						if(-1 == ProcessCMECURFAOTouchlineScrip(f_objScripWatch,nnCMECURFAOFTCode,nCMECURFAOSymbol,f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessCMECURFAOTouchlineScrip() Failed.",1);
							return -1;
						}


						// The expiry date is looked up by FT code and symbol after the window is
						// filled; a -1 from the lookup returns 0.
						if(-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(nnCMECURFAOFTCode, nCMECURFAOSymbol, ref nCMECURFAOExpiryDate))
						{
							return 0;
						}

						// A zero expiry skips the check; a non-zero one is tested against
						// m_nTimeStamp and can still stop the call with 0.
						if(nCMECURFAOExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.MCXSX, m_nTimeStamp, nCMECURFAOExpiryDate, ref nCMECURFAOExpiryFTCode))
							{
								return 0;
							}

							if(nCMECURFAOExpiryFTCode == 0)
							{
								return 0;
							}
						}

						tagInfoFeedCMEProfileReq theCMECURFAOProfileRequest;
						theCMECURFAOProfileRequest = new tagInfoFeedCMEProfileReq();

						theCMECURFAOProfileRequest.FTCode   = nnCMECURFAOFTCode;
						theCMECURFAOProfileRequest.ExchangeSymbol              = new byte[21];
						// Copied into a fresh 21-byte field; a symbol over 21 bytes makes
						// BlockCopy throw.
						Buffer.BlockCopy(nCMECURFAOSymbol, 0, theCMECURFAOProfileRequest.ExchangeSymbol, 0, nCMECURFAOSymbol.Length);
						
						objfieldCMECURFAOList.Add(theCMECURFAOProfileRequest);
						break;
						
						//********************************************************************************
						//*************************MCX-SX TouchLine with IRD Request********************************
						//********************************************************************************
						case (int)EnumInstrumentType.IRF:
						// The IRF instrument type uses its own privilege, helper and expiry lookup
						// but the same request struct as the FAO case, queued on the IRD list.
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXSX,(int)EnumInstrumentType.IRF)==0)
							return 0;

						int nnCMECURIRDFTCode   = Convert.ToInt32(strArrKey[2]);	
						byte[] byCMECURIRDSymbol = new byte[21];
						byCMECURIRDSymbol = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nCMECURIRDExpiryDate = 0;
						short nCMECURIRDExpiryFTCode = 1;
					
						if(-1 == ProcessCMECURIRDTouchlineScrip(f_objScripWatch,nnCMECURIRDFTCode,byCMECURIRDSymbol,f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessCMECURIRDTouchlineScrip() Failed.",1);
							return -1;
						}


						if(-1 == m_objCMEDataInfo.GetCMECURIRDExpiryDate(nnCMECURIRDFTCode, byCMECURIRDSymbol, ref nCMECURIRDExpiryDate))
						{
							return 0;
						}

						if(nCMECURIRDExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.MCXSX, m_nTimeStamp, nCMECURIRDExpiryDate, ref nCMECURIRDExpiryFTCode))
							{
								return 0;
							}

							if(nCMECURIRDExpiryFTCode == 0)
							{
								return 0;
							}
						}

						
						tagInfoFeedCMEProfileReq theCMEIRDProfileRequest;
						theCMEIRDProfileRequest = new tagInfoFeedCMEProfileReq();

						theCMEIRDProfileRequest.FTCode   = nnCMECURIRDFTCode;
						theCMEIRDProfileRequest.ExchangeSymbol              = new byte[21];
						Buffer.BlockCopy(byCMECURIRDSymbol, 0, theCMEIRDProfileRequest.ExchangeSymbol, 0, byCMECURIRDSymbol.Length);
					
						objfieldCMECURIRDList.Add(theCMEIRDProfileRequest);
						break;
					}
					
					break;
					//End MCX-SX
					//********************************************************************************
					//*************************End MCX-SX TouchLine Request********************************
					//********************************************************************************
						
					//******************************************************************
					//Start CBOT

					case (int)EnumExchange.CBOTFAO:
					// CBOTFAO splits FAO instruments to the FXIDX helper and list and COMMODITY
					// instruments to the commodity helper and list; both use the same request
					// struct.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.FAO:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.CBOTFAO,(int)EnumInstrumentType.FAO)==0)
							return 0;

						int nCBOTFAOFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrCBOTFAOSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nCBOTFAOExpiryDate = 0;

						if(-1 == ProcessCBOTFXIDXTouchlineScrip(f_objScripWatch,nCBOTFAOFTCode,arrCBOTFAOSymbol, f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessCBOTFXIDXTouchlineScrip() Failed.",1);
							return -1;
						}

						short nCBOTFAOExpiryFTCode = 1;

						// The FXIDX expiry comes from GetExpiryDate, while the commodity case
						// below uses GetCommodityExpiryDate; in both, 0 skips the check.
						if(-1 == m_objCBOTDataInfo.GetExpiryDate(nCBOTFAOFTCode, arrCBOTFAOSymbol, ref nCBOTFAOExpiryDate))
						{
							return 0;
						}

						if(nCBOTFAOExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.CBOTFAO, m_nTimeStamp, nCBOTFAOExpiryDate, ref  nCBOTFAOExpiryFTCode))
							{
								return 0;
							}
						
							if(nCBOTFAOExpiryFTCode == 0)
							{
								return 0;
							}
						}

						tagInfoFeedCBOTProfileReq theCBOTFAOProfileRequest;
						theCBOTFAOProfileRequest = new tagInfoFeedCBOTProfileReq();

						theCBOTFAOProfileRequest.FTCode							  = nCBOTFAOFTCode;
						theCBOTFAOProfileRequest.ExchangeSymbol				  = new byte[21];
						Buffer.BlockCopy(arrCBOTFAOSymbol, 0, theCBOTFAOProfileRequest.ExchangeSymbol, 0, arrCBOTFAOSymbol.Length);
					
						objfieldCBOTFXIDXList.Add(theCBOTFAOProfileRequest);
						break;

						case (int)EnumInstrumentType.COMMODITY:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.CBOTFAO,(int)EnumInstrumentType.COMMODITY)==0)
							return 0;

						int nCBOTCOMMODITYFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrCBOTCOMMODITYSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
						int nCBOTCOMMODITYExpiryDate = 0;

						if(-1 == ProcessCBOTCommodityTouchlineScrip(f_objScripWatch,nCBOTCOMMODITYFTCode,arrCBOTCOMMODITYSymbol, f_objScripWatch.ContractInfo))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessCBOTCommodityTouchlineScrip() Failed.",1);
							return -1;
						}

						short nCBOTCOMMODITYExpiryFTCode = 1;

						if(-1 == m_objCBOTDataInfo.GetCommodityExpiryDate(nCBOTCOMMODITYFTCode, arrCBOTCOMMODITYSymbol, ref nCBOTCOMMODITYExpiryDate))
						{
							return 0;
						}

						if(nCBOTCOMMODITYExpiryDate != 0)
						{
							if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.CBOTFAO, m_nTimeStamp, nCBOTCOMMODITYExpiryDate, ref  nCBOTCOMMODITYExpiryFTCode))
							{
								return 0;
							}
						
							if(nCBOTCOMMODITYExpiryFTCode == 0)
							{
								return 0;
							}
						}

						tagInfoFeedCBOTProfileReq theCBOTCOMMODITYProfileRequest;
						theCBOTCOMMODITYProfileRequest = new tagInfoFeedCBOTProfileReq();

						theCBOTCOMMODITYProfileRequest.FTCode							  = nCBOTCOMMODITYFTCode;
						theCBOTCOMMODITYProfileRequest.ExchangeSymbol				  = new byte[21];
						Buffer.BlockCopy(arrCBOTCOMMODITYSymbol, 0, theCBOTCOMMODITYProfileRequest.ExchangeSymbol, 0, arrCBOTCOMMODITYSymbol.Length);
					
						objfieldCBOTCommodityList.Add(theCBOTCOMMODITYProfileRequest);
						break;

					}
					break;
					//End CBOT

					//*************************CSE-CM TouchLine Request********************************
					//********************************************************************************
					case (int)EnumExchange.MCXSE:
					// EnumExchange.MCXSE handles equity (EQ), futures and options (FAO) and
					// derivatives (DERV), each under its own privilege.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.EQ:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXSE,(int)EnumInstrumentType.EQ)==0)
							return 0;
						// The value 2 is both passed to the helper and stored as the request's
						// MarketType.
						short nCSESlabFTCode = 2;
						int nCSEEQFTCode = Convert.ToInt32(strArrKey[2]);
						// For this segment the series sits in key field 4, not field 3 as in
						// NSEEQ.
						string strCSESeries = strArrKey[4];
						byte[] arrCSESeries;
						// Only EQ, BE and DR trigger the lookup by FT code here; BZ, which the
						// NSEEQ branch includes, is sent as written in the key.
						if (strCSESeries.Contains("EQ") || strCSESeries.Contains("BE") || strCSESeries.Contains("DR"))
						{
							m_objMCXSEDataInfo.GetSeriesForFTCode(nCSEEQFTCode, ref strCSESeries);
							arrCSESeries = Encoding.ASCII.GetBytes(strCSESeries);
						}
						else
						{
							arrCSESeries = System.Text.Encoding.ASCII.GetBytes(strArrKey[4]);
						}

						if(-1 == ProcessMCXSEEQTouchlineScrip(f_objScripWatch,nCSEEQFTCode,arrCSESeries, nCSESlabFTCode))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessMCXSEEQTouchlineScrip() Failed.",1);
							return -1;
						}
					
						tagInfoFeedMCXSEEQProfileReq theCSEEQProfileRequest;
						theCSEEQProfileRequest = new tagInfoFeedMCXSEEQProfileReq();

						theCSEEQProfileRequest.FTCode     = nCSEEQFTCode;
						theCSEEQProfileRequest.MarketType = nCSESlabFTCode;
						theCSEEQProfileRequest.Series     = arrCSESeries;
								
						objfieldMCXSEEQList.Add(theCSEEQProfileRequest);
						break;
						
						//********************************************************************************
						//*************************MCX-SE FAO TouchLine Request****************************
						//********************************************************************************
						case (int)EnumInstrumentType.FAO:
						// The FAO field order differs from MCXFAO: field 3 is the identifier,
						// field 4 the call or put type, field 5 the expiry and field 6 the strike.
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXSE,(int)EnumInstrumentType.FAO)==0)
							return 0;

						int nCSEFAOFTCode   = Convert.ToInt32(strArrKey[2]);
						int nCSEOptIdentifier	 = Convert.ToInt32(strArrKey[3]);
						int nCSEContractExpiry = Convert.ToInt32(strArrKey[5]);
						int nCSEStrikePrice = Convert.ToInt32(strArrKey[6]);
						byte[] arrCSEArrCPType = Encoding.ASCII.GetBytes(strArrKey[4]);

						// The instrument type is passed to the helper, and the expiry check runs
						// after the window is filled.
						if(-1 == ProcessMCXSEFAOTouchlineScrip(f_objScripWatch,nCSEFAOFTCode,nCSEOptIdentifier,nCSEContractExpiry,nCSEStrikePrice,arrCSEArrCPType, f_objScripWatch.ContractInfo,nInstrumentType))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXSEFAOTouchlineScrip() Failed.",1);
							return -1;
						}

						short nCSEExpiryFTCode = 1;

						if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.MCXSE, m_nTimeStamp, nCSEContractExpiry, ref  nCSEExpiryFTCode))
						{
							return 0;
						}

						if(nCSEExpiryFTCode == 0)
						{
							return 0;
						}
						
						tagInfoFeedMCXSEFAOProfileReq theCSEProfileRequest;
						theCSEProfileRequest = new tagInfoFeedMCXSEFAOProfileReq();

						theCSEProfileRequest.FTCode							= nCSEFAOFTCode;
						theCSEProfileRequest.IdentifierOfTheUnderlying		= nCSEOptIdentifier;
						theCSEProfileRequest.MCXSEContractExpiry			= nCSEContractExpiry;
						theCSEProfileRequest.MCXSEStrikePrice				= nCSEStrikePrice;
						// The option type is copied into a 3-byte field; longer text throws.
						theCSEProfileRequest.MCXSEOptionType				= new byte[3];
						Buffer.BlockCopy(arrCSEArrCPType, 0, theCSEProfileRequest.MCXSEOptionType, 0, arrCSEArrCPType.Length);

						objfieldMCXSEFAOList.Add(theCSEProfileRequest);
						break;
						//********************************************************************************
						//*************************MCX-SE Derivative TouchLine Request*********************
						//********************************************************************************
						case (int)EnumInstrumentType.DERV:
						// The DERV case reads the same fields in the same order as the FAO case
						// but fills the derivative struct, whose expiry and strike fields have
						// different names.
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MCXSE,(int)EnumInstrumentType.DERV)==0)
							return 0;
						int nCSEDERVFTCode = Convert.ToInt32(strArrKey[2]);
						int nCSEDERVOptIdentifier	 = Convert.ToInt32(strArrKey[3]);
						int nCSEDERVContractExpiry = Convert.ToInt32(strArrKey[5]);
						int nCSEDERVStrikePrice = Convert.ToInt32(strArrKey[6]);
						byte[] arrCSEDERVArrCPType = Encoding.ASCII.GetBytes(strArrKey[4]);

						if(-1 == ProcessMCXSEDERTouchlineScrip(f_objScripWatch,nCSEDERVFTCode,nCSEDERVOptIdentifier,nCSEDERVContractExpiry,nCSEDERVStrikePrice,arrCSEDERVArrCPType, f_objScripWatch.ContractInfo,nInstrumentType))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXSEDERTouchlineScrip() Failed.",1);
							return -1;
						}

						short nCSEDERVExpiryFTCode = 1;

						if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.MCXSE, m_nTimeStamp, nCSEDERVContractExpiry, ref  nCSEDERVExpiryFTCode))
						{
							return 0;
						}

						if(nCSEDERVExpiryFTCode == 0)
						{
							return 0;
						}
						
						tagInfoFeedMCXSEDERVProfileReq theCSEDERVProfileRequest;
						theCSEDERVProfileRequest = new tagInfoFeedMCXSEDERVProfileReq();

						theCSEDERVProfileRequest.FTCode								= nCSEDERVFTCode;
						theCSEDERVProfileRequest.UnderlyingUniqueIdentifier		= nCSEDERVOptIdentifier;
						theCSEDERVProfileRequest.ExpiryDate						= nCSEDERVContractExpiry;
						theCSEDERVProfileRequest.StrikePrice						= nCSEDERVStrikePrice;
						theCSEDERVProfileRequest.OptionType						= new byte[3];
						Buffer.BlockCopy(arrCSEDERVArrCPType, 0, theCSEDERVProfileRequest.OptionType, 0, arrCSEDERVArrCPType.Length);

						objfieldMCXSEDERList.Add(theCSEDERVProfileRequest);
						break;

					}
					break;
					//End MCXSE

					//Start LME
					case (int)EnumExchange.LME_ELECTRA:
					// LME_ELECTRA splits METAL, PLASTIC and STEEL instruments; each is keyed by FT
					// code and a symbol from field 3, with no expiry check.
					switch(nInstrumentType)
					{
						case (int)EnumInstrumentType.METAL:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.LME_ELECTRA,(int)EnumInstrumentType.METAL)==0)
							return 0;

						int nLMEMetalFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrLMEMetalSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);

						if(-1 == ProcessLMEMetalTouchlineScrip(f_objScripWatch,nLMEMetalFTCode,arrLMEMetalSymbol))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessLMEMetalTouchlineScrip() Failed.",1);
							return -1;
						}
					
						tagInfoFeedLMEMetalProfileReq theLMEMetalProfileRequest;
						theLMEMetalProfileRequest = new tagInfoFeedLMEMetalProfileReq();

						theLMEMetalProfileRequest.FTCode							  = nLMEMetalFTCode;
						// Each LME request copies its symbol into a 21-byte field; longer text
						// throws.
						theLMEMetalProfileRequest.ExchangeSymbol				  = new byte[21];
						Buffer.BlockCopy(arrLMEMetalSymbol, 0, theLMEMetalProfileRequest.ExchangeSymbol, 0, arrLMEMetalSymbol.Length);
					
						objfieldLMEMetalList.Add(theLMEMetalProfileRequest);
						break;

						case (int)EnumInstrumentType.PLASTIC:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.LME_ELECTRA,(int)EnumInstrumentType.PLASTIC)==0)
							return 0;

						int nLMEPlasticFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrLMEPlasticSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);

						if(-1 == ProcessLMEPlasticTouchlineScrip(f_objScripWatch,nLMEPlasticFTCode,arrLMEPlasticSymbol))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessLMEPlasticTouchlineScrip() Failed.",1);
							return -1;
						}
					
						tagInfoFeedLMEPlasticProfileReq theLMEPlasticProfileRequest;
						theLMEPlasticProfileRequest = new tagInfoFeedLMEPlasticProfileReq();

						theLMEPlasticProfileRequest.FTCode							  = nLMEPlasticFTCode;
						theLMEPlasticProfileRequest.ExchangeSymbol				  = new byte[21];
						Buffer.BlockCopy(arrLMEPlasticSymbol, 0, theLMEPlasticProfileRequest.ExchangeSymbol, 0, arrLMEPlasticSymbol.Length);
					
						objfieldLMEPlasticList.Add(theLMEPlasticProfileRequest);
						break;

						case (int)EnumInstrumentType.STEEL:
						if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.LME_ELECTRA,(int)EnumInstrumentType.STEEL)==0)
							return 0;

						int nLMESteelFTCode   = Convert.ToInt32(strArrKey[2]);
						byte[] arrLMESteelSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);

						if(-1 == ProcessLMESteelTouchlineScrip(f_objScripWatch,nLMESteelFTCode,arrLMESteelSymbol))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessLMESteelTouchlineScrip() Failed.",1);
							return -1;
						}
					
						tagInfoFeedLMESteelProfileReq theLMESteelProfileRequest;
						theLMESteelProfileRequest = new tagInfoFeedLMESteelProfileReq();

						theLMESteelProfileRequest.FTCode							  = nLMESteelFTCode;
						theLMESteelProfileRequest.ExchangeSymbol				  = new byte[21];
						Buffer.BlockCopy(arrLMESteelSymbol, 0, theLMESteelProfileRequest.ExchangeSymbol, 0, arrLMESteelSymbol.Length);
					
						objfieldLMESteelList.Add(theLMESteelProfileRequest);
						break;
					}
					break;
					//End LME

					//Start MF
					case (int)EnumExchange.MF_NSE:
						// MF_NSE has one instrument type, so a single if replaces the inner
						// switch; any other instrument type adds nothing and the call returns 0.
						if(nInstrumentType == (int)EnumInstrumentType.MF)
						{
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.MF_NSE,(int)EnumInstrumentType.MF)==0)
								return 0;

							int nMF_SCHEMEFTCode   = Convert.ToInt32(strArrKey[2]);
							byte[] arrMF_SCHEME		   = Encoding.ASCII.GetBytes(strArrKey[3]);

							if(-1 == ProcessMFTouchlineScrip(f_objScripWatch,nMF_SCHEMEFTCode,arrMF_SCHEME))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMFTouchlineScrip() Failed.",1);
								return -1;
							}
					
							tagInfoFeedMUTUALFUNDProfileReq theMFProfileRequest;
							theMFProfileRequest = new tagInfoFeedMUTUALFUNDProfileReq();

							theMFProfileRequest.FTCode							  = nMF_SCHEMEFTCode;
							// The scheme code field is 8 bytes; an encoded scheme code longer than
							// 8 makes BlockCopy throw.
							theMFProfileRequest.TPSchemeCode				  = new byte[8];
							Buffer.BlockCopy(arrMF_SCHEME, 0, theMFProfileRequest.TPSchemeCode, 0, arrMF_SCHEME.Length);
					
							objfieldMFList.Add(theMFProfileRequest);
						}
						break; 
					
					//End MF
					//***********
					//Start BURSAMALAYSIACOMMODITYFAO
					case (int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO:
						// BURSAMALAYSIA_COMMODITY_FAO covers four instrument kinds: commodity FAO,
						// commodity spread, financial FAO and financial spread. All check
						// privilege against this same exchange id and build the same request
						// struct, each queued on its own list.
						switch(nInstrumentType)
						{
							case (int)EnumInstrumentType.FAO:
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO,(int)EnumInstrumentType.FAO)==0)
								return 0;

							int nBURSAMALAYSIACOMMODITYFAOFTCode   = Convert.ToInt32(strArrKey[2]);
							byte[] arrBURSAMALAYSIACOMMODITYFAOSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
							int nBURSAMALAYSIACOMMODITYFAOExpiryDate = 0;

							if(-1 == ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip(f_objScripWatch,nBURSAMALAYSIACOMMODITYFAOFTCode,arrBURSAMALAYSIACOMMODITYFAOSymbol, f_objScripWatch.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() Failed.",1);
								return -1;
							}

							short nBURSAMALAYSIACOMMODITYFAOExpiryFTCode = 1;

							// Each of the four kinds uses its own expiry lookup on
							// m_objBURSAMALAYSIADataInfo; a -1 returns 0 and a 0 expiry skips the
							// check.
							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(nBURSAMALAYSIACOMMODITYFAOFTCode, arrBURSAMALAYSIACOMMODITYFAOSymbol, ref nBURSAMALAYSIACOMMODITYFAOExpiryDate))
							{
								return 0;
							}

							if(nBURSAMALAYSIACOMMODITYFAOExpiryDate != 0)
							{
								// The expiry check is run against this same exchange id for all
								// four kinds.
								if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO, m_nTimeStamp, nBURSAMALAYSIACOMMODITYFAOExpiryDate, ref  nBURSAMALAYSIACOMMODITYFAOExpiryFTCode))
								{
									return 0;
								}
						
								if(nBURSAMALAYSIACOMMODITYFAOExpiryFTCode == 0)
								{
									return 0;
								}
							}

							tagInfoFeedBURSAMALAYSIAProfileReq theBURSAMALAYSIACOMMODITYFAOProfileRequest;
							theBURSAMALAYSIACOMMODITYFAOProfileRequest = new tagInfoFeedBURSAMALAYSIAProfileReq();

							theBURSAMALAYSIACOMMODITYFAOProfileRequest.FTCode							  = nBURSAMALAYSIACOMMODITYFAOFTCode;
							theBURSAMALAYSIACOMMODITYFAOProfileRequest.ExchangeSymbol				  = new byte[21];
							Buffer.BlockCopy(arrBURSAMALAYSIACOMMODITYFAOSymbol, 0, theBURSAMALAYSIACOMMODITYFAOProfileRequest.ExchangeSymbol, 0, arrBURSAMALAYSIACOMMODITYFAOSymbol.Length);
					
							objfieldBURSAMALAYSIACOMMODITYFAOList.Add(theBURSAMALAYSIACOMMODITYFAOProfileRequest);
							break;

							//End BURSAMALAYSIACOMMODITYFAO
							//Start BURSAMALAYSIACOMMODITYSPREAD
							case (int)EnumInstrumentType.SPREAD_FAO:
							// The spread case differs from commodity FAO only in its privilege
							// flag, helper, expiry lookup and target list.
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO,(int)EnumInstrumentType.SPREAD_FAO)==0)
								return 0;

							int nBURSAMALAYSIACOMMODITYSPREADFTCode   = Convert.ToInt32(strArrKey[2]);
							byte[] arrBURSAMALAYSIACOMMODITYSPREADSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
							int nBURSAMALAYSIACOMMODITYSPREADExpiryDate = 0;

							if(-1 == ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip(f_objScripWatch,nBURSAMALAYSIACOMMODITYSPREADFTCode,arrBURSAMALAYSIACOMMODITYSPREADSymbol, f_objScripWatch.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip() Failed.",1);
								return -1;
							}

							short nBURSAMALAYSIACOMMODITYSPREADExpiryFTCode = 1;

							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(nBURSAMALAYSIACOMMODITYSPREADFTCode, arrBURSAMALAYSIACOMMODITYSPREADSymbol, ref nBURSAMALAYSIACOMMODITYSPREADExpiryDate))
							{
								return 0;
							}

							if(nBURSAMALAYSIACOMMODITYSPREADExpiryDate != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO, m_nTimeStamp, nBURSAMALAYSIACOMMODITYSPREADExpiryDate, ref  nBURSAMALAYSIACOMMODITYSPREADExpiryFTCode))
								{
									return 0;
								}
						
								if(nBURSAMALAYSIACOMMODITYSPREADExpiryFTCode == 0)
								{
									return 0;
								}
							}

							tagInfoFeedBURSAMALAYSIAProfileReq theBURSAMALAYSIACOMMODITYSPREADProfileRequest;
							theBURSAMALAYSIACOMMODITYSPREADProfileRequest = new tagInfoFeedBURSAMALAYSIAProfileReq();

							theBURSAMALAYSIACOMMODITYSPREADProfileRequest.FTCode							  = nBURSAMALAYSIACOMMODITYSPREADFTCode;
							theBURSAMALAYSIACOMMODITYSPREADProfileRequest.ExchangeSymbol				  = new byte[21];
							Buffer.BlockCopy(arrBURSAMALAYSIACOMMODITYSPREADSymbol, 0, theBURSAMALAYSIACOMMODITYSPREADProfileRequest.ExchangeSymbol, 0, arrBURSAMALAYSIACOMMODITYSPREADSymbol.Length);
					
							objfieldBURSAMALAYSIACOMMODITYSPREADList.Add(theBURSAMALAYSIACOMMODITYSPREADProfileRequest);
							break;
							//End BURSAMALAYSIACOMMODITYSPREAD
							//Start BURSAMALAYSIAFINANCIALFAO
							case (int)EnumInstrumentType.FINANCIAL_FAO:
							// The financial FAO privilege is still checked under the commodity
							// exchange id, with FINANCIAL_FAO as the instrument type.
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO,(int)EnumInstrumentType.FINANCIAL_FAO)==0)
								return 0;

							int nBURSAMALAYSIAFINANCIALFAOFTCode   = Convert.ToInt32(strArrKey[2]);
							byte[] arrBURSAMALAYSIAFINANCIALFAOSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
							int nBURSAMALAYSIAFINANCIALFAOExpiryDate = 0;

							if(-1 == ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip(f_objScripWatch,nBURSAMALAYSIAFINANCIALFAOFTCode,arrBURSAMALAYSIAFINANCIALFAOSymbol, f_objScripWatch.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip() Failed.",1);
								return -1;
							}

							short nBURSAMALAYSIAFINANCIALFAOExpiryFTCode = 1;

							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(nBURSAMALAYSIAFINANCIALFAOFTCode, arrBURSAMALAYSIAFINANCIALFAOSymbol, ref nBURSAMALAYSIAFINANCIALFAOExpiryDate))
							{
								return 0;
							}

							if(nBURSAMALAYSIAFINANCIALFAOExpiryDate != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO, m_nTimeStamp, nBURSAMALAYSIAFINANCIALFAOExpiryDate, ref  nBURSAMALAYSIAFINANCIALFAOExpiryFTCode))
								{
									return 0;
								}
						
								if(nBURSAMALAYSIAFINANCIALFAOExpiryFTCode == 0)
								{
									return 0;
								}
							}

							tagInfoFeedBURSAMALAYSIAProfileReq theBURSAMALAYSIAFINANCIALFAOProfileRequest;
							theBURSAMALAYSIAFINANCIALFAOProfileRequest = new tagInfoFeedBURSAMALAYSIAProfileReq();

							theBURSAMALAYSIAFINANCIALFAOProfileRequest.FTCode							  = nBURSAMALAYSIAFINANCIALFAOFTCode;
							theBURSAMALAYSIAFINANCIALFAOProfileRequest.ExchangeSymbol				  = new byte[21];
							Buffer.BlockCopy(arrBURSAMALAYSIAFINANCIALFAOSymbol, 0, theBURSAMALAYSIAFINANCIALFAOProfileRequest.ExchangeSymbol, 0, arrBURSAMALAYSIAFINANCIALFAOSymbol.Length);
					
							objfieldBURSAMALAYSIAFINANCIALFAOList.Add(theBURSAMALAYSIAFINANCIALFAOProfileRequest);
							break;
							//End BURSAMALAYSIAFINANCIALFAO
							//Start BURSAMALAYSIAFINANCIALSPREAD
							case (int)EnumInstrumentType.FINANCIAL_SPREAD_FAO:
							// The financial spread case is the last one in this branch; other
							// instrument types add nothing.
							if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO,(int)EnumInstrumentType.FINANCIAL_SPREAD_FAO)==0)
								return 0;

							int nBURSAMALAYSIAFINANCIALSPREADFTCode   = Convert.ToInt32(strArrKey[2]);
							byte[] arrBURSAMALAYSIAFINANCIALSPREADSymbol		   = Encoding.ASCII.GetBytes(strArrKey[3]);
							int nBURSAMALAYSIAFINANCIALSPREADExpiryDate = 0;

							if(-1 == ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip(f_objScripWatch,nBURSAMALAYSIAFINANCIALSPREADFTCode,arrBURSAMALAYSIAFINANCIALSPREADSymbol, f_objScripWatch.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip() Failed.",1);
								return -1;
							}

							short nBURSAMALAYSIAFINANCIALSPREADExpiryFTCode = 1;

							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(nBURSAMALAYSIAFINANCIALSPREADFTCode, arrBURSAMALAYSIAFINANCIALSPREADSymbol, ref nBURSAMALAYSIAFINANCIALSPREADExpiryDate))
							{
								return 0;
							}

							if(nBURSAMALAYSIAFINANCIALSPREADExpiryDate != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)EnumExchange.BURSAMALAYSIA_COMMODITY_FAO, m_nTimeStamp, nBURSAMALAYSIAFINANCIALSPREADExpiryDate, ref  nBURSAMALAYSIAFINANCIALSPREADExpiryFTCode))
								{
									return 0;
								}
						
								if(nBURSAMALAYSIAFINANCIALSPREADExpiryFTCode == 0)
								{
									return 0;
								}
							}

							tagInfoFeedBURSAMALAYSIAProfileReq theBURSAMALAYSIAFINANCIALSPREADProfileRequest;
							theBURSAMALAYSIAFINANCIALSPREADProfileRequest = new tagInfoFeedBURSAMALAYSIAProfileReq();

							theBURSAMALAYSIAFINANCIALSPREADProfileRequest.FTCode							  = nBURSAMALAYSIAFINANCIALSPREADFTCode;
							theBURSAMALAYSIAFINANCIALSPREADProfileRequest.ExchangeSymbol				  = new byte[21];
							Buffer.BlockCopy(arrBURSAMALAYSIAFINANCIALSPREADSymbol, 0, theBURSAMALAYSIAFINANCIALSPREADProfileRequest.ExchangeSymbol, 0, arrBURSAMALAYSIAFINANCIALSPREADSymbol.Length);
					
							objfieldBURSAMALAYSIAFINANCIALSPREADList.Add(theBURSAMALAYSIAFINANCIALSPREADProfileRequest);
							break;
							//End BURSAMALAYSIAFINANCIALSPREAD
						}
						break;
						//End BURSAMALAYSIA

				}//end of main switch
			
				// The flush section sends each non-empty list through its broadcast call with a
				// second argument of 1; the first failure is logged and returns -1, skipping every
				// later check.
				if(objfieldBSEEQList.Count > 0)
				{
					// The BSE split uses only the BSE index-name list. An index request from a
					// name found only in the NSE list therefore goes out through
					// ProcessBSECntrlBCast with the profile request, not the indices descriptor.
					if(m_objArrBSEEQIndexName.Contains(strFTCode))
					{
						// The descriptor is set whenever the BSE name lookup succeeds, because
						// that same lookup set nBCastType to 2 and sent the BSEEQ branch down its
						// index path.
						if(-1 == ProcessBSEIndicesBCastRequest(theIndicesBSEEQObject,1))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()t"," ProcessBSECntrlBCast() Failed.",1);
							return -1;
						}

					}
					else
					{
						// Unlike the other lists, this one is not cleared after sending; it is
						// local, so nothing carries over to the next call.
						if(-1 == ProcessBSECntrlBCast(objfieldBSEEQList,1))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()t"," ProcessBSECntrlBCast() Failed.",1);
							return -1;
						}
					}
				}
				// Each list below is cleared after a successful send; the lists are local, so
				// clearing has no effect beyond this call.
				if(objfieldMFList.Count > 0)
				{
					if(-1 == ProcessMFCntrlBCast(objfieldMFList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMFCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldMFList.Clear();
				}
                if(objfieldNSEEQList.Count > 0)
				{
					// A name in the NSE index list sends the descriptor built on the index path.
					// Otherwise the whole list goes to ProcessNSEEQCntrlBCast, which may then hold
					// either a profile request or a CIndicesSegment if the index name came from
					// the BSE list.
					if(m_objArrNSEEQIndexName.Contains(strFTCode))
					{
						if(-1 == ProcessNSEEQIndicesBCastRequest(theIndicesNSEEQObject,1))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNSEEQCntrlBCast() Failed.",1);
							return -1;
						}

					}
					else
					{
						if(-1 == ProcessNSEEQCntrlBCast(objfieldNSEEQList,1))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNSEEQCntrlBCast() Failed.",1);
							return -1;
						}
					}
					objfieldNSEEQList.Clear();
				}
				// From here each list maps one to one to a broadcast call named after its segment
				// and instrument kind.
				if(objfieldNSEFAOList.Count > 0)
				{
					if(-1 == ProcessNSEFAOCntrlBCast(objfieldNSEFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessNSEFAOCntrlBCast() Failed .",1);
						return -1;
					}
					objfieldNSEFAOList.Clear();
				}
				if(objfieldMCXFAOList.Count > 0)
				{
					if(-1 == ProcessMCXFAOCntrlBCast(objfieldMCXFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessMCXFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldMCXFAOList.Clear();
				}
				if(objfieldMCXSpotList.Count > 0)
				{
					if(-1 == ProcessMCXSpotCntrlBCast(objfieldMCXSpotList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXSpotCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldMCXSpotList.Clear();
				}
				if(objfieldCOMEXFAOList.Count > 0)
				{
					if(-1 == ProcessCOMEXFAOCntrlBCast(objfieldCOMEXFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessCOMEXFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldCOMEXFAOList.Clear();
				}
				if(objfieldNCDEXFAOList.Count > 0)
				{
					if(-1 == ProcessNCDEXFAOCntrlBCast(objfieldNCDEXFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessNCDEXFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldNCDEXFAOList.Clear();
				}
				if(objfieldNYMEXFAOList.Count > 0)
				{
					if(-1 == ProcessNYMEXFAOCntrlBCast(objfieldNYMEXFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessNYMEXFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldNYMEXFAOList.Clear();
				}
				if(objfieldNCXFAOList.Count > 0)
				{
					if(-1 == ProcessNCXFAOCntrlBCast(objfieldNCXFAOList , 1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessNCXFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldNCXFAOList.Clear();
				}
				if(objfieldMCXSEFAOList.Count > 0)
				{
					if(-1 == ProcessMCXSEFAOCntrlBCast(objfieldMCXSEFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessMCXSEFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldMCXSEFAOList.Clear();
				}
				if(objfieldMCXSEEQList.Count > 0)
				{
					if(-1 == ProcessMCXSEEQCntrlBCast(objfieldMCXSEEQList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXSEEQCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldMCXSEEQList.Clear();
				}
				if(objfieldMCXSEDERList.Count > 0)
				{
					if(-1 == ProcessMCXSEDERCntrlBCast(objfieldMCXSEDERList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessMCXSEDERCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldMCXSEDERList.Clear();
				}
				// The TP contributor lists are flushed in separate blocks that are not next to
				// each other; since only one list can be non-empty, their order does not change
				// which request is sent.
				if(objfieldTPContributorFwdList.Count > 0)
				{
					if(-1 == ProcessTPContributorFwdCntrlBCast(objfieldTPContributorFwdList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessTPContributorFwdCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldTPContributorFwdList.Clear();
				}
				if(objfieldIntlFOREXFwdlList.Count > 0)
				{
					if(-1 == ProcessIntlFOREXFwdCntrlBCast(objfieldIntlFOREXFwdlList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessIntlFOREXFwdCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldIntlFOREXFwdlList.Clear();
				}
				if(objfieldIntlFOREXSpotList.Count > 0)
				{
					if(-1 == ProcessIntlFOREXSpotCntrlBCast(objfieldIntlFOREXSpotList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessIntlFOREXSpotCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldIntlFOREXSpotList.Clear();
				}
				if(objfieldTPContributorCrossCurrencyList.Count > 0)
				{
					if(-1 == ProcessTPContributorCrossCurrencyCntrlBCast(objfieldTPContributorCrossCurrencyList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessTPContributorCrossCurrencyCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldTPContributorCrossCurrencyList.Clear();
				}
				if(objfieldDGCXList.Count > 0)
				{
					if(-1 == ProcessDGCXFNOCntrlBCast(objfieldDGCXList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessDGCXFNOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldDGCXList.Clear();
				}

				if(objfieldTPContributorSpotList.Count > 0)
				{
					if(-1 == ProcessTPContributorFOREXSpotCntrlBCast(objfieldTPContributorSpotList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessTPContributorFOREXSpotCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldTPContributorSpotList.Clear();
				}
				if(objfieldTPContributorTDRList.Count > 0)
				{
					if(-1 == ProcessTPContributorFOREXTDRCntrlBCast(objfieldTPContributorTDRList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessTPContributorFOREXTDRCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldTPContributorTDRList.Clear();
				}
				// The CMECUR lists here receive the requests built in the EnumExchange.MCXSX
				// branch.
				if(objfieldCMECURFAOList.Count > 0)
				{
					if(-1 == ProcessCMECURFAOCntrlBCast(objfieldCMECURFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessCMECURFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldCMECURFAOList.Clear();
				}
				if(objfieldCMECURIRDList.Count > 0)
				{
					if(-1 == ProcessCMECURIRDCntrlBcast(objfieldCMECURIRDList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessCMECURIRDCntrlBcast() Failed.",1);
						return -1;
					}
					objfieldCMECURIRDList.Clear();
				}
					
				if(objfieldCBOTFXIDXList.Count > 0)
				{
					if(-1 == ProcessCBOTFXIDXCntrlBCast(objfieldCBOTFXIDXList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessCBOTFXIDXCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldCBOTFXIDXList.Clear();
				}

				if(objfieldCBOTCommodityList.Count > 0)
				{
					if(-1 == ProcessCBOTCommodityCntrlBCast(objfieldCBOTCommodityList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessCBOTCommodityCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldCBOTCommodityList.Clear();
				}
				// Each LME instrument kind has its own list and broadcast call.
				if(objfieldLMEMetalList.Count > 0)
				{
					if(-1 == ProcessLMEMetalCntrlBCast(objfieldLMEMetalList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessLMEMetalCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldLMEMetalList.Clear();
				}
				if(objfieldLMEPlasticList.Count > 0)
				{
					if(-1 == ProcessLMEPlasticCntrlBCast(objfieldLMEPlasticList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessLMEPlasticCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldLMEPlasticList.Clear();
				}
				if(objfieldLMESteelList.Count > 0)
				{
					if(-1 == ProcessLMESteelCntrlBCast(objfieldLMESteelList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()","ProcessLMESteelCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldLMESteelList.Clear();
				}
				//Bursa Malaysia
				if(objfieldBURSAMALAYSIACOMMODITYFAOList.Count > 0)
				{
					// The four Bursa Malaysia lists are flushed last, each with its own broadcast
					// call.
					if(-1 == ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast(objfieldBURSAMALAYSIACOMMODITYFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast() Failed.",1);
						return -1;
					}
					objfieldBURSAMALAYSIACOMMODITYFAOList.Clear();
				}
				if(objfieldBURSAMALAYSIACOMMODITYSPREADList.Count > 0)
				{
					if(-1 == ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast(objfieldBURSAMALAYSIACOMMODITYSPREADList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast() Failed.",1);
						return -1;
					}
					objfieldBURSAMALAYSIACOMMODITYSPREADList.Clear();
				}
				if(objfieldBURSAMALAYSIAFINANCIALFAOList.Count > 0)
				{
					if(-1 == ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast(objfieldBURSAMALAYSIAFINANCIALFAOList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldBURSAMALAYSIAFINANCIALFAOList.Clear();
				}
				if(objfieldBURSAMALAYSIAFINANCIALSPREADList.Count > 0)
				{
					if(-1 == ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast(objfieldBURSAMALAYSIAFINANCIALSPREADList,1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTickWatchInfo()"," ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast() Failed.",1);
						return -1;
					}
					objfieldBURSAMALAYSIAFINANCIALSPREADList.Clear();
				}
			}
			// Reached when the switch matched nothing or any queued request was sent without
			// error.
			return 0;
		}
		//****************************************************************************************
	}
}
