/*
 * Decides whether a pipe-separated scrip key names a record held by one of the terminal's
 * per-source data objects, and writes 1 or 0 into the ref argument. The first two key fields pick
 * the data source and its sub-type, and the message type picks the kind of record. The remaining
 * fields are parsed into the integer and ASCII-byte arguments that the matching m_obj…DataInfo
 * lookup takes. Each lookup is tested for a -1 return, which clears the flag and usually writes a
 * CErrorLog line. The flag is set to 1 once the key passes the up-front checks, so a source,
 * sub-type or message type with no branch counts as existing.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;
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
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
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
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;


namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handler that reports only through f_nIsKeyExist: 0 for a null, blank, malformed,
		/// integrity-failing or unfound key, and 1 otherwise. f_nMessageType arrives by value, so
		/// the NSE override below changes only the copy this method switches on, never the caller's
		/// variable. Only the first two fields are parsed inside a try. The branches read later
		/// fields at fixed indexes with no guard, so a key with too few fields, or with text where
		/// a number is read, throws out of the method instead of ending with 0.
		/// </summary>
		private void l_objWindow_m_eventCheckScripExistance(string f_strKeyForChecking,ref int f_nIsKeyExist,int f_nMessageType)
		{
			// A null or whitespace-only key ends here with 0, before any Split, so nothing below
			// has to handle null. Example: "   " trims to "" and is rejected.
			if(f_strKeyForChecking == null || f_strKeyForChecking.Trim() == "")
			{
				f_nIsKeyExist = 0;
				return;
			}

			// Generate Msg key is DataSourceID | Exchange Code | Subtype of Exchange | Scrip Key | Event Flag | BroadCast Type (If present)

		
			string l_strKey = f_strKeyForChecking;
			// l_strScripDetails holds every field of the key and is what all branches index into;
			// l_strBroadCastType is used only for its length.
			string [] l_strScripDetails,l_strBroadCastType;
			int nDataSource,nExchangeCode;
			short nEventFlag;
			// Split on '|' keeps empty fields, so "5||7" gives three parts with "" in the middle,
			// and Convert.ToInt32("") throws FormatException. Index 0 is the data source code,
			// index 1 the sub-type code, and what index 2 onward means depends entirely on the
			// branch taken below.
			l_strScripDetails = l_strKey.Split('|');
			try
			{
				// The index access and the parse are both inside the try. A one-field key such as
				// "5" fails at index 1 with IndexOutOfRangeException, and "X|1" fails with
				// FormatException. Either way the catch returns 0. The parsed numbers are later
				// compared with DATASOURCETYPE and SUBTYPEOFDATASOURCETYPE values cast to int.
				nDataSource = Convert.ToInt32(l_strScripDetails[0]);
				nExchangeCode = Convert.ToInt32(l_strScripDetails[1]);
			}
			catch (Exception)
			{
				f_nIsKeyExist = 0;		//For Checking Currupted key from file
				return;
			}
			// nEventFlag is state shared by the branches that pass it by ref: the two BSE cases
			// and every CCIL case. Starting it at 0 means a lookup that leaves it untouched makes
			// those branches answer 0.
			nEventFlag		= 0;
			// CheckKeyIntegrity runs only after the first two fields have parsed. A return of -1
			// rejects the key, and any other value lets it reach the dispatch.
			if (-1 == CheckKeyIntegrity(l_strKey) )
			{
				f_nIsKeyExist = 0;		//For Checking Currupted key from file
				return;
			}
			// Splits the same text a second time, so its parts match l_strScripDetails exactly;
			// only the part count matters here.
			l_strBroadCastType = f_strKeyForChecking.Split('|');
			// An NSE key of exactly three fields (data source, sub-type and one more) is handled
			// as an index-master key whatever message type the caller passed. It therefore takes
			// the INDEX_MASTER case of its NSE sub-type, where field 2 is read as the index event
			// code.
			if(l_strBroadCastType.Length == 3 && nDataSource == (int)DATASOURCETYPE.NSE)
				f_nMessageType = (int)MESSAGETYPE.INDEX_MASTER;
			// From here on the answer starts at 1 and branches can only lower it to 0; no branch
			// raises it back to 1. An unknown data source, an unlisted sub-type, a failed
			// exchange-code test or an unhandled message type therefore all leave 1.
			f_nIsKeyExist = 1;
			switch(nDataSource)
			{
				case (int)DATASOURCETYPE.BSE:				// BSE 
					// BSE dispatches on message type alone; nExchangeCode is not tested, so any
					// BSE sub-type code reaches these lookups.
					switch (f_nMessageType)
					{
						case (int)MESSAGETYPE.EQ_SCRIP:						
							// Field 2 is the numeric key for both BSE equity lookups. nEventFlag
							// is reset to 0 and passed by ref so the lookups can report through it
							// as well as through their return value.
							int l_nEventFlag =  Convert.ToInt32(l_strScripDetails[2]);
							nEventFlag = 0;
							TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objEQScrip = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
							// A -1 from the equity scrip table falls back to the market-breadth
							// master with the same key. Only when both return -1 is the flag
							// cleared and a log line written.
							if(m_objBSEDataInfo.GetBSEEQScrip(l_nEventFlag,ref nEventFlag,ref l_objEQScrip) == -1 )
							{
								TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo l_objMarketBreadthInfo = new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();
								if(m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord(l_nEventFlag,ref nEventFlag,ref l_objMarketBreadthInfo) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetBSEEQScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}			
							}
							// If nEventFlag is still 0 after the first pass, the market-breadth
							// master is asked again. The key then counts as present only if no
							// lookup cleared the flag and nEventFlag ended nonzero. A zero
							// nEventFlag alone rejects the key without a log line.
							if(nEventFlag == 0)
							{
								TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo l_objMarketBreadthInfo = new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();
								if(m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord(l_nEventFlag,ref nEventFlag,ref l_objMarketBreadthInfo) == -1)
								{
									f_nIsKeyExist = 0;
								}
							}					
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						case (int)MESSAGETYPE.INDEX_MASTER:						
							// In the index-master case, field 2 is the index event code. The same
							// two tests apply: a -1 return clears the flag with a log line, and a
							// zero nEventFlag clears it silently.
							int l_nBSEEvent = Convert.ToInt32(l_strScripDetails[2]);
							nEventFlag = 0;
							TickerPlant_BSE.CTerminalGarnoTecMasterInfo l_objIndexRecord = new TickerPlant_BSE.CTerminalGarnoTecMasterInfo();
							if(m_objBSEDataInfo.GetBSEEQIndexMasterRecord(l_nBSEEvent,ref nEventFlag,ref l_objIndexRecord) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetBSEEQIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						default:
							break;
					}
					break;
				case (int)DATASOURCETYPE.NSE:						// NSE
					// NSE dispatches on sub-type first. Only the equity sub-type then switches on
					// message type; the FAO, spread and WDM keys are checked whatever message type
					// was passed.
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.NSE_EQUITY:	// NSE Equity
							switch (f_nMessageType)
							{
								case (int)MESSAGETYPE.EQ_SCRIP:
								// Equity key layout: [2] is the numeric code, and [3], when
								// present, is the scrip code text. The code text is sent as ASCII
								// bytes together with the fixed byte 'N'.
								int l_nEventFlag	= Convert.ToInt32(l_strScripDetails[2]);
								string l_nScripCode;
								if(l_strScripDetails.Length == 3)
								{
									l_nScripCode = "";
								}
								else
								{
									l_nScripCode = l_strScripDetails[3];
								}
								// ASCII GetBytes writes '?' for any character above 127, so
								// non-ASCII key text is looked up as question marks. The resulting
								// array is exactly as long as the text, with no padding to a fixed
								// width.
								byte[] l_objScripCode = System.Text.Encoding.ASCII.GetBytes(l_nScripCode);
								TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objEQScrip = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();
								// A -1 from the equity scrip table falls back to the
								// market-breadth master using the same numeric code and code
								// bytes. Only failure of both clears the flag and logs.
								if(m_objNSEDataInfo.GetNSEEQScrip(l_nEventFlag,l_objScripCode,(byte)'N',ref l_objEQScrip) == -1 )
								{
									TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo l_objMarketBreadthInfo = new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();
									if(m_objNSEDataInfo.GetNSEEQMarketBreadthMasterRecord(l_nEventFlag,l_objScripCode,ref l_objMarketBreadthInfo) == -1)
									{
										f_nIsKeyExist = 0;
										CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNSEEQScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
									}		
								}
								break;
								case (int)MESSAGETYPE.INDEX_MASTER:
								// The index-master record is looked up by data source, sub-type
								// and the event code from field 2, so the three-field keys
								// redirected above land here.
								int l_nNSEEvent = Convert.ToInt32(l_strScripDetails[2]);
								TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo l_objIndexRecord = new TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo();
								if(m_objNSEDataInfo.GetNSEIndexMasterRecord(nDataSource,nExchangeCode,l_nNSEEvent,ref l_objIndexRecord) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNSEIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
								break;
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.NSE_FAO:					// NSE FAO
							// FAO key layout: [2] numeric code, [3] group text, [4] strike, [5]
							// expiry, [6] instrument type text, so at least seven fields are
							// needed. The lookup takes them in that same order: code, group,
							// strike, expiry, instrument type.
							int l_nFAOEventFlag	= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strScripGroupID		= new byte[2];
							byte [] l_nInstType				= new byte[3];
							l_strScripGroupID				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							l_nInstType						= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
							int l_nExpDate					= Convert.ToInt32(l_strScripDetails[5]);
							int l_nStrikePrice				= Convert.ToInt32(l_strScripDetails[4]);
							TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objFAOScrip = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();
							if(m_objNSEDataInfo.GetNSEFAOScrip(l_nFAOEventFlag,l_strScripGroupID,l_nStrikePrice,l_nExpDate,l_nInstType,ref l_objFAOScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNSEFAOScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.NSE_FAO_SPREAD:
							// A spread key carries two legs. [2] is the code and [3] to [6] are
							// the first leg's group, strike, expiry and instrument type. [7] is
							// the slot number, and [8] to [11] are the second leg in the same
							// order as the first, so the key needs at least twelve fields.
							int l_nEventFlag1	= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strScripGroupID1		= new byte[2];
							byte [] l_nInstType1				= new byte[3];
							l_strScripGroupID1				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							l_nInstType1						= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
							int l_nExpDate1					= Convert.ToInt32(l_strScripDetails[5]);
							int l_nStrikePrice1				= Convert.ToInt32(l_strScripDetails[4]);
							int l_nslot1						= Convert.ToInt32(l_strScripDetails[7]);

							byte [] l_strScripGroupID2		= new byte[2];
							byte [] l_nInstType2				= new byte[3];
							l_strScripGroupID2				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[8]);
							l_nInstType2						= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[11]);
							int l_nExpDate2					= Convert.ToInt32(l_strScripDetails[10]);
							int l_nStrikePrice2				= Convert.ToInt32(l_strScripDetails[9]);

							TickerPlant_NSE.CTickerPlantNSEFAOASpreadScripInfo l_objFAOASpreadScrip = new TickerPlant_NSE.CTickerPlantNSEFAOASpreadScripInfo();
							// All eleven values go to a single lookup; a -1 means the pair as a
							// whole is missing, and neither leg is checked on its own.
							if(m_objNSEDataInfo.GetNSEFAOSpreadScrip(l_nEventFlag1,l_strScripGroupID1,l_nStrikePrice1,l_nExpDate1,l_nInstType1,l_nslot1,l_strScripGroupID2,l_nStrikePrice2,l_nExpDate2,l_nInstType2,ref l_objFAOASpreadScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNSEFAOScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.NSE_WDM:	
							// WDM key layout: [2] numeric code and [3] scrip id text, sent as its
							// ASCII bytes.
							int l_nEventFlag2	= Convert.ToInt32(l_strScripDetails[2]);								
							byte [] l_strWDMScripID		= new byte[26];
							l_strWDMScripID				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_NSE.CTickerPlantNSEWDMScripInfo l_objWDMScrip = new TickerPlant_NSE.CTickerPlantNSEWDMScripInfo();
							if(m_objNSEDataInfo.GetNSEWDMScrip(l_nEventFlag2,l_strWDMScripID,ref l_objWDMScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNSEWDMScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}

							break;
						// Any other NSE sub-type, or an equity key with a message type other than
						// EQ_SCRIP or INDEX_MASTER, leaves the answer at 1.
						default:
							break;
					}
					break;
				case (int)DATASOURCETYPE.MCX:						// MCX
					// MCX dispatches on sub-type and then on message type. The FAO and spot
					// sub-types both use GetMCXIndexMasterRecord for index keys, each passing its
					// own sub-type code.
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.MCX_FAO:
						switch (f_nMessageType)
						{
							case (int)MESSAGETYPE.EQ_SCRIP:
								// The MCX FAO layout differs from NSE FAO: [2] stream, [3] numeric
								// series id, [4] expiry, [5] strike, [6] instrument type text. The
								// arguments are passed as stream, series, instrument type, expiry,
								// strike.
								int l_nStreamID		= Convert.ToInt32(l_strScripDetails[2]);
								int l_nSeriesID		= Convert.ToInt32(l_strScripDetails[3]);
								int l_nExpDate		= Convert.ToInt32(l_strScripDetails[4]);
								int l_nStrikePrice	= Convert.ToInt32(l_strScripDetails[5]);
								byte [] l_strInstType		= new byte[3];
								l_strInstType		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
								TickerPlant_MCX.CTickerPlantMCXScripInfo l_objMCXScrip = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
								if(m_objMCXDataInfo.GetMCXFAOScripInfo(l_nStreamID,l_nSeriesID,l_strInstType,l_nExpDate,l_nStrikePrice,ref l_objMCXScrip) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
								break;
							case (int)MESSAGETYPE.INDEX_MASTER:
								TickerPlant_MCX.CTerminalMCXIndexMasterInfo l_objMCXIndex = new TickerPlant_MCX.CTerminalMCXIndexMasterInfo();
								// Only field 2, the event code, is read from the key; the lookup
								// also receives the data source and sub-type codes parsed at the
								// top.
								int l_nMCXEvent = Convert.ToInt32(l_strScripDetails[2]);
								TickerPlant_MCX.CTickerPlantMCXIndex l_objMCXRootIndex = new TickerPlant_MCX.CTickerPlantMCXIndex();
								if(m_objMCXDataInfo.GetMCXIndexMasterRecord(nDataSource,nExchangeCode,l_nMCXEvent,ref l_objMCXIndex) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
							   break;
							default:
							   break;
						}
						break;
						case (int)SUBTYPEOFDATASOURCETYPE.MCX_SPOT:
						switch (f_nMessageType)
						{
							case (int)MESSAGETYPE.EQ_SCRIP:
								// Spot keys need only three fields: stream [2] and numeric series
								// [3].
								int l_nStreamID1	= Convert.ToInt32(l_strScripDetails[2]);
								int l_nSeriesID1	= Convert.ToInt32(l_strScripDetails[3]);
								TickerPlant_MCX.CTickerPlantMCXScripInfo l_objMCXSpotScrip = new TickerPlant_MCX.CTickerPlantMCXScripInfo();
								if(m_objMCXDataInfo.GetMCXSpotScripInfo(l_nStreamID1,l_nSeriesID1,ref l_objMCXSpotScrip) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXSpotScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}											
								break;
							case (int)MESSAGETYPE.INDEX_MASTER:
								TickerPlant_MCX.CTerminalMCXIndexMasterInfo l_objMCXIndex1 = new TickerPlant_MCX.CTerminalMCXIndexMasterInfo();
								int l_nMCXEvent1 = Convert.ToInt32(l_strScripDetails[2]);
								TickerPlant_MCX.CTickerPlantMCXIndex l_objMCXRootIndex1 = new TickerPlant_MCX.CTickerPlantMCXIndex();
								if(m_objMCXDataInfo.GetMCXIndexMasterRecord(nDataSource,nExchangeCode,l_nMCXEvent1,ref l_objMCXIndex1) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
							   break;
							default:
							   break;
						}
						break;
						default:
							break;
					}
					break;
				case (int)DATASOURCETYPE.NCDEX:						// NCDEX
					// NCDEX has FAO and spot sub-types. Spot handles index-master keys only, so a
					// spot key with any other message type keeps 1.
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.NCDEX_FAO:
						switch (f_nMessageType)
						{
							case (int)MESSAGETYPE.EQ_SCRIP:
								// NCDEX FAO layout: [2] stream, [3] series text, [4] expiry, [5]
								// strike, [6] instrument type text, [8] instrument sub-type text.
								// Field 7 is skipped but must exist for index 8 to be read, so the
								// key needs at least nine fields.
								int l_nStreamID		= Convert.ToInt32(l_strScripDetails[2]);
								byte [] l_strSeriesID		= new byte[7];
								l_strSeriesID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
								int l_nExpDate		= Convert.ToInt32(l_strScripDetails[4]);
								int l_nStrikePrice	= Convert.ToInt32(l_strScripDetails[5]);
								byte [] l_strInstType		= new byte[3];
								l_strInstType		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
								byte [] l_strInstSubType	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[8]);
								TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objNCDEXScrip = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();
								if(m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(l_nStreamID,l_strSeriesID,l_nExpDate,l_nStrikePrice,l_strInstType,l_strInstSubType,ref l_objNCDEXScrip) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNCDEXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
								break;
							case (int)MESSAGETYPE.INDEX_MASTER:
								TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo l_objNCDEXIndex = new TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo();
								// Same index-master pattern as MCX: the event code comes from
								// field 2, and the data source and sub-type pass through
								// unchanged.
								int l_nNCDEXEvent = Convert.ToInt32(l_strScripDetails[2]);
								if(m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(nDataSource,nExchangeCode,l_nNCDEXEvent,ref l_objNCDEXIndex) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNCDEXIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}							   
							   break;
							default:
							   break;
						}
						break;
						case (int)SUBTYPEOFDATASOURCETYPE.NCDEX_SPOT:
						switch (f_nMessageType)
						{
							case (int)MESSAGETYPE.INDEX_MASTER:
								TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo l_objNCDEXIndex1 = new TickerPlant_NCDEX.CTickerPlantNCDEXIndexMasterInfo();
								int l_nNCDEXEvent1 = Convert.ToInt32(l_strScripDetails[2]);
								if(m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(nDataSource,nExchangeCode,l_nNCDEXEvent1,ref l_objNCDEXIndex1) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNCDEXIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}							   
							   break;
							default:
							   break;
						}
						break;
						
						default:
							break;
					}
					break;
				case (int)DATASOURCETYPE.COMEX:	// COMEX
					// COMEX is checked only when the sub-type code is 1. The key holds stream [2]
					// and issue id text [3], and any other sub-type keeps the answer at 1.
					if(nExchangeCode == 1)
					{
						// Check scrip details
						int l_nCOMEXStreamID		= Convert.ToInt32(l_strScripDetails[2]);
						byte [] l_strCOMEXIssueID		= new byte[21];
						l_strCOMEXIssueID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objCOMEXScrip = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
						if(m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(l_nCOMEXStreamID,l_strCOMEXIssueID,ref l_objCOMEXScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetCOMEXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int) DATASOURCETYPE.NYMEX			:		// NYMEX
					// Check scrip details
					int l_nNYMEXStreamID		= Convert.ToInt32(l_strScripDetails[2]);
					byte [] l_strNYMEXIssueID		= new byte[21];
					l_strNYMEXIssueID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
					TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objNYMEXScrip = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
					if(m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(l_nNYMEXStreamID,l_strNYMEXIssueID,ref l_objNYMEXScrip) == -1)
					{
						f_nIsKeyExist = 0;
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNYMEXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
					}

					break;		
				case (int) DATASOURCETYPE.LME			:		// LME
					// LME passes the sub-type code itself as the first lookup argument, followed
					// by stream [2] and issue id text [3].
					int l_nLMEStreamID		= Convert.ToInt32(l_strScripDetails[2]);
					byte [] l_strLMEIssueID		= new byte[15];
					l_strLMEIssueID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
					TickerPlant_LME.CTickerPlantLMEScripInfo l_objLMEScrip = new TickerPlant_LME.CTickerPlantLMEScripInfo();
					if(m_objLMEDataInfo.GetLMEScripInfo(nExchangeCode,l_nLMEStreamID,l_strLMEIssueID,ref l_objLMEScrip) == -1)
					{
						f_nIsKeyExist = 0;
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetLMEMetalScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
					}
					break;
				case (int) DATASOURCETYPE.PRECIOUS_METAL	:		// Precious metals
					// Precious-metal keys are stream [2] and issue text [3]. The result object is
					// passed without ref here, as it is for several other sources below.
					int l_nPMStreamID		= Convert.ToInt32(l_strScripDetails[2]);
					byte [] l_strPMIssueID		= new byte[21];
					l_strPMIssueID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
					TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo l_objPreciousMtlScrip = new TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo();
					if(m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(l_nPMStreamID,l_strPMIssueID,l_objPreciousMtlScrip) == -1)
					{
						f_nIsKeyExist = 0;
						CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetPreciousMetalScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
					}
					break;
				case (int) DATASOURCETYPE.INTL_FOREX		:		// INTL FOREX
					// International forex has forward and spot sub-types. Both read stream [2] and
					// series text [3] and differ only in which lookup they call.
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.FOREX_FORWARD:
							int l_nForwardStreamID		= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strForwardSeriesID= new byte[4];
							l_strForwardSeriesID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo l_objFwdScrip = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
							if(m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(l_nForwardStreamID,l_strForwardSeriesID,l_objFwdScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetIntlFOREXFwdScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.FOREX_SPOT:
							int l_nSpotStreamID		= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strSpotSeriesID= new byte[4];
							l_strSpotSeriesID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo l_objSpotScrip = new TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXScripInfo();
							if(m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(l_nSpotStreamID,l_strSpotSeriesID,l_objSpotScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetIntlFOREXSpotScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						default:
							break;
					}
					break;
				case (int) DATASOURCETYPE.TP_CONTRIBUTORS:	// Contributors forex
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.CONTRIBUTORS_FORWARD:
							// Contributor forward and spot keys use the same two-field layout as
							// international forex: stream [2] and series text [3].
							int l_nForwardStreamID		= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strForwardSeriesID= new byte[3];
							l_strForwardSeriesID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objFwdScrip = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
							if(m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(l_nForwardStreamID,l_strForwardSeriesID,l_objFwdScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetTPContributorsFWDScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.CONTRIBUTORS_SPOT:
							int l_nSpotStreamID		= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strSpotSeriesID= new byte[3];
							l_strSpotSeriesID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objSpotScrip = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
							if(m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(l_nSpotStreamID,l_strSpotSeriesID,l_objSpotScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetTPContributorsSpotScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.CONTRIBUTORS_CROSS_CURRENCY:
							// The cross-currency lookup is keyed by the series text in field 3.
							// Field 2 is still converted to an integer first, so a non-numeric
							// field 2 throws before the lookup runs.
							int l_nCrossCurrencySymbolID		= Convert.ToInt32(l_strScripDetails[2]);										
							byte [] l_strCrossCurrencySeriesID= new byte[7];
							l_strCrossCurrencySeriesID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);									
							TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo l_objCrossCurrencyScrip = new TickerPlant_TPContributors.CTickerPlantTPContributorsFOREXScripInfo();
							if(m_objTPContributorsDataInfo.GetTPContributorCrossCurrencyScripInfo(l_strCrossCurrencySeriesID,l_objCrossCurrencyScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetTPContributorCrossCurrencyScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						default:
							break;
					}
					break;
				case (int) DATASOURCETYPE.MCX_SX:		// MCX SX
					// MCX SX has three sub-types, and each reads its fields in a different order,
					// so check the layout for each sub-type before building a key.
					switch (nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.MCX_SX_FAO:
							// MCX SX FAO layout: [2] stream, [3] numeric series, [4] instrument
							// type text, [5] expiry, [6] strike. The first argument is the fixed
							// MCX_STREAM_ID.USLTP value, not a value from the key.
							int l_nStreamID1		= Convert.ToInt32(l_strScripDetails[2]);
							int l_nSeriesID		= Convert.ToInt32(l_strScripDetails[3]);
							int l_nExpDate1		= Convert.ToInt32(l_strScripDetails[5]);
							int l_nStrikePrice1	= Convert.ToInt32(l_strScripDetails[6]);
							byte [] l_strInstType1		= new byte[3];
							l_strInstType1		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
							TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo l_objMCXSEScrip = new TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo();
							if(m_objMCXSEDataInfo.GetMCXSEScripInfo((int)MCX_STREAM_ID.USLTP,l_nStreamID1,l_nSeriesID,l_strInstType1,l_nExpDate1,l_nStrikePrice1,ref l_objMCXSEScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetMCXSEScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.MCX_SX_EQUITY:
							switch (f_nMessageType)
							{
								case (int)MESSAGETYPE.EQ_SCRIP:
									// MCX SX equity layout: [2] stream, [3] expiry, [4] series
									// text. The expiry is parsed as a 16-bit value, so any number
									// outside -32768 to 32767 throws OverflowException.
									int l_nStreamID = Convert.ToInt32(l_strScripDetails[2]);
									byte [] l_strSeriesID = System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
									short l_nExpDate	= Convert.ToInt16(l_strScripDetails[3]);
									TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objMCXSEEQScrip = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();
									// Same fallback as BSE and NSE equity: a -1 from the equity
									// scrip table is retried against the market-breadth master
									// with stream and series.
									if(m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nStreamID,l_strSeriesID,l_nExpDate,ref l_objMCXSEEQScrip) == -1)
									{
										TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo l_objMarketBreadthInfo = new TickerPlant_Common.CTickerPlantEquityMarketBreadthIndicatorInfo();
										if(m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterRecord(l_nStreamID,l_strSeriesID,ref l_objMarketBreadthInfo) == -1)
										{
											f_nIsKeyExist = 0;
											CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXSEEQScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
										}
									}
									break;
								case (int)MESSAGETYPE.INDEX_MASTER:
									int l_nMCXSEEvent = Convert.ToInt32(l_strScripDetails[2]);
									TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo l_objMCXSEEQIndex = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQIndexMasterInfo();
									if(m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(nDataSource,nExchangeCode,l_nMCXSEEvent,ref l_objMCXSEEQIndex) == -1)
									{
										f_nIsKeyExist = 0;
										CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXSEIndexMasterRecord() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
									}
									break;
								default:
									break;
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.MCX_SX_DERIVATIVE:
							// Derivative layout: [2] stream, [3] strike, [4] instrument type text,
							// [5] numeric option type, [6] expiry. null is passed as the third
							// lookup argument.
							int l_nStreamID2 = Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strInstType2		= new byte[3];
							l_strInstType2		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
							int l_StrikePrice2	= Convert.ToInt32(l_strScripDetails[3]);
							int l_nExpDate2	= Convert.ToInt32(l_strScripDetails[6]);
							int l_nOptionType2 = Convert.ToInt32(l_strScripDetails[5]);

						TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo	l_objMCXSEDERScrip = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();
							if(m_objMCXSEDataInfo.GetMCXSEDERScrip(l_nStreamID2,l_StrikePrice2,null,l_nOptionType2,l_nExpDate2,l_strInstType2,ref l_objMCXSEDERScrip) == -1 )
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXSEDERScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							break;
						default:
							break;
					}
					break;
				case (int) DATASOURCETYPE.NCX		:		// NCX	
					// NCX is checked only for sub-type 1, and it uses the NSE FAO field order: [2]
					// stream, [3] group, [4] strike, [5] expiry, [6] instrument type.
					if(nExchangeCode == 1)
					{
						// Check scrip details
						int l_nStreamID3				= Convert.ToInt32(l_strScripDetails[2]);
						byte [] l_strScripGroupID3		= new byte[2];
						byte [] l_nInstType3			= new byte[3];
						l_strScripGroupID3				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						l_nInstType3					= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
						int l_nExpDate3					= Convert.ToInt32(l_strScripDetails[5]);
						int l_nStrikePrice3				= Convert.ToInt32(l_strScripDetails[4]);
						TickerPlant_NCX.CTickerPlantNCXFAOScripInfo l_objNCXScrip = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
						if(m_objNCXDataInfo.GetNCXFAOScrip(l_nStreamID3,l_strScripGroupID3,l_nStrikePrice3,l_nExpDate3,l_nInstType3,ref l_objNCXScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"l_objWindow_m_eventCheckScripExistance()", " GetNCXFAOScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int)DATASOURCETYPE.BSECOM:			// BSE COM
					// BSE COM is checked only for sub-type 1. Layout: [2] stream, [3] numeric
					// option type, [4] group text, [5] scrip id text, [6] expiry, [7] strike, [8]
					// instrument type text, so nine fields are needed.
					if(nExchangeCode == 1)
					{
						int	l_nBSECOMStreamID = Convert.ToInt32(l_strScripDetails[2]);
						byte [] l_strBSECOMScripGroupID		= new byte[7];
						byte [] l_nBSECOMInstType			= new byte[3];
						byte [] l_strBSECOMScripID			= new byte[13];
						int l_nBSECOMOptionType = Convert.ToInt32(l_strScripDetails[3]);
						l_strBSECOMScripGroupID				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
						l_nBSECOMInstType					= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[8]);
						l_strBSECOMScripID					= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[5]);
						int l_nBSECOMStrikePrice				= Convert.ToInt32(l_strScripDetails[7]);
						int l_nBSECOMExpDate					= Convert.ToInt32(l_strScripDetails[6]);
						TickerPlant_BSECOM.CTickerPlantBSECOMScripInfo l_objBSECOMScrip = new TickerPlant_BSECOM.CTickerPlantBSECOMScripInfo();
						if(m_objBSECOMDataInfo.GetBSECOMScrip(l_nBSECOMStreamID,l_nBSECOMOptionType,l_strBSECOMScripGroupID,l_strBSECOMScripID,l_nBSECOMExpDate,l_nBSECOMStrikePrice,l_nBSECOMInstType,ref l_objBSECOMScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"l_objWindow_m_eventCheckScripExistance()", " GetBSECOMScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;

				case (int) DATASOURCETYPE.NSECOM		:	// NSE COM
					// NSE COM is checked only for sub-type 1. Layout: [2] stream, [3] group, [4]
					// symbol, [5] strike, [6] expiry, [7] instrument type. The option type is not
					// in the key; it is always the byte 'N', value 78.
					if(nExchangeCode == 1)
					{
						int	l_nNSECOMStreamID2 = Convert.ToInt32(l_strScripDetails[2]);
						byte [] l_strNSECOMScripGroupID2		= new byte[7];
						byte [] l_nNSECOMInstType2	= new byte[3];
						byte [] l_strNSECOMSymbol2	= new byte[11];
						l_strNSECOMScripGroupID2				= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						l_nNSECOMInstType2					= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[7]);
						l_strNSECOMSymbol2					= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
						byte l_nNSECOMOptionType	= Convert.ToByte('N');
						int l_nNSECOMExpDate					= Convert.ToInt32(l_strScripDetails[6]);
						int l_nNSECOMStrikePrice				= Convert.ToInt32(l_strScripDetails[5]);
						TickerPlant_NSECOM.CTickerPlantNSECOMFAOScripInfo l_objNSECOMScrip = new TickerPlant_NSECOM.CTickerPlantNSECOMFAOScripInfo();

						if(m_objNSECOMDataInfo.GetNSECOMFAOScrip(l_nNSECOMStreamID2,l_strNSECOMScripGroupID2,l_strNSECOMSymbol2,l_nNSECOMStrikePrice,l_nNSECOMExpDate,l_nNSECOMInstType2,l_nNSECOMOptionType,ref l_objNSECOMScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"l_objWindow_m_eventCheckScripExistance()", " GetNSECOMFAOScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;

				case (int) DATASOURCETYPE.CCIL:		// CCIL
					// Every CCIL sub-type passes the shared nEventFlag by ref and rejects the key
					// if the flag is still 0 afterwards. A lookup that does not return -1 but
					// leaves the flag at 0 still produces 0, without a log line.
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.CCIL_RBINDSOM:
							// SOM key layout: [2] stream, [3] to [8] six text parts, and [9] a
							// single-character flag, so it needs ten fields.
							int l_nSOMStreamID			= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strSOMPart1		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							byte [] l_strSOMPart2		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
							byte [] l_strSOMPart3		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[5]);
							byte [] l_strSOMPart4		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
							byte [] l_strSOMPart5		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[7]);
							byte [] l_strSOMPart6		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[8]);
							// Convert.ToChar(string) accepts only a one-character string, so "YY"
							// or "" throws FormatException. ToByte then narrows the char and
							// throws OverflowException above 255. For example, "Y" becomes 89.
							byte l_nSOMFlag				= Convert.ToByte(Convert.ToChar(l_strScripDetails[9]));
							TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo l_objSOMScrip = new TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo();
							if(m_objCCILDataInfo.GetCCILRBINDSOMScrip(l_nSOMStreamID,l_strSOMPart1,l_strSOMPart2,l_strSOMPart3,l_strSOMPart4,l_strSOMPart5,l_strSOMPart6,l_nSOMFlag,ref nEventFlag,ref l_objSOMScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetCCILRBINDSOMScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.CCIL_RBINDSCALLMONEY:
							// Call-money keys hold stream [2] and three text parts [3] to [5].
							int l_nCallMoneyStreamID	= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strCallMoneyPart1	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							byte [] l_strCallMoneyPart2	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
							byte [] l_strCallMoneyPart3	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[5]);
							TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo l_objCallMoneyScrip = new TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo();
							if(m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScrip(l_nCallMoneyStreamID,l_strCallMoneyPart1,l_strCallMoneyPart2,l_strCallMoneyPart3,ref nEventFlag,ref l_objCallMoneyScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetCCILRBINDSCALLMONEYScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.CCIL_CBLO:
							// CBLO keys hold stream [2] and two text parts [3] and [4], and follow
							// the same nEventFlag rule as the other CCIL cases.
							int l_nCBLOStreamID			= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strCBLOPart1		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							byte [] l_strCBLOPart2		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
							TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo l_objCBLOScrip = new TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo();
							if(m_objCCILDataInfo.GetCCILCBLOScrip(l_nCBLOStreamID,l_strCBLOPart1,l_strCBLOPart2,ref nEventFlag,ref l_objCBLOScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetCCILCBLOScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.CCIL_REPO:
							// REPO keys hold stream [2] and one text part [3].
							int l_nREPOStreamID			= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strREPOPart1		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo l_objREPOScrip = new TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo();
							if(m_objCCILDataInfo.GetCCILREPOScrip(l_nREPOStreamID,l_strREPOPart1,ref nEventFlag,ref l_objREPOScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetCCILREPOScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.CCIL_CALL:
							// CALL keys have the same two-field shape as REPO but are checked
							// against their own lookup.
							int l_nCALLStreamID			= Convert.ToInt32(l_strScripDetails[2]);
							byte [] l_strCALLPart1		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
							TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo l_objCALLScrip = new TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo();
							if(m_objCCILDataInfo.GetCCILCALLScrip(l_nCALLStreamID,l_strCALLPart1,ref nEventFlag,ref l_objCALLScrip) == -1)
							{
								f_nIsKeyExist = 0;
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP," l_objWindow_m_eventCheckScripExistance()", " GetCCILCALLScrip() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
							}
							if(nEventFlag == 0)
							{
								f_nIsKeyExist = 0;
							}
							break;
						default:
							break;
					}
					break;

				case (int) DATASOURCETYPE.GENERAL_FEED:
					// All three general-feed sub-types read an integer from field 2 and text from
					// field 3, and differ only in the lookup called.
					switch(nExchangeCode)
					{
						case (int)SUBTYPEOFDATASOURCETYPE.DOW_JONES_COMMODITY:
						int l_nCommodityID = Convert.ToInt32(l_strScripDetails[2]);
						byte[] l_strRBICode = System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo l_objCommodityInfo = new TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo();
						
						if(m_objGeneralFeedDataInfo.GetGeneralFeedCommodityScripInfo(l_nCommodityID,l_strRBICode,ref l_objCommodityInfo)  == -1 )
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetGeneralFeedCommodityScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.DOW_JONES_MONEYMARKET:
						int l_nRate = Convert.ToInt32(l_strScripDetails[2]);
						byte [] l_strScripCode = System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo l_objMoneyMarketInfo = new TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo();					
						if(m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsScripInfo(l_nRate,l_strScripCode,ref l_objMoneyMarketInfo)  == -1 )
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetGeneralFeedMoneyMarketsScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
							break;
						case (int)SUBTYPEOFDATASOURCETYPE.DOW_JONES_RBIRATES:
						int l_nRBIRateID = Convert.ToInt32(l_strScripDetails[2]);
						byte [] l_strRBIRateCode = System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo l_objRbiRefRateInfo = new TickerPlant_GeneralFeed.CTickerPlantGeneralFeedScripInfo();
						
						if(m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(l_nRBIRateID,l_strRBIRateCode,ref l_objRbiRefRateInfo) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetGeneralFeedRBIRefRateScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
							break;
						default:

							break;
					}
					break;
				case (int)DATASOURCETYPE.CBOT:			// CBOT
					// CBOT is checked only for sub-type 2 with message type EQ_SCRIP, and every
					// other combination keeps 1. The key holds stream [2] and group text [3].
					if(nExchangeCode == 2 && f_nMessageType == (int)MESSAGETYPE.EQ_SCRIP)
					{
						int l_nCBOTStreamID			= Convert.ToInt32(l_strScripDetails[2]);
						byte[] l_strCBOTScripGroupID	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						TickerPlant_CBOT.CTickerPlantCBOTScripInfo l_objCBOTScrip = new TickerPlant_CBOT.CTickerPlantCBOTScripInfo();
						if(m_objCBOTDataInfo.GetCBOTCommodityScripInfo(l_nCBOTStreamID,l_strCBOTScripGroupID,l_objCBOTScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetCBOTFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int)DATASOURCETYPE.SMX:			// MCX SAMMAN
					// SMX is checked only for sub-type 1 with EQ_SCRIP. Its layout follows MCX
					// FAO: [2] stream, [3] numeric series, [4] expiry, [5] strike, [6] instrument
					// type text.
					if(nExchangeCode == 1 && f_nMessageType == (int)MESSAGETYPE.EQ_SCRIP)
					{
						int	l_nSMXStreamID				= Convert.ToInt32(l_strScripDetails[2]);
						int	l_nSMXSeriasID				= Convert.ToInt32(l_strScripDetails[3]);
						int l_nSMXContractExpiry		= Convert.ToInt32(l_strScripDetails[4]);
						int	l_nSMXStrikePrice			= Convert.ToInt32(l_strScripDetails[5]);
						byte[] l_strSMXInstType			= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
						TickerPlant_SMX.CTickerPlantSMXScripInfo l_objSMXScrip = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
						if(m_objSMXDataInfo.GetSMXFAOScripInfo(l_nSMXStreamID,l_nSMXSeriasID,l_nSMXContractExpiry,l_nSMXStrikePrice,l_strSMXInstType,l_objSMXScrip ) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetSMXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int)DATASOURCETYPE.LIFFE:		// LIFFE
					if(nExchangeCode == 1)
					{
						int l_nLIFFEStreamID			= Convert.ToInt32(l_strScripDetails[2]);
						byte[] l_strLIFFEScripGroupID	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo l_objLIFFEScrip = new TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo();
						if(m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(l_nLIFFEStreamID,l_strLIFFEScripGroupID,ref l_objLIFFEScrip) == -1 )
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetLIFFEFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int)DATASOURCETYPE.GBOT		:		// GBOT
					// GBOT is checked only for sub-type 1. Unlike the NSE-style layouts, group [3]
					// is numeric here; [4] is the strike, [5] the expiry and [6] the instrument
					// type text.
					if(nExchangeCode == 1)
					{
						TickerPlant_GBOT.CTickerPlantGBOTScripInfo l_objGBOTScrip = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();
						int l_nGBOTStreamID = Convert.ToInt32(l_strScripDetails[2]);
						int l_nGBOTScripGroupID = Convert.ToInt32(l_strScripDetails[3]);
						int l_nGBOTStrikePrice = Convert.ToInt32(l_strScripDetails[4]);
						int l_nGBOTExpiryDate = Convert.ToInt32(l_strScripDetails[5]);
						byte[] l_nGBOTInstType = System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
						if(m_objGBOTDataInfo.GetGBOTFAOScripInfo(l_nGBOTStreamID,l_nGBOTScripGroupID,l_nGBOTStrikePrice ,l_nGBOTExpiryDate ,l_nGBOTInstType,l_objGBOTScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetGBOTFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int) DATASOURCETYPE.BFX:		// BFX BURSA MALAYSIA

					// BFX uses the same sub-type test and the same field layout as GBOT.
					if(nExchangeCode == 1)
					{
						TickerPlant_BFX.CTickerPlantBFXScripInfo l_objBFXScrip = new TickerPlant_BFX.CTickerPlantBFXScripInfo();
						int l_nBFXStreamID = Convert.ToInt32(l_strScripDetails[2]);
						int l_nBFXScripGroupID = Convert.ToInt32(l_strScripDetails[3]);
						int l_nBFXStrikePrice = Convert.ToInt32(l_strScripDetails[4]);
						int l_nBFXExpiryDate = Convert.ToInt32(l_strScripDetails[5]);
						byte[] l_nBFXInstType = System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
						if(m_objBFXDataInfo.GetBFXFAOScripInfo(l_nBFXStreamID,l_nBFXScripGroupID,l_nBFXStrikePrice ,l_nBFXExpiryDate ,l_nBFXInstType,l_objBFXScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetBFXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int) DATASOURCETYPE.ACE:		// MCX ACE

					// ACE is checked only for sub-type 1 and EQ_SCRIP; the inner switch has no
					// default, so other message types keep 1. Group [3] and instrument type [4]
					// are passed in reverse order, instrument type first.
					if(nExchangeCode == 1)
					{
						switch(f_nMessageType)
						{
							case (int)MESSAGETYPE.EQ_SCRIP:
								int l_nACEStreamID			= Convert.ToInt32(l_strScripDetails[2]);
								byte[] l_strACEScripGroupID		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
								byte[] l_strACEInstType			= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
								TickerPlant_ACE.CTickerPlantACEScripInfo l_objACEScrip = new TickerPlant_ACE.CTickerPlantACEScripInfo();
								if(m_objACEDataInfo.GetACEFAOScripInfo(l_nACEStreamID,l_strACEInstType,l_strACEScripGroupID,l_objACEScrip) == -1 )
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetMCXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
								break;
						}
					}
					break;					
				case (int) DATASOURCETYPE.ICEX		:		// ICEX
					// ICEX is checked only for sub-type 1 with EQ_SCRIP. Layout: [2] stream, [3]
					// group, [4] symbol, [5] expiry, [6] strike, [7] instrument type. The lookup
					// receives group, symbol, expiry, strike and then instrument type.
					if(nExchangeCode == 1 && f_nMessageType == (int)MESSAGETYPE.EQ_SCRIP)
					{
						int l_nICEXStreamID			= Convert.ToInt32(l_strScripDetails[2]);
						byte[] l_strICEXScripGroupID	= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[3]);
						int l_nICEXExpDate			= Convert.ToInt32(l_strScripDetails[5]);
						byte[] l_strICEXInstType		= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[7]);
						int l_nICEXStrikePrice		= Convert.ToInt32(l_strScripDetails[6]);
						byte[] l_strICEXSymbol			= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
						TickerPlant_ICEX.CTickerPlantICEXScripInfo l_objICEXScrip = new TickerPlant_ICEX.CTickerPlantICEXScripInfo();
						if(m_objICEXDataInfo.GetICEXFAOScripInfo(l_nICEXStreamID,l_strICEXScripGroupID,l_strICEXSymbol,l_nICEXExpDate,l_nICEXStrikePrice,l_strICEXInstType,ref l_objICEXScrip) == -1)
						{
							f_nIsKeyExist = 0;
							CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetICEXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
						}
					}
					break;
				case (int) DATASOURCETYPE.DGCX		:		// DGCX
					// DGCX is checked only for sub-type 1 with EQ_SCRIP, and it uses the MCX FAO
					// layout: [2] stream, [3] series, [4] expiry, [5] strike, [6] instrument type.
					if(nExchangeCode == 1)
					{
						switch(f_nMessageType)
						{
							case (int)MESSAGETYPE.EQ_SCRIP:
								int l_nDGCXStreamID			= Convert.ToInt32(l_strScripDetails[2]);
								int l_nDGCXSeriesID			= Convert.ToInt32(l_strScripDetails[3]);
								int l_nDGCXExpDate			= Convert.ToInt32(l_strScripDetails[4]);
								int l_nDGCXStrikePrice		= Convert.ToInt32(l_strScripDetails[5]);
								byte [] l_strDGCXInstType			= new byte[3];
								l_strDGCXInstType			= System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[6]);
								TickerPlant_DGCX.CTickerPlantDGCXScripInfo l_objDGCXScrip = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
								if(m_objDGCXDataInfo.GetDGCXFAOScripInfo(l_nDGCXStreamID,l_nDGCXSeriesID,l_nDGCXExpDate,l_nDGCXStrikePrice,l_strDGCXInstType,l_objDGCXScrip) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetDGCXFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
								break;
						}
					}
					break;
				case (int) DATASOURCETYPE.NSEL		:		// NSEL
					// NSEL is checked only for sub-type 1 with EQ_SCRIP. The spot lookup takes
					// stream [2], numeric series [3] and code text [4].
					if(nExchangeCode == 1)
					{
						switch (f_nMessageType)
						{
							case (int)MESSAGETYPE.EQ_SCRIP:
								int l_nNSELStreamID			= Convert.ToInt32(l_strScripDetails[2]);
								int l_nNSELSeriesID			= Convert.ToInt32(l_strScripDetails[3]);
								byte [] l_strNSELICCode			=  System.Text.Encoding.ASCII.GetBytes(l_strScripDetails[4]);
								TickerPlant_NSEL.CTickerPlantNSELScripInfo l_objNSELScrip = new TickerPlant_NSEL.CTickerPlantNSELScripInfo();
								if(m_objNSELDataInfo.GetNSELSPOTScripInfo(l_nNSELStreamID,l_nNSELSeriesID,l_strNSELICCode,l_objNSELScrip) == -1)
								{
									f_nIsKeyExist = 0;
									CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME," l_objWindow_m_eventCheckScripExistance()", " GetNSELFAOScripInfo() Failed.",COMMON_HELP_LOG.ENABLE_COMMON_HELP_LOG);
								}
								break;
						}
					}
					break;
				// A data source with no case here leaves f_nIsKeyExist at the 1 set before the
				// dispatch.
				default:
					break;

			}

		}
	}
}
