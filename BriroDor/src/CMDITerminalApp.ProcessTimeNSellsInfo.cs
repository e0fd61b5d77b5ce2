/*
 * Takes one pipe-delimited time-and-sales key and turns it into a scrip registration plus a
 * control broadcast for the feed segment the key names. ProcessTimeNSellsInfo splits the key and
 * switches first on the subscribed data code, then on the market type. The chosen branch checks
 * the user's privilege, parses its tokens and passes them with the time-and-sales form to the
 * matching Process…Scrip method. In most branches it then drops the scrip if CheckForExpiry
 * reports it expired. A surviving scrip becomes a profile request in one of many local lists, and
 * each non-empty list is then sent through its Process…CntrlBCast method in the listener-to-server
 * direction.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_CCIL;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CBOT;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_LIFFE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_GeneralFeed;
using SelveLor;
using NorviNor;
using TickerPlant_ACE;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        #region	Process Messages	
        /// <summary>
        /// Returns 0 when the request is sent, and also when it is quietly dropped: no permission,
        /// an expired scrip, a failed expiry lookup or an unknown code. Returns -1 when a scrip
        /// lookup, touchline call or broadcast call fails, and most of those paths log a fatal
        /// error first. f_strKey must hold at least two integer tokens, and each branch reads
        /// further tokens at fixed positions. A key that is too short throws
        /// IndexOutOfRangeException, and non-numeric text throws FormatException from Convert; this
        /// method catches neither.
        /// </summary>
        public short ProcessTimeNSellsInfo(CFrmTimeSales f_objTimeAndSales, string f_strKey)
		{
			// Keeps one request list per feed segment, all local and created anew on each call.
			// Each switch branch adds at most one request to exactly one list. After the switch,
			// at most one list holds a single entry. The lists exist so that the broadcast section
			// can send each segment through its own CntrlBCast method without knowing which branch
			// ran.
			ArrayList objBSEEqArrayList 			= new ArrayList();
			ArrayList objrICEXArraylist 			= new ArrayList();
			ArrayList objrMCXFAOArrayList 			= new ArrayList();
            ArrayList objrMCXSpotArrayList          = new ArrayList();
			ArrayList objrACEArraylist 				= new ArrayList();
			ArrayList objrNCDEXFAOArraylist 		= new ArrayList();
            ArrayList objrNCDEXSpotArraylist        = new ArrayList();
			ArrayList objrCOMEXArraylist 			= new ArrayList();
			ArrayList objrNYMEXArraylist 			= new ArrayList();
			ArrayList objrNSEEQArraylist 			= new ArrayList();
			ArrayList objrNSEFAOArraylist 			= new ArrayList();
			ArrayList objrBSECOMArraylist 			= new ArrayList();
			ArrayList objrNCXArraylist 				= new ArrayList();
			ArrayList objrMCXSEFAOArrayList 		= new ArrayList();
			ArrayList objrMCXSEEQArrayList 			= new ArrayList();
			ArrayList objrMCXSEDERVArrayList 		= new ArrayList();
			ArrayList objrCCILRBINDSOMArraylist 	= new ArrayList();
			ArrayList objrCCILRBINDSCALLMONEYArraylist 	= new ArrayList();
			ArrayList objrCCILCBLOArraylist 		= new ArrayList();
			ArrayList objrCCILRBICROMSArraylist		= new ArrayList();
			ArrayList objrNSEWDMArraylist			= new ArrayList();
			ArrayList objrNSECORPBONDArraylist		= new ArrayList();
			ArrayList objrSGXFAOArraylist			= new ArrayList();
			ArrayList objrICEEUROPEFAOArraylist		= new ArrayList();
			ArrayList objrNMCEFAOArraylist			= new ArrayList();	
			ArrayList objrICEEUROPECommodityArraylist 		= new ArrayList();
			ArrayList objrICECommodityArraylist		= new ArrayList();
			ArrayList objrCMECURFAOArraylist		= new ArrayList();	
			ArrayList objrCMECURIRDArraylist        = new ArrayList();
			ArrayList objrBURSAMALAYSIACOMDFAOArraylist	    = new ArrayList();
			ArrayList objrBURSAMALAYSIACOMDSPREADArraylist	= new ArrayList();
			ArrayList objrBURSAMALAYSIAFINFAOArraylist	            = new ArrayList();
			ArrayList objrBURSAMALAYSIAFINSPREADArraylist	        = new ArrayList();
			ArrayList objrSMXFAOArraylist					= new ArrayList();
			ArrayList objrDGCXFAOArraylist					= new ArrayList();
			ArrayList objrDGCXFNOArraylist					= new ArrayList();
			ArrayList objrLIFFEFAOArraylist					= new ArrayList();
			ArrayList objrGBOTFAOArraylist					= new ArrayList();
			ArrayList objrBFXFAOArraylist					= new ArrayList();
			ArrayList objrBCXFAOArraylist					= new ArrayList();
			ArrayList objrDCEFAOArraylist					= new ArrayList();
			ArrayList objrCSEEQArraylist					= new ArrayList();
			ArrayList objrLMEMetalArraylist					= new ArrayList();
			ArrayList objrLMEPlasticArraylist				= new ArrayList();
			ArrayList objrLMESteelArraylist					= new ArrayList();
			
			
			// Holds one profile request variable per segment, and each is created only inside its
			// branch after the privilege, touchline and expiry steps pass. The three ICE variables
			// share one request type, as do the two CME and the four Bursa Malaysia variables.
			// They are told apart only by the list each one is added to.
			TickerPlant_ICEX.tagInfoFeedICEXProfileReq			objtagInfoFeedICEXProfileReq;
			TickerPlant_BSE.tagInfoFeedBSEEQProfileReq			objtagInfoFeedBSEEQProfileReq;
			TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq			objtagInfoFeedMCXFAOProfileReq;
			TickerPlant_MCX.tagInfoFeedMCXSpotProfileReq		objtagInfoFeedMCXSpotProfileReq;
			TickerPlant_ACE.tagInfoFeedACEFAOProfileReq			objtagInfoFeedACEFAOProfileReq;
			TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq		objtagInfoFeedNCDEXFAOProfileReq;
			TickerPlant_NCDEX.tagInfoFeedNCDEXSpotProfileReq	objtagInfoFeedNCDEXSpotProfileReq;
			TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq		objtagInfoFeedCOMEXFAOProfileReq;
			TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq		objtagInfoFeedNYMEXFAOProfileReq;
			TickerPlant_NSE.tagInfoFeedNSEEQProfileReq			objtagInfoFeedNSEEQProfileReq;
			TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq			objtagInfoFeedNSEFAOProfileReq;
			TickerPlant_BSECOM.tagInfoFeedBSECOMProfileReq		objtagInfoFeedBSECOMProfileReq;
			TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq			objtagInfoFeedNCXFAOProfileReq;
			TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq	objtagInfoFeedMCXSEFAOProfileReq;
			TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq		objtagInfoFeedMCXSEEQProfileReq;
			TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq	objtagInfoFeedMCXSEDERVProfileReq;
			TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq				objtagInfoFeedCCILRBINDSOMProfileReq;
			TickerPlant_CCIL.tagInfoFeedCCILRBINDSCALLMONEYProfileReq		objtagInfoFeedCCILRBINDSCALLMONEYProfileReq;
			TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq					objtagInfoFeedCCILCBLOProfileReq;
			TickerPlant_CCIL.tagInfoFeedCCILRBICROMSProfileReq				objtagInfoFeedCCILRBICROMSProfileReq;
			TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq					objtagInfoFeedNSEWDMProfileReq;
			TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq				objtagInfoFeedNSECORPBONDProfileReq;
			TickerPlant_SGX.tagInfoFeedSGXFAOProfileReq					objtagInfoFeedSGXFAOProfileReq;
			TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq				objtagInfoFeedICEUROPEFAOProfileReq;
			TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq				objtagInfoFeedICEUROPECommodityProfileReq;		
			TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq				objtagInfoFeedICECommodityProfileReq;		
			TickerPlant_NMCE.tagInfoFeedNMCEProfileReq					objtagInfoFeedNMCEProfileReq;	
			TickerPlant_CME.tagInfoFeedCMEProfileReq					objtagInfoFeedCMECURFAOProfileReq;	
			TickerPlant_CME.tagInfoFeedCMEProfileReq					objtagInfoFeedCMECURIRDProfileReq;	
			TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq			objtagInfoFeedBURSAMALAYSIACOMMODITYFAOProfileReq;	
			TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq			objtagInfoFeedBURSAMALAYSIACOMMODITYSPREADProfileReq;	
			TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq			objtagInfoFeedBURSAMALAYSIAFINANCIALFAOProfileReq;	
			TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq			objtagInfoFeedBURSAMALAYSIAFINANCIALSPREADProfileReq;	
			TickerPlant_SMX.tagInfoFeedSMXFAOProfileReq					objtagInfoFeedSMXFAOProfileReq;
			TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq				objtagInfoFeedDGCXFAOProfileReq;
			TickerPlant_DGCX.tagInfoFeedDGCXFNOProfileReq				objtagInfoFeedDGCXFNOProfileReq;
			TickerPlant_LIFFE.tagInfoFeedLIFFEProfileReq				objtagInfoFeedLIFFEProfileReq;
			TickerPlant_GBOT.tagInfoFeedGBOTFAOProfileReq				objtagInfoFeedGBOTFAOProfileReq;
			TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq					objtagInfoFeedBFXFAOProfileReq;
			TickerPlant_USE.tagInfoFeedBCXFAOProfileReq					objtagInfoFeedBCXFAOProfileReq;
			TickerPlant_DCE.tagInfoFeedDCEFAOProfileReq					objtagInfoFeedDCEFAOProfileReq;
			TickerPlant_CSE.tagInfoFeedCSEEQProfileReq					objtagInfoFeedCSEEQProfileReq;
			TickerPlant_LME.tagInfoFeedLMEMetalProfileReq				objtagInfoFeedLMEMetalProfileReq;
			TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq				objtagInfoFeedLMEPlasticProfileReq;
			TickerPlant_LME.tagInfoFeedLMESteelProfileReq				objtagInfoFeedLMESteelProfileReq;
				
			// These method-level locals are shared by several branches. IdentifierOfTheUnderlying
			// is assigned in the MCX SE, SMX, DGCX, GBOT and BFX branches, and nFTCode in the MCX
			// SE derivatives branch. Each branch assigns them from its tokens before use, so no
			// value carries over between branches.
			int nFTCode, IdentifierOfTheUnderlying;
	
			// In the key, token 0 is the subscribed data code and token 1 the market type within
			// it. Tokens from index 2 onward are segment-specific fields read by fixed position.
			// For example, the key 9|2|501|ABC reaches the NCDEX spot branch with FTCode 501 and
			// symbol bytes for ABC. Split keeps empty fields, so two adjacent pipes give an empty
			// token, and Convert then rejects it.
			string[] strTokens 				= f_strKey.Split('|');
			// Calling ToString on an element of a string array returns that same string.
			// Convert.ToInt32 throws on empty or non-numeric text, so both leading tokens must be
			// plain integers that fit in an int.
			int nSubscribedData 			= Convert.ToInt32(strTokens[0].ToString());
			int nSubscribedMarketType 		= Convert.ToInt32(strTokens[1].ToString());
			// This is the expiry flag for branches that do not declare their own. A value of 1
			// means still live, and CheckForExpiry sets it to 0 through ref when the date has
			// passed. Most branches reset it to 1 before their own check.
			short	vcExpiredScrip			= (short)1;

			// A data code not listed here, or a market type a segment does not handle, matches no
			// case. Nothing is queued, the broadcast section finds every list empty, and the
			// method returns 0.
			switch(nSubscribedData)
			{
				#region BSE INDICES
				// Data code 69 handles only market type 1. It parses seven fields and goes through
				// the BSE COM market-picture path, including its request type and broadcast list.
				case 69://BSE INDICES
					switch(nSubscribedMarketType)
					{
						case 1://INDICES
							// Each branch begins with this privilege gate. A NO_PERMISSION result
							// returns 0 without logging, so to the caller a denied scrip looks the
							// same as one that was sent.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BSEINX,TickerPlant.BSEINX_INDICES)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 						=	(short)1;

							// Tokens for this segment are 2 FTCode, 3 scrip code, 4 instrument, 5
							// symbol, 6 expiry, 7 strike price and 8 option type. Instrument,
							// symbol and option type are kept as ASCII bytes because the request
							// stores them in fixed-width byte arrays.
							int yyFTCode						=	Convert.ToInt32(strTokens[2]);
							byte[] Instrument					=	Encoding.ASCII.GetBytes(strTokens[4]);
							int ExpiryDate						=	Convert.ToInt32(strTokens[6]);
							int StrikePrice						=	Convert.ToInt32(strTokens[7]);
							int ScripCode						=	Convert.ToInt32(strTokens[3]);
							byte[] OptionType					=	Encoding.ASCII.GetBytes(strTokens[8]);
							byte[] Symbol						=	Encoding.ASCII.GetBytes(strTokens[5]);
								
							// The form-side call runs before the expiry check. An expired scrip
							// has therefore already been passed to ProcessBSECOMMarketPictureScrip
							// when the later check returns 0, and only the control broadcast is
							// withheld. The market type is forwarded along with the parsed fields.
							if(-1 == ProcessBSECOMMarketPictureScrip(f_objTimeAndSales,  yyFTCode, ScripCode, Instrument, Symbol, ExpiryDate, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo,nSubscribedMarketType))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessBSECOMMarketPictureScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// A -1 from CheckForExpiry counts as a skip, not a failure: the method
							// returns 0 without logging. Only the touchline call's failure is
							// logged as fatal and returns -1.
							if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.BSEINX, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;

							// The request fields are fresh zero-filled buffers of 3, 13 and 7
							// bytes. BlockCopy writes the token bytes at the front, so a shorter
							// token is padded with zeros, and a token longer than its buffer makes
							// BlockCopy throw ArgumentException. For example, option type CE gives
							// the bytes 67, 69, 0.
							objtagInfoFeedBSECOMProfileReq			= new TickerPlant_BSECOM.tagInfoFeedBSECOMProfileReq();
							objtagInfoFeedBSECOMProfileReq.FTCode	= yyFTCode;
							objtagInfoFeedBSECOMProfileReq.ExpiryDate = ExpiryDate;
							objtagInfoFeedBSECOMProfileReq.ScripCode = ScripCode;
							objtagInfoFeedBSECOMProfileReq.StrikePrice = StrikePrice;
							objtagInfoFeedBSECOMProfileReq.OptionType	= new byte[3];	
							System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedBSECOMProfileReq.OptionType,0,OptionType.Length);	
							objtagInfoFeedBSECOMProfileReq.Symbol	= new byte[13];	
							System.Buffer.BlockCopy(Symbol,0,objtagInfoFeedBSECOMProfileReq.Symbol,0,Symbol.Length);
							objtagInfoFeedBSECOMProfileReq.Instrument	= new byte[7];	
							System.Buffer.BlockCopy(Instrument,0,objtagInfoFeedBSECOMProfileReq.Instrument,0,Instrument.Length);
							// This scrip is queued in the BSE COM list, so it is broadcast later
							// through ProcessBSECOMCntrlBCast.
							objrBSECOMArraylist.Add(objtagInfoFeedBSECOMProfileReq);
						break;					
					}
				break;
					#endregion
					#region ICEX
				// Data code 66 handles only FAO, market type 1. Tokens are 2 FTCode, 3 unique
				// identifier, 4 symbol, 5 expiry, 6 strike price and 7 option type.
				case 66://ICEX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.ICEX,TickerPlant.ICEX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 						= (short)1;
							int FTCode							= Convert.ToInt32(strTokens[2]);
							byte[] UniqueIdentifier				= Encoding.ASCII.GetBytes(strTokens[3]);
							int ExpiryDate						= Convert.ToInt32(strTokens[5]);
							int StrikePrice						= Convert.ToInt32(strTokens[6]);
							byte[] OptionType					= Encoding.ASCII.GetBytes(strTokens[7]);
							byte[] Symbol						= Encoding.ASCII.GetBytes(strTokens[4]);
								
							// The touchline call receives the symbol after the option type, which
							// differs from the token order. The expiry date comes straight from
							// the key and is checked unconditionally after this call.
							if(-1 == ProcessICEXFAOTouchlineScrip(f_objTimeAndSales,  FTCode, UniqueIdentifier, ExpiryDate, StrikePrice, OptionType, Symbol, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessICEXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.ICEX, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;
							// The ICEX request uses 31-byte buffers for symbol and unique
							// identifier and a 3-byte buffer for option type. Tokens must
							// therefore fit in 31 and 3 ASCII bytes, or BlockCopy throws.
							objtagInfoFeedICEXProfileReq	= new TickerPlant_ICEX.tagInfoFeedICEXProfileReq();
							objtagInfoFeedICEXProfileReq.FTCode	= FTCode;
							objtagInfoFeedICEXProfileReq.ExpiryDate = ExpiryDate;
							objtagInfoFeedICEXProfileReq.StrikePrice = StrikePrice;
							objtagInfoFeedICEXProfileReq.OptionType	= new byte[3];	
							System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedICEXProfileReq.OptionType,0,OptionType.Length);	
							objtagInfoFeedICEXProfileReq.Symbol	= new byte[31];	
							System.Buffer.BlockCopy(Symbol,0,objtagInfoFeedICEXProfileReq.Symbol,0,Symbol.Length);
							objtagInfoFeedICEXProfileReq.UniqueIdentifier = new byte[31];
							System.Buffer.BlockCopy(UniqueIdentifier,0,objtagInfoFeedICEXProfileReq.UniqueIdentifier,0,UniqueIdentifier.Length);
							objrICEXArraylist.Add(objtagInfoFeedICEXProfileReq);
						break;
						#endregion
					}
				break;
					#endregion
					#region BSEEQ
				// BSE equity needs only the scrip code in token 2. The request stores that code in
				// its FTCode field, and this segment has no expiry check.
				case (int)TickerPlant.BSE://BSEEQ
					switch(nSubscribedMarketType)
					{
						#region EQ
						case 1://EQ
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BSE,TickerPlant.BSE_EQ)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int nScripCode                     = Convert.ToInt32(strTokens[2]);

							// ProcessBSEEQMarketPictureScrip takes only the form and scrip code,
							// with none of the contract details that the derivative branches pass.
							if(-1 == ProcessBSEEQMarketPictureScrip(f_objTimeAndSales, nScripCode))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBSEEQMarketPictureScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedBSEEQProfileReq				= new TickerPlant_BSE.tagInfoFeedBSEEQProfileReq();
							objtagInfoFeedBSEEQProfileReq.FTCode		= nScripCode;
							objBSEEqArrayList.Add(objtagInfoFeedBSEEQProfileReq);
						break;
						#endregion						
					}
				break;					
					#endregion
					#region MCXFAO
				// Tokens for MCX FAO are 2 FTCode, 3 instrument as an integer, 4 the value named
				// ScripCode, 5 strike price and 6 option type. The touchline call takes an empty
				// string as its last argument.
				case (int)TickerPlant.MCX://MCXFAO
					switch(nSubscribedMarketType)
					{
						#region FAO
						case (int)TickerPlant.MCX_FAO://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.MCX, TickerPlant.MCX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							int FTCode								= Convert.ToInt32(strTokens[2]);
							int Instrument							= Convert.ToInt32(strTokens[3]);
							int ScripCode							= Convert.ToInt32(strTokens[4]);
							int StrikePrice							= Convert.ToInt32(strTokens[5]);
							byte[] OptionType						= Encoding.ASCII.GetBytes(strTokens[6]);
								
							if(-1 == ProcessMCXFAOTouchlineScrip(f_objTimeAndSales,  FTCode, Instrument, ScripCode, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo,""))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessMCXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// The value parsed as ScripCode goes to CheckForExpiry as the date and
							// is stored as MCXContractExpiry. Token 4 therefore carries the
							// contract expiry for this segment even though its local is named
							// ScripCode.
							if(-1 == CCommonFunctions.CheckForExpiry((int)(int)TickerPlant.MCX, m_nTimeStamp, ScripCode, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;
							// Instrument fills IdentifierOfTheUnderlying. Only the option type
							// goes through a fixed 3-byte buffer; the other fields are integers
							// copied directly.
							objtagInfoFeedMCXFAOProfileReq	= new TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq();
							objtagInfoFeedMCXFAOProfileReq.FTCode = FTCode;
							objtagInfoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying = Instrument;
							objtagInfoFeedMCXFAOProfileReq.MCXContractExpiry = ScripCode;
							objtagInfoFeedMCXFAOProfileReq.MCXStrikePrice = StrikePrice;
							objtagInfoFeedMCXFAOProfileReq.MCXOptionType	= new byte[3];	
							System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedMCXFAOProfileReq.MCXOptionType,0,OptionType.Length);	
							objrMCXFAOArrayList.Add(objtagInfoFeedMCXFAOProfileReq);	
						break;
						#endregion
						#region SPOT
						// The spot branch reads only FTCode and the instrument identifier from
						// tokens 2 and 3. It makes no expiry check, and the request carries just
						// those two integers.
						case (int)TickerPlant.MCX_SPOT://SPOT
							int MCXFTCode					= Convert.ToInt32(strTokens[2]);	
							int MCXInstrumentIdentifier		= Convert.ToInt32(strTokens[3]);
							if(-1 == ProcessMCXSpotTouchlineScrip(f_objTimeAndSales, MCXFTCode, MCXInstrumentIdentifier))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsInfo()"," ProcessMCXSpotTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedMCXSpotProfileReq = new TickerPlant_MCX.tagInfoFeedMCXSpotProfileReq();
							objtagInfoFeedMCXSpotProfileReq.FTCode = MCXFTCode;
							objtagInfoFeedMCXSpotProfileReq.InstrumentIdentifier = MCXInstrumentIdentifier;
							objrMCXSpotArrayList.Add(objtagInfoFeedMCXSpotProfileReq);
						break;
						#endregion
					}	
				break;
					#endregion
					#region ACE
				// ACE resolves the scrip before anything else. GetACEFAOScripInfo fills
				// objACEScripDetail from FTCode, symbol and unique identifier, and its failure is
				// logged and returns -1. The expiry date for both the touchline call and the
				// expiry check comes from that detail, not from the key.
				case 60://ACE
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.ACE,TickerPlant.ACE_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 									= (short)1;
							int ACEFTCode									= Convert.ToInt32(strTokens[2]);
							byte[] UniqueIdentifierACE						= Encoding.ASCII.GetBytes(strTokens[3]);
							byte[] SymbolACE								= Encoding.ASCII.GetBytes(strTokens[4]);
							CTickerPlantACEScripInfo									objACEScripDetail			= new CTickerPlantACEScripInfo();
							if( -1 == m_objACEDataInfo.GetACEFAOScripInfo(ACEFTCode, SymbolACE, UniqueIdentifierACE, objACEScripDetail) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSTimeNSellsInfo()"," GetACEFAOScripInfo() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if(-1 == ProcessACEFAOTouchlineScrip(f_objTimeAndSales,  ACEFTCode, UniqueIdentifierACE, SymbolACE, objACEScripDetail.m_objScripDetail.m_nExpiryDate, f_objTimeAndSales.m_nContractInfo,""))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessACEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// The expiry is taken from m_objScripDetail.m_nExpiryDate as filled by
							// the lookup above. If the lookup leaves it unchanged, the value stays
							// whatever the new CTickerPlantACEScripInfo held.
							if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.ACE, m_nTimeStamp, objACEScripDetail.m_objScripDetail.m_nExpiryDate, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;
							// Symbol and unique identifier each go into 31-byte zero-padded
							// buffers. The request carries no expiry of its own; the feed side
							// identifies the scrip by FTCode, symbol and unique identifier.
							objtagInfoFeedACEFAOProfileReq = new TickerPlant_ACE.tagInfoFeedACEFAOProfileReq();
							objtagInfoFeedACEFAOProfileReq.FTCode = ACEFTCode;
							objtagInfoFeedACEFAOProfileReq.UniqueIdentifier	= new byte[31];	
							System.Buffer.BlockCopy(UniqueIdentifierACE,0,objtagInfoFeedACEFAOProfileReq.UniqueIdentifier,0,UniqueIdentifierACE.Length);	
							objtagInfoFeedACEFAOProfileReq.Symbol	= new byte[31];	
							System.Buffer.BlockCopy(SymbolACE,0,objtagInfoFeedACEFAOProfileReq.Symbol,0,SymbolACE.Length);	
							objrACEArraylist.Add(objtagInfoFeedACEFAOProfileReq);
						break;
						#endregion
					}
				break;	
					#endregion
					#region NCDEX
				// Data code 9 covers FAO (1) and spot (2). FAO tokens are 2 FTCode, 3 instrument,
				// 4 expiry, 5 strike price, 6 option type and 8 symbol; this branch does not read
				// token 7.
				case 9://NCDEX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NCDEX,TickerPlant.NCDEX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int FTCodeNCDEXFAO					 	= Convert.ToInt32(strTokens[2]);
							byte[] InstrumentNCDEXFAO				= Encoding.ASCII.GetBytes(strTokens[3]);	
							int ExpiryDateNCDEXFAO					= Convert.ToInt32(strTokens[4]);
							int StrikePriceNCDEXFAO					= Convert.ToInt32(strTokens[5]);
							byte[] OptionTypeNCDEXFAO				= Encoding.ASCII.GetBytes(strTokens[6]);
							byte[] SymbolNCDEXFAO					= Encoding.ASCII.GetBytes(strTokens[8]);	
							// NCDEX FAO always sends market type 'N'.
							byte MarketTypeNCDEXFAO					= Convert.ToByte('N');
							// This branch keeps its own expiry flag rather than the shared
							// vcExpiredScrip, so a reset elsewhere does not affect it and vice
							// versa.
							short vcExpiredScripNCDEXFAO			= (short)1;
							
							if(-1 == ProcessNCDEXFAOTouchlineScrip(f_objTimeAndSales, FTCodeNCDEXFAO, InstrumentNCDEXFAO, ExpiryDateNCDEXFAO, StrikePriceNCDEXFAO,OptionTypeNCDEXFAO,MarketTypeNCDEXFAO,SymbolNCDEXFAO, f_objTimeAndSales.ContractInfo))									
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeAndSellsInfo()"," ProcessNCDEXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NCDEX, m_nTimeStamp, ExpiryDateNCDEXFAO, ref vcExpiredScripNCDEXFAO))
								return 0;
							if( vcExpiredScripNCDEXFAO == 0)
								return 0;
							
							// The request buffers are 7 bytes for instrument, 3 for option type
							// and 11 for symbol. The market type byte is the ASCII code of N,
							// which is 78.
							objtagInfoFeedNCDEXFAOProfileReq		= new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq();
							objtagInfoFeedNCDEXFAOProfileReq.FTCode = FTCodeNCDEXFAO;
							objtagInfoFeedNCDEXFAOProfileReq.Instrument	= new byte[7];	
							System.Buffer.BlockCopy(InstrumentNCDEXFAO,0,objtagInfoFeedNCDEXFAOProfileReq.Instrument,0,InstrumentNCDEXFAO.Length);								
							objtagInfoFeedNCDEXFAOProfileReq.ExpiryDate = ExpiryDateNCDEXFAO;
							objtagInfoFeedNCDEXFAOProfileReq.StrikePrice = StrikePriceNCDEXFAO;
							objtagInfoFeedNCDEXFAOProfileReq.OptionType = new byte[3];
							objtagInfoFeedNCDEXFAOProfileReq.Symbol = new byte[11];
							System.Buffer.BlockCopy(OptionTypeNCDEXFAO,0,objtagInfoFeedNCDEXFAOProfileReq.OptionType,0,OptionTypeNCDEXFAO.Length);
							System.Buffer.BlockCopy(SymbolNCDEXFAO,0,objtagInfoFeedNCDEXFAOProfileReq.Symbol,0,SymbolNCDEXFAO.Length);	
							objtagInfoFeedNCDEXFAOProfileReq.MarketType = MarketTypeNCDEXFAO;
							objrNCDEXFAOArraylist.Add(objtagInfoFeedNCDEXFAOProfileReq);
						break;
						#endregion
						#region SPOT
						// NCDEX spot does no expiry check.
						case 2://SPOT
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NCDEX,TickerPlant.NCDEX_SPOT)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// Tokens are 2 FTCode and 3 symbol. For key 9|2|501|ABC, FTCode is 501
							// and the symbol bytes 65, 66, 67 fill the front of an 11-byte buffer,
							// leaving 8 zeros.
							int FTCodeNCDEXSpot						= Convert.ToInt32(strTokens[2]);
							byte[] SymbolNCDEXSpot					= Encoding.ASCII.GetBytes(strTokens[3]);

							if(-1 == ProcessNCDEXSpotTouchlineScrip(f_objTimeAndSales,FTCodeNCDEXSpot,SymbolNCDEXSpot))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNCDEXSpotTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedNCDEXSpotProfileReq		= new TickerPlant_NCDEX.tagInfoFeedNCDEXSpotProfileReq();
							objtagInfoFeedNCDEXSpotProfileReq.FTCode = FTCodeNCDEXSpot;
							objtagInfoFeedNCDEXSpotProfileReq.Symbol = new byte[11];	
							System.Buffer.BlockCopy(SymbolNCDEXSpot,0,objtagInfoFeedNCDEXSpotProfileReq.Symbol,0,SymbolNCDEXSpot.Length);
							objrNCDEXSpotArraylist.Add(objtagInfoFeedNCDEXSpotProfileReq);
							break;
						#endregion
					}
					break;
				#endregion
					#region COMEX
				// Data code 5 handles only FAO. The key carries no expiry: after the touchline
				// call, GetExpiryDate looks it up by FTCode and exchange symbol. A -1 from that
				// lookup returns 0, and a looked-up expiry of 0 skips the check so the scrip is
				// still queued.
				case 5://COMEX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.COMEX,TickerPlant.COMEX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateCOMEXFAO					= 0;
							short vcExpiredScripCOMEXFAO			= (short)1;
							int FTCodeCOMEXFAO						= Convert.ToInt32(strTokens[2]);
							// GetBytes replaces the 21-byte array, so the local takes the token's
							// own length. Padding to 21 bytes happens only when the bytes are
							// copied into the request, and a symbol longer than 21 bytes makes
							// that copy throw.
							byte[]  ExchangeSymbolCOMEXFAO			= new byte[21];	
							ExchangeSymbolCOMEXFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessCOMEXFAOTouchlineScrip(f_objTimeAndSales, FTCodeCOMEXFAO,ExchangeSymbolCOMEXFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelesInfo()"," ProcessCOMEXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							if(-1 == m_objCOMEXDataInfo.GetExpiryDate(FTCodeCOMEXFAO, ExchangeSymbolCOMEXFAO,ref ExpiryDateCOMEXFAO))
							{
								return 0;
							}
							if(ExpiryDateCOMEXFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.COMEX, m_nTimeStamp, ExpiryDateCOMEXFAO, ref vcExpiredScripCOMEXFAO))
									return 0;
								if( vcExpiredScripCOMEXFAO == 0)
									return 0;
							}							
							// Only FTCode and the padded exchange symbol go into the request. The
							// looked-up expiry serves only for the check above.
							objtagInfoFeedCOMEXFAOProfileReq		= new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq();
							objtagInfoFeedCOMEXFAOProfileReq.FTCode = FTCodeCOMEXFAO;
							objtagInfoFeedCOMEXFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolCOMEXFAO,0,objtagInfoFeedCOMEXFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolCOMEXFAO.Length);		
							objrCOMEXArraylist.Add(objtagInfoFeedCOMEXFAOProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region NYMEX
				// Data code 8 follows the same flow as COMEX: touchline call, expiry lookup
				// through m_objNYMEXDataInfo, a check only when the expiry is nonzero, then a
				// 21-byte exchange symbol in the request.
				case 8://NYMEX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NYMEX,TickerPlant.NYMEX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateNYMEXFAO					= 0;
							short vcExpiredScripNYMEXFAO			= (short)1;
							int FTCodeNYMEXFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolNYMEXFAO			= new byte[21];	
							ExchangeSymbolNYMEXFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessNYMEXFAOTouchlineScrip(f_objTimeAndSales, FTCodeNYMEXFAO,ExchangeSymbolNYMEXFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNYMEXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// This is an expiry lookup failure, not a touchline failure, so it
							// returns 0 with no log. The form has already been served by the
							// touchline call above.
							if(-1 == m_objNYMEXDataInfo.GetExpiryDate(FTCodeNYMEXFAO, ExchangeSymbolNYMEXFAO,ref ExpiryDateNYMEXFAO))
							{
								return 0;
							}
							if(ExpiryDateNYMEXFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NYMEX, m_nTimeStamp, ExpiryDateNYMEXFAO, ref vcExpiredScripNYMEXFAO))
									return 0;
								if( vcExpiredScripNYMEXFAO == 0)
									return 0;
							}							
							objtagInfoFeedNYMEXFAOProfileReq			= new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq();
							objtagInfoFeedNYMEXFAOProfileReq.FTCode		= FTCodeNYMEXFAO;
							objtagInfoFeedNYMEXFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolNYMEXFAO,0,objtagInfoFeedNYMEXFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolNYMEXFAO.Length);		
							objrNYMEXArraylist.Add(objtagInfoFeedNYMEXFAOProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region NSEEQ MERGED TRADE
				// Data code 4 covers four NSE market types: 1 equity, 2 FAO, 4 WDM and 5 corporate
				// bond. Each has its own privilege, request type and broadcast list.
				case 4://NSEEQ MERGED TRADE
					switch(nSubscribedMarketType)
					{
					
						#region EQ
						case 1://EQ
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NSE,TickerPlant.NSE_EQ)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int vcExpiredScripID									= 0;
							// The market type for both the touchline call and the request is fixed
							// at NSE_NORMAL; the key does not carry one.
							byte vcMarketType										= (byte)TickerPlant.NSE_NORMAL;
							vcExpiredScrip 												= (short)1;
							int nFTCodeNSEEQ											= Convert.ToInt32(strTokens[2]);
							string strSeriesNSEEQ 										=  Convert.ToString(strTokens[3]);
							byte[] SeriesNSEEQ;

							// A token containing EQ, BE, DR or BZ anywhere (Contains tests for a
							// substring) takes its series from GetSeriesForFTCode, which may
							// overwrite strSeriesNSEEQ through ref. Any other series is used as
							// written. For example, token N1 is sent as its two bytes 78, 49,
							// while token EQ is sent as whatever series the NSE data gives for
							// that FTCode.
							if(strSeriesNSEEQ.Contains("EQ") || strSeriesNSEEQ.Contains("BE") || strSeriesNSEEQ.Contains("DR")|| strSeriesNSEEQ.Contains("BZ"))
							{
								m_objNSEDataInfo.GetSeriesForFTCode(nFTCodeNSEEQ,ref strSeriesNSEEQ);									
								SeriesNSEEQ												=	Encoding.ASCII.GetBytes(strSeriesNSEEQ);
							}
							else
								SeriesNSEEQ												=	Encoding.ASCII.GetBytes(strTokens[3]);


							if(-1 == ProcessNSEEQTouchlineScrip(f_objTimeAndSales, nFTCodeNSEEQ, SeriesNSEEQ, vcMarketType))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessNSEEQTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							if(vcExpiredScripID != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NSE, m_nTimeStamp, vcExpiredScripID, ref vcExpiredScrip))
									return 0;
								if( vcExpiredScrip == 0)
									return 0;
							}							
							// The series goes into the request with the token's own length, not
							// copied into a fixed buffer as in most other branches.
							objtagInfoFeedNSEEQProfileReq							= new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
							objtagInfoFeedNSEEQProfileReq.FTCode					= nFTCodeNSEEQ;
							objtagInfoFeedNSEEQProfileReq.MarketType				= vcMarketType;
							objtagInfoFeedNSEEQProfileReq.Series					= SeriesNSEEQ;	
							objrNSEEQArraylist.Add(objtagInfoFeedNSEEQProfileReq);
							break;
						#endregion	
						
						#region FAO
						case 2://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NSE,TickerPlant.NSE_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// Tokens for NSE FAO are 2 FTCode, 3 instrument, 4 expiry, 5 strike
							// price and 6 option type. An expiry of 0 skips the expiry check, so
							// such a scrip is always queued once the touchline call succeeds.
							int nExpiryDateNSEFAO								= Convert.ToInt32(strTokens[4]);
							int FTCodeNSEFAO								    = Convert.ToInt32(strTokens[2]);
							vcExpiredScrip 										= (short)1;
							// GetBytes below replaces these 7- and 3-byte arrays, so the locals
							// passed to the touchline call have the token lengths and carry no
							// padding.
							byte[] InstrumentNSEFAO								= new byte[7];
							byte[] OptionTypeNSEFAO								= new byte[3];
							InstrumentNSEFAO									= Encoding.ASCII.GetBytes(strTokens[3]);
							OptionTypeNSEFAO									= Encoding.ASCII.GetBytes(strTokens[6]);		
							int StrikePriceNSEFAO								= Convert.ToInt32(strTokens[5]);
							if(-1 == ProcessNSEFAOTouchlineScrip(f_objTimeAndSales, FTCodeNSEFAO, InstrumentNSEFAO, nExpiryDateNSEFAO, StrikePriceNSEFAO, OptionTypeNSEFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeAndSellsInfo()"," ProcessNSEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							if(nExpiryDateNSEFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NSE, m_nTimeStamp, nExpiryDateNSEFAO, ref vcExpiredScrip))
									return 0;
								if( vcExpiredScrip == 0)
									return 0;
							}							
							// The request fields are parsed again from the same tokens instead of
							// reusing the locals, which gives the same values. Instrument and
							// option type are stored unpadded.
							objtagInfoFeedNSEFAOProfileReq						= new TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq();
							objtagInfoFeedNSEFAOProfileReq.FTCode				= FTCodeNSEFAO;
							objtagInfoFeedNSEFAOProfileReq.Instrument			= Encoding.ASCII.GetBytes(strTokens[3]);
							objtagInfoFeedNSEFAOProfileReq.OptionType			= Encoding.ASCII.GetBytes(strTokens[6]);
							objtagInfoFeedNSEFAOProfileReq.ExpiryDate			= Convert.ToInt32(strTokens[4]);
							objtagInfoFeedNSEFAOProfileReq.StrikePrice			= Convert.ToInt32(strTokens[5]);
							objrNSEFAOArraylist.Add(objtagInfoFeedNSEFAOProfileReq);								
						break;
						#endregion	

						#region WDM
						case 4://WDM
							
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NSE,TickerPlant.NSE_WDM)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// WDM reads FTCode and symbol from tokens 2 and 3 and has no expiry.
							// GetBytes replaces the 26-byte array, and the request re-parses both
							// tokens, so its symbol is stored unpadded.
							int nnFTCode							= Convert.ToInt32(strTokens[2]);
							byte[] Symbol							= new byte[26];
							Symbol									= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessNSEWDMTouchlineScrip(f_objTimeAndSales, nnFTCode, Symbol))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeAndSellsInfo()"," ProcessNSEWDMTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedNSEWDMProfileReq						= new TickerPlant_NSE.tagInfoFeedNSEWDMProfileReq();
							objtagInfoFeedNSEWDMProfileReq.FTCode				= Convert.ToInt32(strTokens[2]);
							objtagInfoFeedNSEWDMProfileReq.Symbol				= Encoding.ASCII.GetBytes(strTokens[3]);
							objrNSEWDMArraylist.Add(objtagInfoFeedNSEWDMProfileReq);								
							break;
						#endregion
					
						#region CORPORATE BOND
						case 5://CORPORATE BOND
							
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NSE,TickerPlant.NSE_CORPBOND)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// Corporate bonds follow the WDM flow exactly: same two tokens, no
							// expiry check, an unpadded symbol, and their own privilege, touchline
							// method and list.
							int nnnFTCode							= Convert.ToInt32(strTokens[2]);
							byte[] SymbolCorpBond							= new byte[26];
							SymbolCorpBond									= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessNSECORPBONDTouchlineScrip(f_objTimeAndSales, nnnFTCode, SymbolCorpBond))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeAndSellsInfo()"," ProcessNSECORPBONDTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedNSECORPBONDProfileReq					= new TickerPlant_NSE.tagInfoFeedNSECORPBONDProfileReq();
							objtagInfoFeedNSECORPBONDProfileReq.FTCode			= Convert.ToInt32(strTokens[2]);
							objtagInfoFeedNSECORPBONDProfileReq.Symbol			= Encoding.ASCII.GetBytes(strTokens[3]);
							objrNSECORPBONDArraylist.Add(objtagInfoFeedNSECORPBONDProfileReq);								
							break;
						#endregion
					}
				break;	
					#endregion
					#region FAO
				// This branch matches the NCX data code and handles only market type 1. Its tokens
				// follow the NSE FAO layout: 2 FTCode, 3 instrument, 4 expiry, 5 strike price and
				// 6 option type.
				case (int)TickerPlant.NCX://FAO
					switch(nSubscribedMarketType)
					{
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NCX,TickerPlant.NCX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int nExpiryDateNCXFAO								= Convert.ToInt32(strTokens[4]);
							int FTCodeNCXFAO								    = Convert.ToInt32(strTokens[2]);
							vcExpiredScrip 										= (short)1;
							byte[] Instrument									= new byte[7];
							byte[] OptionType									= new byte[3];
							Instrument											= Encoding.ASCII.GetBytes(strTokens[3]);
							OptionType											= Encoding.ASCII.GetBytes(strTokens[6]);		
							int StrikePriceNCXFAO								= Convert.ToInt32(strTokens[5]);
							// Unlike NSE FAO, the NCX touchline call also receives
							// nSubscribedMarketType as its last argument.
							if(-1 == ProcessNCXFAOTouchlineScrip(f_objTimeAndSales, FTCodeNCXFAO, Instrument, nExpiryDateNCXFAO, StrikePriceNCXFAO, OptionType, f_objTimeAndSales.ContractInfo,nSubscribedMarketType))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeSellsInfo()"," ProcessNCXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							if(nExpiryDateNCXFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NCX, m_nTimeStamp, nExpiryDateNCXFAO, ref vcExpiredScrip))
									return 0;
								if( vcExpiredScrip == 0)
									return 0;
							}							
							objtagInfoFeedNCXFAOProfileReq						= new TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq();
							objtagInfoFeedNCXFAOProfileReq.FTCode				= FTCodeNCXFAO;
							objtagInfoFeedNCXFAOProfileReq.Instrument			= Encoding.ASCII.GetBytes(strTokens[3]);
							objtagInfoFeedNCXFAOProfileReq.OptionType			= Encoding.ASCII.GetBytes(strTokens[6]);
							objtagInfoFeedNCXFAOProfileReq.ExpiryDate			= Convert.ToInt32(strTokens[4]);
							objtagInfoFeedNCXFAOProfileReq.StrikePrice			= Convert.ToInt32(strTokens[5]);
							objrNCXArraylist.Add(objtagInfoFeedNCXFAOProfileReq);								
							break;
					}
				break;
					#endregion
					#region MCXSE
				// MCX SE covers FAO (1), equity (3) and derivatives (4). The three sections share
				// one switch scope, which the derivatives section relies on.
				case (int)TickerPlant.MCX_SE://MCXSE
					switch(nSubscribedMarketType)
					{
						
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.MCX_SE,TickerPlant.MCX_SE_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							// MCX SE FAO tokens are 2 FTCode, 3 underlying, 4 option type, 5 the
							// value named ScripCode and 6 strike price. This order differs from
							// MCX FAO, where option type comes last.
							int FTCode								= Convert.ToInt32(strTokens[2]);
							IdentifierOfTheUnderlying				= Convert.ToInt32(strTokens[3]);
							int ScripCode							= Convert.ToInt32(strTokens[5]);
							int StrikePrice							= Convert.ToInt32(strTokens[6]);
							byte[] OptionType						= Encoding.ASCII.GetBytes(strTokens[4]);
								
							if(-1 == ProcessMCXSEFAOTouchlineScrip(f_objTimeAndSales,  FTCode, IdentifierOfTheUnderlying, ScripCode, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo,nSubscribedMarketType))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessMCXSEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// As in MCX FAO, the value parsed as ScripCode is both the date given
							// to CheckForExpiry and the MCXSEContractExpiry stored in the request.
							if(-1 == CCommonFunctions.CheckForExpiry((int)(int)TickerPlant.MCX_SE, m_nTimeStamp, ScripCode, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;
							objtagInfoFeedMCXSEFAOProfileReq	= new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq();
							objtagInfoFeedMCXSEFAOProfileReq.FTCode = FTCode;
							objtagInfoFeedMCXSEFAOProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
							objtagInfoFeedMCXSEFAOProfileReq.MCXSEContractExpiry = ScripCode;
							objtagInfoFeedMCXSEFAOProfileReq.MCXSEStrikePrice = StrikePrice;
							objtagInfoFeedMCXSEFAOProfileReq.MCXSEOptionType	= new byte[3];	
							System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedMCXSEFAOProfileReq.MCXSEOptionType,0,OptionType.Length);	
							objrMCXSEFAOArrayList.Add(objtagInfoFeedMCXSEFAOProfileReq);	
						break;
						#endregion
						#region EQ
						case 3://EQ
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.MCX_SE,TickerPlant.MCXSE_EQ)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int nMarketTypeNSEEQ											= 0;
							// Equity tokens are 2 FTCode, 3 market category and 4 series.
							// Convert.ToInt16 throws OverflowException if the category falls
							// outside -32768 to 32767.
							int FTCodeMCXSEEQ										   = Convert.ToInt32(strTokens[2]);
							string strSeries 										   =  Convert.ToString(strTokens[4]);
							short MarketCategory									   = Convert.ToInt16(strTokens[3]);
							vcExpiredScrip 												= (short)1;
							byte[] SeriesOrInstrument;

							// The series substitution follows the NSE equity rule but tests only
							// EQ, BE and DR. A BZ series is therefore sent as typed here, and the
							// lookup goes through m_objMCXSEDataInfo.
							if(strSeries.Contains("EQ") || strSeries.Contains("BE") || strSeries.Contains("DR"))
							{
								 m_objMCXSEDataInfo.GetSeriesForFTCode(FTCodeMCXSEEQ,ref strSeries);									
								SeriesOrInstrument											=	Encoding.ASCII.GetBytes(strSeries);
							}
							else
								SeriesOrInstrument											=	Encoding.ASCII.GetBytes(strTokens[4]);


							if(-1 == ProcessMCXSEEQTouchlineScrip(f_objTimeAndSales, FTCodeMCXSEEQ, SeriesOrInstrument, MarketCategory))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessNSEEQTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							if(nMarketTypeNSEEQ != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NSE, m_nTimeStamp, nMarketTypeNSEEQ, ref vcExpiredScrip))
									return 0;
								if( vcExpiredScrip == 0)
									return 0;
							}							
							// The short market category goes into the request's MarketType, and
							// the series is stored unpadded.
							objtagInfoFeedMCXSEEQProfileReq							= new TickerPlant_MCX_SE.tagInfoFeedMCXSEEQProfileReq();
							objtagInfoFeedMCXSEEQProfileReq.FTCode					= FTCodeMCXSEEQ;
							objtagInfoFeedMCXSEEQProfileReq.MarketType				= MarketCategory;
							objtagInfoFeedMCXSEEQProfileReq.Series					= SeriesOrInstrument;	
							objrMCXSEEQArrayList.Add(objtagInfoFeedMCXSEEQProfileReq);
							break;
						#endregion	
						#region DER
						case 4://DER
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.MCX_SE,TickerPlant.MCX_SE_DER)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							// The instrument ID passed to ProcessMCXSEDERTouchlineScrip is fixed
							// at 4 for this section and is not read from the key.
							int nInstrumentID						= 4;
							nFTCode									= Convert.ToInt32(strTokens[2]);
							IdentifierOfTheUnderlying				= Convert.ToInt32(strTokens[3]);
							int nExpiryDateMCXSEDER					= Convert.ToInt32(strTokens[5]);
							// StrikePrice and OptionType are the locals declared in the FAO
							// section of this switch. C# gives all sections of one switch block a
							// single scope, so this section can use them provided it assigns them
							// first, as it does. Renaming or moving the FAO declarations would
							// break this section.
							StrikePrice								= Convert.ToInt32(strTokens[6]);
							OptionType								= Encoding.ASCII.GetBytes(strTokens[4]);
								
							// Token 5 is parsed again for the expiry argument, giving the same
							// value as nExpiryDateMCXSEDER. An expiry of 0 skips the check below.
							if(-1 == ProcessMCXSEDERTouchlineScrip(f_objTimeAndSales,  nFTCode, IdentifierOfTheUnderlying,Convert.ToInt32(strTokens[5]), (int)StrikePrice,OptionType,f_objTimeAndSales.ContractInfo, nInstrumentID))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeAndSellsInfo()"," ProcessMCXSEDERTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							if(nExpiryDateMCXSEDER != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.MCX_SE, m_nTimeStamp, nExpiryDateMCXSEDER, ref vcExpiredScrip))
									return 0;
								if( vcExpiredScrip == 0)
									return 0;
							}							
							// The underlying goes into UnderlyingUniqueIdentifier, and OptionType
							// is stored as the unpadded token bytes.
							objtagInfoFeedMCXSEDERVProfileReq						= new TickerPlant_MCX_SE.tagInfoFeedMCXSEDERVProfileReq();
							objtagInfoFeedMCXSEDERVProfileReq.FTCode				= nFTCode;
							objtagInfoFeedMCXSEDERVProfileReq.UnderlyingUniqueIdentifier	= IdentifierOfTheUnderlying;
							objtagInfoFeedMCXSEDERVProfileReq.OptionType			= OptionType;
							objtagInfoFeedMCXSEDERVProfileReq.ExpiryDate			= Convert.ToInt32(strTokens[5]);
							objtagInfoFeedMCXSEDERVProfileReq.StrikePrice			= (int)StrikePrice;
							objrMCXSEDERVArrayList.Add(objtagInfoFeedMCXSEDERVProfileReq);								
						break;
						#endregion
					}
				break;				
					#endregion
					#region CCIL
				// CCIL covers market types 1, 2, 3 and 8. Each section passes a book-indicator
				// local by ref to its touchline call, and its expiry local starts at 0.
				case (int)TickerPlant.CCIL://CCIL
					switch(nSubscribedMarketType)
					{
						#region RBINDSOM
						case 1://RBINDSOM
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CCIL,TickerPlant.CCIL_RBINDSOM)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							short						nBookIndicator					= 0;
							vcExpiredScrip				 								= (short)1;
							int							nExpiryDateRBINDSOM				= 0;
							int							FTCodeRBINDSOM					= Convert.ToInt32(strTokens[2]);
							byte[]						ISIN							= new byte[101];
							byte[]						Instrument						= new byte[5];
							byte[]						SettlementIndicator				= new byte[5];
							byte[]						Symbol							= new byte[21];
							byte[]						MarketType						= new byte[5];
							byte[]						BookIndicator					= new byte[5];
							byte						SymbolType						= 0;
							
							// Tokens are 3 ISIN, 4 instrument, 5 settlement indicator, 6 symbol, 7
							// market type, 8 book indicator and 9 symbol type. GetBytes replaces
							// each preallocated array, so the fixed sizes apply only when copying
							// into the request.
							ISIN										=	Encoding.ASCII.GetBytes(strTokens[3]); 
							Instrument									= Encoding.ASCII.GetBytes(strTokens[4]);
							SettlementIndicator							=	Encoding.ASCII.GetBytes(strTokens[5]);
							Symbol										=	Encoding.ASCII.GetBytes(strTokens[6]);
							MarketType									=	Encoding.ASCII.GetBytes(strTokens[7]);
							BookIndicator								=	Encoding.ASCII.GetBytes(strTokens[8]);
							// Convert.ToChar on a string requires exactly one character and throws
							// FormatException otherwise. The symbol type token must therefore be a
							// single character, whose code becomes the byte.
							SymbolType									= Convert.ToByte(Convert.ToChar(strTokens[9]));

							// The touchline call receives the fields in a different order from the
							// tokens: instrument, symbol, settlement indicator, ISIN, market type,
							// book indicator, symbol type.
							if(-1 == ProcessCCILRBINDSOMTouchlineScrip(f_objTimeAndSales, FTCodeRBINDSOM,Instrument,Symbol, SettlementIndicator,ISIN,MarketType,BookIndicator,SymbolType,ref nBookIndicator))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNsellsInfo()"," ProcessCCILRBINDSOMTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if( nExpiryDateRBINDSOM != 0 && -1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.CCIL,m_nTimeStamp,nExpiryDateRBINDSOM, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;

							// The request buffers are 101 bytes for ISIN, 21 for the symbol
							// (stored as InstrumentShortDescription) and 5 for each indicator and
							// the market type. A token longer than its buffer makes BlockCopy
							// throw.
							objtagInfoFeedCCILRBINDSOMProfileReq						=	new TickerPlant_CCIL.tagInfoFeedCCILRBINDSOMProfileReq();
							objtagInfoFeedCCILRBINDSOMProfileReq.FTCode					=	FTCodeRBINDSOM;
							objtagInfoFeedCCILRBINDSOMProfileReq.ISIN					=	new byte[101];	
							System.Buffer.BlockCopy(ISIN,0,objtagInfoFeedCCILRBINDSOMProfileReq.ISIN,0,ISIN.Length);	
							objtagInfoFeedCCILRBINDSOMProfileReq.Instrument				=	new byte[5];	
							System.Buffer.BlockCopy(Instrument,0,objtagInfoFeedCCILRBINDSOMProfileReq.Instrument,0,Instrument.Length);	
							objtagInfoFeedCCILRBINDSOMProfileReq.SettlementIndicator	=	new byte[5];	
							System.Buffer.BlockCopy(SettlementIndicator,0,objtagInfoFeedCCILRBINDSOMProfileReq.SettlementIndicator,0,SettlementIndicator.Length);	
							objtagInfoFeedCCILRBINDSOMProfileReq.InstrumentShortDescription	=	new byte[21];	
							System.Buffer.BlockCopy(Symbol,0,objtagInfoFeedCCILRBINDSOMProfileReq.InstrumentShortDescription,0,Symbol.Length);	
							objtagInfoFeedCCILRBINDSOMProfileReq.MarketType				=	new byte[5];	
							System.Buffer.BlockCopy(MarketType,0,objtagInfoFeedCCILRBINDSOMProfileReq.MarketType,0,MarketType.Length);	
							objtagInfoFeedCCILRBINDSOMProfileReq.BookIndicator			=	new byte[5];	
							System.Buffer.BlockCopy(BookIndicator,0,objtagInfoFeedCCILRBINDSOMProfileReq.BookIndicator,0,BookIndicator.Length);
							objtagInfoFeedCCILRBINDSOMProfileReq.SymbolType				= SymbolType;
							objrCCILRBINDSOMArraylist.Add(objtagInfoFeedCCILRBINDSOMProfileReq);
						break;						
						#endregion

						#region RBINDSCALLMONEY
						case 2://RBINDSCALLMONEY
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CCIL,TickerPlant.CCIL_RBINDSCALLMONEY)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// Any key with more than six tokens returns 0 here before anything is
							// processed. Since tokens 2 to 5 are read, the call-money key must
							// have exactly six tokens.
							if ( strTokens.Length > 6 )
								return 0;
							vcExpiredScrip				 							= 	(short)1;
							short					nnBookIndicator					=	0;
							int						nExpiryDateRBINDSCALLMONEY		=	0;
							int						FTCodeRBINDSCALLMONEY			=	Convert.ToInt32(strTokens[2]);
							byte[]					InstrumentIdentity				=	new byte[21];
							byte[]                  InstrumentIndicator				=	new byte[5];
							byte[]                  SettlementIndicatorCALLMONEY	=	new byte[5];
							// Tokens are 3 instrument identity, 4 instrument indicator and 5
							// settlement indicator. In the request they go into 21-, 5- and 5-byte
							// buffers.
							InstrumentIdentity										=	Encoding.ASCII.GetBytes(strTokens[3]);
							InstrumentIndicator										=	Encoding.ASCII.GetBytes(strTokens[4]);
							SettlementIndicatorCALLMONEY							=	Encoding.ASCII.GetBytes(strTokens[5]);

							if(-1 == ProcessCCILRBINDSCALLMONEYTouchlineScrip(f_objTimeAndSales, FTCodeRBINDSCALLMONEY, InstrumentIdentity, InstrumentIndicator, SettlementIndicatorCALLMONEY,ref nnBookIndicator))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeSellsInfo()"," ProcessCCILRBINDSCALLMONEYTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if( nExpiryDateRBINDSCALLMONEY != 0 && -1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.CCIL,m_nTimeStamp,nExpiryDateRBINDSCALLMONEY, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;

							objtagInfoFeedCCILRBINDSCALLMONEYProfileReq							=	new TickerPlant_CCIL.tagInfoFeedCCILRBINDSCALLMONEYProfileReq();
							objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.FTCode					=	FTCodeRBINDSCALLMONEY;
							objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity		=	new byte[21];	
							System.Buffer.BlockCopy(InstrumentIdentity,0,objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.InstrumentIdentity	,0,InstrumentIdentity.Length);	
							objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator		=	new byte[5];	
							System.Buffer.BlockCopy(InstrumentIndicator,0,objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.InstrumentIndicator	,0,InstrumentIndicator.Length);	
							objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.SettlementIndicator		=	new byte[5];	
							System.Buffer.BlockCopy(SettlementIndicatorCALLMONEY,0,objtagInfoFeedCCILRBINDSCALLMONEYProfileReq.SettlementIndicator	,0,SettlementIndicatorCALLMONEY.Length);	
							objrCCILRBINDSCALLMONEYArraylist.Add(objtagInfoFeedCCILRBINDSCALLMONEYProfileReq);
							break;
						#endregion

						#region CBLO
						case 3://CBLO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CCIL,TickerPlant.CCIL_CBLO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip						= (short)1;
							short nnnBookIndicator				= 0;
							int nExpiryDateCBLO					= 0;
							// CBLO reads FTCode, the CBLO ID from token 3 and the settlement
							// indicator from token 4. In the request the ID goes into a 12-byte
							// buffer and the indicator into a 5-byte one.
							int FTCodeCBLO						= Convert.ToInt32(strTokens[2]);
							byte[] CBLOID						= new byte[12];
							byte[] SettlementIndicatorCBLO		= new byte[5];
							CBLOID								= Encoding.ASCII.GetBytes(strTokens[3]);
							SettlementIndicatorCBLO				= Encoding.ASCII.GetBytes(strTokens[4]);
	
							if(-1 == ProcessCCILCBLOTouchlineScrip(f_objTimeAndSales, FTCodeCBLO, CBLOID, SettlementIndicatorCBLO,ref nnnBookIndicator))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()"," ProcessCCILCBLOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if( nExpiryDateCBLO != 0 && -1  == CCommonFunctions.CheckForExpiry((int)TickerPlant.CCIL,m_nTimeStamp, nExpiryDateCBLO, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;

							objtagInfoFeedCCILCBLOProfileReq						=	new TickerPlant_CCIL.tagInfoFeedCCILCBLOProfileReq();
							objtagInfoFeedCCILCBLOProfileReq.FTCode					=	FTCodeCBLO;
							objtagInfoFeedCCILCBLOProfileReq.CBLOID					=	new byte[12];	
							System.Buffer.BlockCopy(CBLOID,0,objtagInfoFeedCCILCBLOProfileReq.CBLOID	,0,CBLOID.Length);	
							objtagInfoFeedCCILCBLOProfileReq.SettlementIndicator	=	new byte[5];	
							System.Buffer.BlockCopy(SettlementIndicatorCBLO,0,objtagInfoFeedCCILCBLOProfileReq.SettlementIndicator	,0,SettlementIndicatorCBLO.Length);	
							objrCCILCBLOArraylist.Add(objtagInfoFeedCCILCBLOProfileReq);
						break;
						#endregion
						
						#region CROMS
						case 8://CROMS
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CCIL,TickerPlant.CCIL_CROMS)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip							= (short)1;
							short nnnnBookIndicator							= 0;
							int nExpiryDateCROMS					= 0;
							// CROMS tokens are 3 instrument identifier, 4 repo indicator, 5
							// settlement indicator and 6 instrument indicator. The touchline call
							// takes them in that order, with the instrument indicator last.
							int FTCodeCROMS							= Convert.ToInt32(strTokens[2]);
							byte[] InstrumentIdentifier				= new byte[21];
							byte[] REPOIndicator					= new byte[5];
							byte[] SettlementIndicatorCROMS			= new byte[5];
							byte[] InstrumentIndicatorCROMS			= new byte[5];
							InstrumentIdentifier					= Encoding.ASCII.GetBytes(strTokens[3]);
							InstrumentIndicatorCROMS				= Encoding.ASCII.GetBytes(strTokens[6]);
							REPOIndicator							= Encoding.ASCII.GetBytes(strTokens[4]);
							SettlementIndicatorCROMS				= Encoding.ASCII.GetBytes(strTokens[5]);
							if(-1 == ProcessCCILCROMSTouchlineScrip(f_objTimeAndSales, FTCodeCROMS, InstrumentIdentifier, REPOIndicator, SettlementIndicatorCROMS, InstrumentIndicatorCROMS,ref nnnnBookIndicator))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNsellsInfo()"," ProcessCCILCROMSTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if( nExpiryDateCROMS != 0 && -1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.CCIL,m_nTimeStamp, nExpiryDateCROMS, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;

							// The request type is named RBICROMS. Its 21-byte identifier and three
							// 5-byte indicator buffers go into the list sent by
							// ProcessCCILCROMSCntrlBCast.
							objtagInfoFeedCCILRBICROMSProfileReq						=	new TickerPlant_CCIL.tagInfoFeedCCILRBICROMSProfileReq();
							objtagInfoFeedCCILRBICROMSProfileReq.FTCode					=	FTCodeCROMS;
							objtagInfoFeedCCILRBICROMSProfileReq.InstrumentIdentifier	=	new byte[21];	
							System.Buffer.BlockCopy(InstrumentIdentifier,0,objtagInfoFeedCCILRBICROMSProfileReq.InstrumentIdentifier,0,InstrumentIdentifier.Length);	
							objtagInfoFeedCCILRBICROMSProfileReq.InstrumentIndicator	=	new byte[5];	
							System.Buffer.BlockCopy(InstrumentIndicatorCROMS,0,objtagInfoFeedCCILRBICROMSProfileReq.InstrumentIndicator,0,InstrumentIndicatorCROMS.Length);	
							objtagInfoFeedCCILRBICROMSProfileReq.SettlementIndicator	=	new byte[5];	
							System.Buffer.BlockCopy(SettlementIndicatorCROMS,0,objtagInfoFeedCCILRBICROMSProfileReq.SettlementIndicator,0,SettlementIndicatorCROMS.Length);	
							objtagInfoFeedCCILRBICROMSProfileReq.REPOIndicator			=	new byte[5];	
							System.Buffer.BlockCopy(REPOIndicator,0,objtagInfoFeedCCILRBICROMSProfileReq.REPOIndicator,0,REPOIndicator.Length);	
							objrCCILRBICROMSArraylist.Add(objtagInfoFeedCCILRBICROMSProfileReq);
						break;
						#endregion
					}
				break;		
					#endregion
					#region SGX
				// SGX FAO follows the COMEX flow: touchline call, expiry lookup by FTCode and
				// symbol through m_objSGXDataInfo, a check only for a nonzero expiry, and a
				// 21-byte exchange symbol.
				case (int)TickerPlant.SGX://SGX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.SGX,TickerPlant.SGX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateSGXFAO					= 0;
							short vcExpiredScripSGXFAO				= (short)1;
							int FTCodeSGXFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolSGXFAO			= new byte[21];	
							ExchangeSymbolSGXFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessSGXFAOTouchlineScrip(f_objTimeAndSales, FTCodeSGXFAO,ExchangeSymbolSGXFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessSGXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							if(-1 == m_objSGXDataInfo.GetExpiryDate(FTCodeSGXFAO, ExchangeSymbolSGXFAO,ref ExpiryDateSGXFAO))
							{
								return 0;
							}
							if(ExpiryDateSGXFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.SGX, m_nTimeStamp, ExpiryDateSGXFAO, ref vcExpiredScripSGXFAO))
									return 0;
								if( vcExpiredScripSGXFAO == 0)
									return 0;
							}							
							objtagInfoFeedSGXFAOProfileReq				 = new TickerPlant_SGX.tagInfoFeedSGXFAOProfileReq();
							objtagInfoFeedSGXFAOProfileReq.FTCode		 = FTCodeSGXFAO;
							objtagInfoFeedSGXFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolSGXFAO,0,objtagInfoFeedSGXFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolSGXFAO.Length);		
							objrSGXFAOArraylist.Add(objtagInfoFeedSGXFAOProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region ICE
				// ICE handles market types 1, 4 and 2. Each has its own touchline method, expiry
				// lookup and list, and all build the same request type. Market types 1 and 2 are
				// both gated by the ICE_FUTURES privilege.
				case (int)TickerPlant.ICE://ICE
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.ICE,TickerPlant.ICE_FUTURES)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateICEEUROPEFAO				= 0;
							short vcExpiredScripICEEUROPEFAO		= (short)1;
							int FTCodeICEEUROPEFAO					= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolICEEUROPEFAO		= new byte[21];	
							ExchangeSymbolICEEUROPEFAO				= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessICEFAOTouchlineScrip(f_objTimeAndSales, FTCodeICEEUROPEFAO,ExchangeSymbolICEEUROPEFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessICEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							// A failed lookup or a zero expiry affects only whether the scrip is
							// queued. The touchline call has already run by this point.
							if(-1 == m_objICEDataInfo.GetExpiryDate(FTCodeICEEUROPEFAO, ExchangeSymbolICEEUROPEFAO,ref ExpiryDateICEEUROPEFAO))
							{
								return 0;
							}
							if(ExpiryDateICEEUROPEFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.ICE, m_nTimeStamp, ExpiryDateICEEUROPEFAO, ref vcExpiredScripICEEUROPEFAO))
									return 0;
								if( vcExpiredScripICEEUROPEFAO == 0)
									return 0;
							}							
							objtagInfoFeedICEUROPEFAOProfileReq					= new TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq();
							objtagInfoFeedICEUROPEFAOProfileReq.FTCode			= FTCodeICEEUROPEFAO;
							objtagInfoFeedICEUROPEFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolICEEUROPEFAO,0,objtagInfoFeedICEUROPEFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolICEEUROPEFAO.Length);		
							objrICEEUROPEFAOArraylist.Add(objtagInfoFeedICEUROPEFAOProfileReq);	
							break;
						#endregion
						#region EUROPECOMMODITY
						case 4://EUROPECOMMODITY
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.ICE,TickerPlant.ICE_EUROPECOMMODITY)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateICEEUROPECommodity			= 0;
							short vcExpiredScripICEEUROPECommodity		= (short)1;
							int FTCodeICEEUROPECommodity				= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolICEEUROPECommodity	= new byte[21];	
							ExchangeSymbolICEEUROPECommodity			= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessICEEUROPECommodityTouchlineScrip(f_objTimeAndSales, FTCodeICEEUROPECommodity,ExchangeSymbolICEEUROPECommodity, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessICEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							// The Europe commodity section takes its expiry from
							// GetExpiryDateForEUROPECommodity, not from GetExpiryDate. The rest
							// follows the futures section, with the request going to its own list.
							if(-1 == m_objICEDataInfo.GetExpiryDateForEUROPECommodity(FTCodeICEEUROPECommodity, ExchangeSymbolICEEUROPECommodity, ref ExpiryDateICEEUROPECommodity))
							{
								return 0;
							}
							if(ExpiryDateICEEUROPECommodity != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.ICE, m_nTimeStamp, ExpiryDateICEEUROPECommodity, ref vcExpiredScripICEEUROPECommodity))
									return 0;
								if( vcExpiredScripICEEUROPECommodity == 0)
									return 0;
							}							
							objtagInfoFeedICEUROPECommodityProfileReq	= new TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq();
							objtagInfoFeedICEUROPECommodityProfileReq.FTCode		=	FTCodeICEEUROPECommodity;
							objtagInfoFeedICEUROPECommodityProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolICEEUROPECommodity,0,objtagInfoFeedICEUROPECommodityProfileReq.ExchangeSymbol,0,ExchangeSymbolICEEUROPECommodity.Length);		
							objrICEEUROPECommodityArraylist.Add(objtagInfoFeedICEUROPECommodityProfileReq);	
							break;
						#endregion

						#region COMMODITY
						case 2://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.ICE,TickerPlant.ICE_FUTURES)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateICECommodity						= 0;
							short vcExpiredScripICECommodity				= (short)1;
							// Market type 2 reads the same two tokens and takes its expiry from
							// GetExpiryDateForCommodity. Its request goes to
							// objrICECommodityArraylist and is broadcast through
							// ProcessICECommodityCntrlBCast.
							int FTCodeICECommodity							= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolICECommodity				= new byte[21];	
							ExchangeSymbolICECommodity						= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessICECommodityTouchlineScrip(f_objTimeAndSales, FTCodeICECommodity,ExchangeSymbolICECommodity, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessICEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}	
							if(-1 == m_objICEDataInfo.GetExpiryDateForCommodity(FTCodeICECommodity, ExchangeSymbolICECommodity, ref ExpiryDateICECommodity))
							{
								return 0;
							}
							if(ExpiryDateICECommodity != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.ICE, m_nTimeStamp, ExpiryDateICECommodity, ref vcExpiredScripICECommodity))
									return 0;
								if( vcExpiredScripICECommodity == 0)
									return 0;
							}							
							objtagInfoFeedICECommodityProfileReq				= new TickerPlant_ICE.tagInfoFeedICEFuturesProfileReq();
							objtagInfoFeedICECommodityProfileReq.FTCode			= FTCodeICECommodity;
							objtagInfoFeedICECommodityProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolICECommodity,0,objtagInfoFeedICECommodityProfileReq.ExchangeSymbol,0,ExchangeSymbolICECommodity.Length);		
							objrICECommodityArraylist.Add(objtagInfoFeedICECommodityProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region NMCE
				case (int)TickerPlant.NMCE://NMCE
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.NMCE,TickerPlant.NMCE_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							short vcExpiredScripNMCEFAO					= (short)1;
							// NMCE tokens are 2 FTCode, 3 instrument identifier, 4 underlying, 5
							// symbol, 6 contract expiry, 7 strike price, 8 option type and 9
							// market type. Token 9 must be a single character for Convert.ToChar.
							int FTCodeNMCEFAO							= Convert.ToInt32(strTokens[2]);
							int InstrumentIdentifierNMCEFAO				= Convert.ToInt32(strTokens[3]);
							int IdentifierOfTheUnderlyingNMCEFAO		= Convert.ToInt32(strTokens[4]);
							int ContractExpiryNMCEFAO					= Convert.ToInt32(strTokens[6]);
							int StrikePriceNMCEFAO						= Convert.ToInt32(strTokens[7]);
							byte[] OptionTypeNMCEFAO					= Encoding.ASCII.GetBytes(strTokens[8]);
							byte[] SymbolNMCEFAO						= Encoding.ASCII.GetBytes(strTokens[5]);
							byte MarketTypeNMCEFAO						= Convert.ToByte(Convert.ToChar(strTokens[9]));
							if(-1 == ProcessNMCEFAOTouchlineScrip(f_objTimeAndSales, FTCodeNMCEFAO, InstrumentIdentifierNMCEFAO, IdentifierOfTheUnderlyingNMCEFAO, SymbolNMCEFAO, ContractExpiryNMCEFAO, StrikePriceNMCEFAO, OptionTypeNMCEFAO, MarketTypeNMCEFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessNMCEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// The contract expiry from the key is checked unconditionally, so an
							// expiry of 0 also goes to CheckForExpiry. The branch keeps its own
							// expiry flag.
							if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.NMCE, m_nTimeStamp, ContractExpiryNMCEFAO, ref vcExpiredScripNMCEFAO))
								return 0;
							if( vcExpiredScripNMCEFAO == 0)
								return 0;
							// Every parsed field goes into the request. Option type and symbol go
							// into 3- and 21-byte zero-padded buffers.
							objtagInfoFeedNMCEProfileReq			 = new TickerPlant_NMCE.tagInfoFeedNMCEProfileReq();
							objtagInfoFeedNMCEProfileReq.FTCode		 = FTCodeNMCEFAO;
							objtagInfoFeedNMCEProfileReq.ContractExpiry = ContractExpiryNMCEFAO;
							objtagInfoFeedNMCEProfileReq.InstrumentIdentifier = InstrumentIdentifierNMCEFAO;
							objtagInfoFeedNMCEProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlyingNMCEFAO;
							objtagInfoFeedNMCEProfileReq.StrikePrice = StrikePriceNMCEFAO;
							objtagInfoFeedNMCEProfileReq.MarketType	 = MarketTypeNMCEFAO;
							objtagInfoFeedNMCEProfileReq.OptionType	 = new byte[3];
							objtagInfoFeedNMCEProfileReq.Symbol		 = new byte[21];
							System.Buffer.BlockCopy(OptionTypeNMCEFAO,0,objtagInfoFeedNMCEProfileReq.OptionType,0,OptionTypeNMCEFAO.Length);
							System.Buffer.BlockCopy(SymbolNMCEFAO,0,objtagInfoFeedNMCEProfileReq.Symbol,0,SymbolNMCEFAO.Length);		
							objrNMCEFAOArraylist.Add(objtagInfoFeedNMCEProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region CME
				// CME has two market types, each with its own privilege, touchline method, expiry
				// getter on m_objCMEDataInfo and list. Both build the same request type holding a
				// 21-byte exchange symbol.
				case (int)TickerPlant.CME://CME
					switch(nSubscribedMarketType)
					{
						#region CURFAO
						case 1://CURFAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CME,TickerPlant.CME_CUR_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;

							int ExpiryDateCMECURFAO					= 0;
							short vcExpiredScripCMECURFAO			= (short)1;
							int FTCodeCMECURFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolCMECURFAO			= new byte[21];	
							ExchangeSymbolCMECURFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessCMECURFAOTouchlineScrip(f_objTimeAndSales, FTCodeCMECURFAO,ExchangeSymbolCMECURFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessCMECURFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// A -1 from GetCMECURFAOExpiryDate returns 0 without logging. A zero
							// expiry skips the check, so the scrip is queued.
							if(-1 == m_objCMEDataInfo.GetCMECURFAOExpiryDate(FTCodeCMECURFAO, ExchangeSymbolCMECURFAO,ref ExpiryDateCMECURFAO))
							{
								return 0;
							}
							if(ExpiryDateCMECURFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.CME, m_nTimeStamp, ExpiryDateCMECURFAO, ref vcExpiredScripCMECURFAO))
									return 0;
								if( vcExpiredScripCMECURFAO == 0)
									return 0;
							}	
							
							objtagInfoFeedCMECURFAOProfileReq		= new TickerPlant_CME.tagInfoFeedCMEProfileReq();
							objtagInfoFeedCMECURFAOProfileReq.FTCode = FTCodeCMECURFAO;
							objtagInfoFeedCMECURFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolCMECURFAO,0,objtagInfoFeedCMECURFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolCMECURFAO.Length);		
							objrCMECURFAOArraylist.Add(objtagInfoFeedCMECURFAOProfileReq);	
						break;
						#endregion
						#region CURIRD
						case 2://CURIRD
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CME,TickerPlant.CME_CUR_IRD)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateCMECURIRD					= 0;
							short vcExpiredScripCMECURIRD			= (short)1;
							int FTCodeCMECURIRD						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolCMECURIRD			= new byte[21];	
							ExchangeSymbolCMECURIRD					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessCMECURIRDTouchlineScrip(f_objTimeAndSales, FTCodeCMECURIRD,ExchangeSymbolCMECURIRD, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessCMECURIRDTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// The IRD section differs from CURFAO only in its privilege, its
							// touchline method, the GetCMECURIRDExpiryDate lookup and the list its
							// request joins.
							if(-1 == m_objCMEDataInfo.GetCMECURIRDExpiryDate(FTCodeCMECURIRD, ExchangeSymbolCMECURIRD,ref ExpiryDateCMECURIRD))
							{
								return 0;
							}
							if(ExpiryDateCMECURIRD != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.CME, m_nTimeStamp, ExpiryDateCMECURIRD, ref vcExpiredScripCMECURIRD))
									return 0;
								if( vcExpiredScripCMECURIRD == 0)
									return 0;
							}	
							
							objtagInfoFeedCMECURIRDProfileReq		= new TickerPlant_CME.tagInfoFeedCMEProfileReq();
							objtagInfoFeedCMECURIRDProfileReq.FTCode = FTCodeCMECURIRD;
							objtagInfoFeedCMECURIRDProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolCMECURIRD,0,objtagInfoFeedCMECURIRDProfileReq.ExchangeSymbol,0,ExchangeSymbolCMECURIRD.Length);		
							objrCMECURIRDArraylist.Add(objtagInfoFeedCMECURIRDProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region BURSAMALAYSIA
				// Bursa Malaysia has four market types: commodity FAO, commodity spread, financial
				// FAO and financial spread. All four read FTCode and exchange symbol from tokens 2
				// and 3. They follow the same lookup-then-check flow, each with its own getter,
				// and build the same request type.
				case (int)TickerPlant.BURSAMALAYSIA://BURSAMALAYSIA
					switch(nSubscribedMarketType)
					{
						#region COMMODITY FAO
						case 1://COMMODITY FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BURSAMALAYSIA,TickerPlant.BURSAMALAYSIA_COMMODITY_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateBURSAMALAYSIACOMMODITYFAO					= 0;
							short vcExpiredScripBURSAMALAYSIACOMMODITYFAO			= (short)1;
							int FTCodeBURSAMALAYSIACOMMODITYFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolBURSAMALAYSIACOMMODITYFAO			= new byte[21];	
							ExchangeSymbolBURSAMALAYSIACOMMODITYFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip(f_objTimeAndSales, FTCodeBURSAMALAYSIACOMMODITYFAO,
								ExchangeSymbolBURSAMALAYSIACOMMODITYFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// The commodity FAO expiry comes from
							// GetBURSAMALYSIACommodityFAOExpiryDate. A -1 skips the scrip with
							// return 0, and a zero expiry skips only the check.
							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(FTCodeBURSAMALAYSIACOMMODITYFAO, 
								ExchangeSymbolBURSAMALAYSIACOMMODITYFAO, ref ExpiryDateBURSAMALAYSIACOMMODITYFAO))
							{
								return 0;
							}
							if(ExpiryDateBURSAMALAYSIACOMMODITYFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.BURSAMALAYSIA, m_nTimeStamp, ExpiryDateBURSAMALAYSIACOMMODITYFAO, 
									ref vcExpiredScripBURSAMALAYSIACOMMODITYFAO))
									return 0;
								if( vcExpiredScripBURSAMALAYSIACOMMODITYFAO == 0)
									return 0;
							}	
							
							objtagInfoFeedBURSAMALAYSIACOMMODITYFAOProfileReq		= new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq();
							objtagInfoFeedBURSAMALAYSIACOMMODITYFAOProfileReq.FTCode = FTCodeBURSAMALAYSIACOMMODITYFAO;
							objtagInfoFeedBURSAMALAYSIACOMMODITYFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolBURSAMALAYSIACOMMODITYFAO,0,objtagInfoFeedBURSAMALAYSIACOMMODITYFAOProfileReq.ExchangeSymbol,
								0,ExchangeSymbolBURSAMALAYSIACOMMODITYFAO.Length);		
							objrBURSAMALAYSIACOMDFAOArraylist.Add(objtagInfoFeedBURSAMALAYSIACOMMODITYFAOProfileReq);	
						break;
						#endregion
						#region COMMODITY SPREAD
						case 2://COMMODITY SPREAD
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BURSAMALAYSIA,TickerPlant.BURSAMALAYSIA_COMMODITY_SPREAD)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateBURSAMALAYSIACOMMODITYSPREAD					= 0;
							short vcExpiredScripBURSAMALAYSIACOMMODITYSPREAD			= (short)1;
							int FTCodeBURSAMALAYSIACOMMODITYSPREAD						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolBURSAMALAYSIACOMMODITYSPREAD			= new byte[21];	
							ExchangeSymbolBURSAMALAYSIACOMMODITYSPREAD					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip(f_objTimeAndSales, FTCodeBURSAMALAYSIACOMMODITYSPREAD,ExchangeSymbolBURSAMALAYSIACOMMODITYSPREAD, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// The spread section takes its expiry from
							// GetBURSAMALYSIACommoditySPREADExpiryDate and queues into
							// objrBURSAMALAYSIACOMDSPREADArraylist.
							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(FTCodeBURSAMALAYSIACOMMODITYSPREAD, ExchangeSymbolBURSAMALAYSIACOMMODITYSPREAD, ref ExpiryDateBURSAMALAYSIACOMMODITYSPREAD))
							{
								return 0;
							}
							if(ExpiryDateBURSAMALAYSIACOMMODITYSPREAD != 0)
							{
								
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.BURSAMALAYSIA, m_nTimeStamp, ExpiryDateBURSAMALAYSIACOMMODITYSPREAD, ref vcExpiredScripBURSAMALAYSIACOMMODITYSPREAD))
									return 0;
								if( vcExpiredScripBURSAMALAYSIACOMMODITYSPREAD == 0)
									return 0;
							}	
							
							objtagInfoFeedBURSAMALAYSIACOMMODITYSPREADProfileReq		= new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq();
							objtagInfoFeedBURSAMALAYSIACOMMODITYSPREADProfileReq.FTCode = FTCodeBURSAMALAYSIACOMMODITYSPREAD;
							objtagInfoFeedBURSAMALAYSIACOMMODITYSPREADProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolBURSAMALAYSIACOMMODITYSPREAD,0,objtagInfoFeedBURSAMALAYSIACOMMODITYSPREADProfileReq.ExchangeSymbol,0,ExchangeSymbolBURSAMALAYSIACOMMODITYSPREAD.Length);		
							objrBURSAMALAYSIACOMDSPREADArraylist.Add(objtagInfoFeedBURSAMALAYSIACOMMODITYSPREADProfileReq);	
						break;
						#endregion
						#region FINANCIAL FAO
						case 3://FINANCIAL FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BURSAMALAYSIA,TickerPlant.BURSAMALAYSIA_FINANCIAL_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateBURSAMALAYSIAFINANCIALFAO					= 0;
							short vcExpiredScripBURSAMALAYSIAFINANCIALFAO			= (short)1;
							int FTCodeBURSAMALAYSIAFINANCIALFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolBURSAMALAYSIAFINANCIALFAO			= new byte[21];	
							ExchangeSymbolBURSAMALAYSIAFINANCIALFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip(f_objTimeAndSales, FTCodeBURSAMALAYSIAFINANCIALFAO,ExchangeSymbolBURSAMALAYSIAFINANCIALFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// The financial FAO section uses
							// GetBURSAMALYSIAFINANCIALFAOExpiryDate, and its request goes to
							// objrBURSAMALAYSIAFINFAOArraylist.
							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(FTCodeBURSAMALAYSIAFINANCIALFAO, ExchangeSymbolBURSAMALAYSIAFINANCIALFAO, ref ExpiryDateBURSAMALAYSIAFINANCIALFAO))
							{
								return 0;
							}
							if(ExpiryDateBURSAMALAYSIAFINANCIALFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.BURSAMALAYSIA, m_nTimeStamp, ExpiryDateBURSAMALAYSIAFINANCIALFAO, ref vcExpiredScripBURSAMALAYSIAFINANCIALFAO))
									return 0;
								if( vcExpiredScripBURSAMALAYSIAFINANCIALFAO == 0)
									return 0;
							}	
							
							objtagInfoFeedBURSAMALAYSIAFINANCIALFAOProfileReq		= new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq();
							objtagInfoFeedBURSAMALAYSIAFINANCIALFAOProfileReq.FTCode = FTCodeBURSAMALAYSIAFINANCIALFAO;
							objtagInfoFeedBURSAMALAYSIAFINANCIALFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolBURSAMALAYSIAFINANCIALFAO,0,objtagInfoFeedBURSAMALAYSIAFINANCIALFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolBURSAMALAYSIAFINANCIALFAO.Length);		
							objrBURSAMALAYSIAFINFAOArraylist.Add(objtagInfoFeedBURSAMALAYSIAFINANCIALFAOProfileReq);	
						break;
						#endregion
						#region FINANCIAL SPREAD
						case 4://FINANCIAL SPREAD
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BURSAMALAYSIA,TickerPlant.BURSAMALAYSIA_FINANCIAL_SPREAD)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateBURSAMALAYSIAFINANCIALSPREAD					= 0;
							short vcExpiredScripBURSAMALAYSIAFINANCIALSPREAD			= (short)1;
							int FTCodeBURSAMALAYSIAFINANCIALSPREAD						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolBURSAMALAYSIAFINANCIALSPREAD			= new byte[21];	
							ExchangeSymbolBURSAMALAYSIAFINANCIALSPREAD					= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip(f_objTimeAndSales, FTCodeBURSAMALAYSIAFINANCIALSPREAD,ExchangeSymbolBURSAMALAYSIAFINANCIALSPREAD, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							// The financial spread section uses
							// GetBURSAMALYSIAFINANCIALSPREADExpiryDate, and its request goes to
							// objrBURSAMALAYSIAFINSPREADArraylist.
							if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(FTCodeBURSAMALAYSIAFINANCIALSPREAD, ExchangeSymbolBURSAMALAYSIAFINANCIALSPREAD, ref ExpiryDateBURSAMALAYSIAFINANCIALSPREAD))
							{
								return 0;
							}
							if(ExpiryDateBURSAMALAYSIAFINANCIALSPREAD != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.BURSAMALAYSIA, m_nTimeStamp, ExpiryDateBURSAMALAYSIAFINANCIALSPREAD, ref vcExpiredScripBURSAMALAYSIAFINANCIALSPREAD))
									return 0;
								if( vcExpiredScripBURSAMALAYSIAFINANCIALSPREAD == 0)
									return 0;
							}	
							
							objtagInfoFeedBURSAMALAYSIAFINANCIALSPREADProfileReq		= new TickerPlant_BURSAMALAYSIA.tagInfoFeedBURSAMALAYSIAProfileReq();
							objtagInfoFeedBURSAMALAYSIAFINANCIALSPREADProfileReq.FTCode = FTCodeBURSAMALAYSIAFINANCIALSPREAD;
							objtagInfoFeedBURSAMALAYSIAFINANCIALSPREADProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolBURSAMALAYSIAFINANCIALSPREAD,0,objtagInfoFeedBURSAMALAYSIAFINANCIALSPREADProfileReq.ExchangeSymbol,0,ExchangeSymbolBURSAMALAYSIAFINANCIALSPREAD.Length);		
							objrBURSAMALAYSIAFINSPREADArraylist.Add(objtagInfoFeedBURSAMALAYSIAFINANCIALSPREADProfileReq);	
						break;
						#endregion
					}
				break;
					#endregion
					#region SMX
				case (int)TickerPlant.SMX://SMX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case (int)TickerPlant.SMX_FAO://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.SMX, TickerPlant.SMX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							// SMX FAO tokens are 2 FTCode, 3 underlying, 4 expiry, 5 strike price
							// and 6 option type. GetSMXFAOScripInfo must succeed before anything
							// else; its failure is logged and returns -1.
							int FTCode								= Convert.ToInt32(strTokens[2]);
							IdentifierOfTheUnderlying				= Convert.ToInt32(strTokens[3]);
							int ExpiryDate							= Convert.ToInt32(strTokens[4]);
							int StrikePrice							= Convert.ToInt32(strTokens[5]);
							byte[] OptionType						= Encoding.ASCII.GetBytes(strTokens[6]);
							CTickerPlantSMXScripInfo		objSMXScripDetail			= new CTickerPlantSMXScripInfo();

							if( -1 == m_objSMXDataInfo.GetSMXFAOScripInfo(FTCode, IdentifierOfTheUnderlying,ExpiryDate,StrikePrice,OptionType,objSMXScripDetail) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSTimeNSellsInfo()"," GetSMXFAOScripInfo() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// When the looked-up instrument is INST_ID_USD, the whole block is
							// skipped. No touchline call is made, nothing is queued, and the
							// method reaches its final return 0.
							if(objSMXScripDetail.m_objSMXFAOScripDetail.m_nInstrumentId != (int)enumSMXInstrumentType.INST_ID_USD)
							{
								if(-1 == ProcessSMXFAOTouchlineScrip(f_objTimeAndSales,  FTCode, IdentifierOfTheUnderlying, ExpiryDate, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessSMXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
									return -1;
								}
								// An expiry of 0 skips the expiry check, so such a scrip is queued
								// once the touchline call succeeds.
								if(ExpiryDate != 0)
								{
									if(-1 == CCommonFunctions.CheckForExpiry((int)(int)TickerPlant.SMX, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
										return 0;
									if( vcExpiredScrip == 0)
										return 0;
								}
								objtagInfoFeedSMXFAOProfileReq	= new TickerPlant_SMX.tagInfoFeedSMXFAOProfileReq();
								objtagInfoFeedSMXFAOProfileReq.FTCode = FTCode;
								objtagInfoFeedSMXFAOProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
								objtagInfoFeedSMXFAOProfileReq.ExpiryDate = ExpiryDate;
								objtagInfoFeedSMXFAOProfileReq.StrikePrice = StrikePrice;
								objtagInfoFeedSMXFAOProfileReq.OptionType	= new byte[3];	
								System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedSMXFAOProfileReq.OptionType,0,OptionType.Length);	
								objrSMXFAOArraylist.Add(objtagInfoFeedSMXFAOProfileReq);
							}
							break;
						#endregion
					}
				break;
					#endregion
					#region DGCX
				case 10://DGCX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.DGCX,TickerPlant.DGCX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// DGCX FAO parses the same token layout as SMX and resolves the scrip
							// with GetDGCXFAOScripInfo. The log text for this lookup names
							// ProcessGetQuoteInfo.
							vcExpiredScrip 							= (short)1;
							CTickerPlantDGCXScripInfo		objDGCXScripDetail			= new CTickerPlantDGCXScripInfo();
							int FTCode								= Convert.ToInt32(strTokens[2]);
							IdentifierOfTheUnderlying				= Convert.ToInt32(strTokens[3]);
							int ExpiryDate							= Convert.ToInt32(strTokens[4]);
							int StrikePrice							= Convert.ToInt32(strTokens[5]);
							byte[] OptionType						= Encoding.ASCII.GetBytes(strTokens[6]);

							if( -1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(FTCode, IdentifierOfTheUnderlying, ExpiryDate, StrikePrice,OptionType, objDGCXScripDetail) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGetQuoteInfo()"," GetDGCXFAOScripInfo() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// Scrips whose instrument ID equals IIT_ID_STRIP_FUTURES_BZ skip the
							// touchline call and queue nothing. The method then returns 0.
							if(objDGCXScripDetail.m_objLorvaDexDGCXScripDetail.m_nInstrumentID != (int)DGCX_INST_ID.IIT_ID_STRIP_FUTURES_BZ)
							{							
								if(-1 == ProcessDGCXFAOTouchlineScrip(f_objTimeAndSales,  FTCode, IdentifierOfTheUnderlying, ExpiryDate, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessDGCXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
									return -1;
								}
								if(ExpiryDate != 0)
								{
									if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.DGCX, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
										return 0;
									if( vcExpiredScrip == 0)
										return 0;
								}		
								objtagInfoFeedDGCXFAOProfileReq	= new TickerPlant_DGCX.tagInfoFeedDGCXFAOProfileReq();
								objtagInfoFeedDGCXFAOProfileReq.FTCode = FTCode;
								objtagInfoFeedDGCXFAOProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
								objtagInfoFeedDGCXFAOProfileReq.ExpiryDate = ExpiryDate;
								objtagInfoFeedDGCXFAOProfileReq.StrikePrice = StrikePrice;
								objtagInfoFeedDGCXFAOProfileReq.OptionType	= new byte[3];	
								System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedDGCXFAOProfileReq.OptionType,0,OptionType.Length);	
								objrDGCXFAOArraylist.Add(objtagInfoFeedDGCXFAOProfileReq);	
							}
						break;
						#endregion
						#region FNO
						case 2://FNO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.DGCX,TickerPlant.DGCX_FNO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							CTickerPlantDGCXFNOScripInfo		objDGCXFNOScripDetail			= new CTickerPlantDGCXFNOScripInfo();
							// FTCode here is the local declared in the FAO section of this switch,
							// which shares one scope with this section. FNO tokens are 3 unique
							// identifier and 4 symbol.
							FTCode									= Convert.ToInt32(strTokens[2]);
							byte[] UniqueIdentifierDGCXFNO							= Encoding.ASCII.GetBytes(strTokens[3]);
							byte[] Symbol											= Encoding.ASCII.GetBytes(strTokens[4]);
							if( -1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(FTCode, UniqueIdentifierDGCXFNO, Symbol , objDGCXFNOScripDetail) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGetQuoteInfo()"," GetDGCXFNOScripInfo() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// OfferVolume holds the expiry date from the FNO scrip detail,
							// m_nExpiryDate. A nonzero value is the date given to CheckForExpiry
							// below.
							int OfferVolume											= objDGCXFNOScripDetail.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
							if(objDGCXFNOScripDetail.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId != (int)DGCX_INST_ID.IIT_ID_STRIP_FUTURES_BZ)
							{
								if(-1 == ProcessDGCXFNOTouchlineScrip(f_objTimeAndSales,  FTCode, UniqueIdentifierDGCXFNO, Symbol, f_objTimeAndSales.ContractInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessDGCXFNOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
									return -1;
								}
								if(OfferVolume != 0)
								{
									if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.DGCX, m_nTimeStamp, OfferVolume, ref vcExpiredScrip))
										return 0;
									if( vcExpiredScrip == 0)
										return 0;
								}		
								// The FNO request keeps FTCode, a 65-byte unique identifier and a
								// 33-byte symbol, both zero-padded. Tokens longer than those sizes
								// make BlockCopy throw.
								objtagInfoFeedDGCXFNOProfileReq	= new TickerPlant_DGCX.tagInfoFeedDGCXFNOProfileReq();
								objtagInfoFeedDGCXFNOProfileReq.FTCode = FTCode;
								objtagInfoFeedDGCXFNOProfileReq.UniqueIdentifier = new byte[65];
								System.Buffer.BlockCopy(UniqueIdentifierDGCXFNO,0,objtagInfoFeedDGCXFNOProfileReq.UniqueIdentifier,0,UniqueIdentifierDGCXFNO.Length);	
								objtagInfoFeedDGCXFNOProfileReq.Symbol	= new byte[33];	
								System.Buffer.BlockCopy(Symbol,0,objtagInfoFeedDGCXFNOProfileReq.Symbol,0,Symbol.Length);	
								objrDGCXFNOArraylist.Add(objtagInfoFeedDGCXFNOProfileReq);	
							}
						break;
						#endregion
					}
				break;
					#endregion
					#region LIFFEFAO
				case (int)TickerPlant.LIFFE://LIFFEFAO
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.LIFFE,TickerPlant.LIFFE_FAO )==(int)TickerPlant.NO_PERMISSION)
								return 0;
							// LIFFE follows the COMEX flow, with the expiry looked up through
							// GetLIFFEFAOExpiryDate. A -1 from that lookup returns 0, and a zero
							// expiry skips the check.
							int ExpiryDateLIFFEFAO					= 0;
							short vcExpiredScripLIFFEFAO			= (short)1;
							int FTCodeLIFFEFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolLIFFEFAO			= new byte[21];	
							ExchangeSymbolLIFFEFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessLIFFEFAOTouchlineScrip(f_objTimeAndSales, FTCodeLIFFEFAO,ExchangeSymbolLIFFEFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessLIFFEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							if(-1 == m_objLIFFEDataInfo.GetLIFFEFAOExpiryDate(FTCodeLIFFEFAO, ExchangeSymbolLIFFEFAO,ref ExpiryDateLIFFEFAO))
							{
								return 0;
							}
							if(ExpiryDateLIFFEFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.LIFFE, m_nTimeStamp, ExpiryDateLIFFEFAO, ref vcExpiredScripLIFFEFAO))
									return 0;
								if( vcExpiredScripLIFFEFAO == 0)
									return 0;
							}							
							objtagInfoFeedLIFFEProfileReq							= new TickerPlant_LIFFE.tagInfoFeedLIFFEProfileReq();
							objtagInfoFeedLIFFEProfileReq.FTCode					= FTCodeLIFFEFAO;
							objtagInfoFeedLIFFEProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolLIFFEFAO,0,objtagInfoFeedLIFFEProfileReq.ExchangeSymbol,0,ExchangeSymbolLIFFEFAO.Length);		
							objrLIFFEFAOArraylist.Add(objtagInfoFeedLIFFEProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion				
					#region GBOT
				case (int)TickerPlant.GBOT://GBOT
					switch(nSubscribedMarketType)
					{
						#region FAO
						case (int)TickerPlant.GBOT_FAO://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.GBOT, TickerPlant.GBOT_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							// GBOT FAO matches SMX FAO. It parses the same five fields, resolves
							// the scrip with GetGBOTFAOScripInfo, and skips INST_ID_USD
							// instruments without queuing.
							int FTCode								= Convert.ToInt32(strTokens[2]);
							IdentifierOfTheUnderlying				= Convert.ToInt32(strTokens[3]);
							int ExpiryDate							= Convert.ToInt32(strTokens[4]);
							int StrikePrice							= Convert.ToInt32(strTokens[5]);
							byte[] OptionType						= Encoding.ASCII.GetBytes(strTokens[6]);
							CTickerPlantGBOTScripInfo		objGBOTScripDetail			= new CTickerPlantGBOTScripInfo();

							if( -1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(FTCode, IdentifierOfTheUnderlying,ExpiryDate,StrikePrice,OptionType, objGBOTScripDetail) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSTimeNSellsInfo()"," GetGBOTFAOScripInfo() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if(objGBOTScripDetail.m_objGBOTFAOScripDetail.m_nInstrumentId != (int)enumGBOTInstrumentType.INST_ID_USD)
							{
								if(-1 == ProcessGBOTFAOTouchlineScrip(f_objTimeAndSales,  FTCode, IdentifierOfTheUnderlying, ExpiryDate, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessGBOTFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
									return -1;
								}
								if(ExpiryDate != 0)
								{
									if(-1 == CCommonFunctions.CheckForExpiry((int)(int)TickerPlant.GBOT, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
										return 0;
									if( vcExpiredScrip == 0)
										return 0;
								}
								objtagInfoFeedGBOTFAOProfileReq	= new TickerPlant_GBOT.tagInfoFeedGBOTFAOProfileReq();
								objtagInfoFeedGBOTFAOProfileReq.FTCode = FTCode;
								objtagInfoFeedGBOTFAOProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
								objtagInfoFeedGBOTFAOProfileReq.ExpiryDate = ExpiryDate;
								objtagInfoFeedGBOTFAOProfileReq.StrikePrice = StrikePrice;
								objtagInfoFeedGBOTFAOProfileReq.OptionType	= new byte[3];	
								System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedGBOTFAOProfileReq.OptionType,0,OptionType.Length);	
								objrGBOTFAOArraylist.Add(objtagInfoFeedGBOTFAOProfileReq);
							}
							break;
						#endregion
					}
				break;
					#endregion
					#region BFX
				case (int)TickerPlant.BFX://BFX
					switch(nSubscribedMarketType)
					{
						#region FAO
						case (int)TickerPlant.BFX_FAO://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BFX, TickerPlant.BFX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 							= (short)1;
							// BFX FAO repeats the SMX and GBOT flow with GetBFXFAOScripInfo and
							// enumBFXInstrumentType.INST_ID_USD as the excluded instrument.
							int FTCode								= Convert.ToInt32(strTokens[2]);
							IdentifierOfTheUnderlying				= Convert.ToInt32(strTokens[3]);
							int ExpiryDate							= Convert.ToInt32(strTokens[4]);
							int StrikePrice							= Convert.ToInt32(strTokens[5]);
							byte[] OptionType						= Encoding.ASCII.GetBytes(strTokens[6]);
							CTickerPlantBFXScripInfo		objBFXScripDetail			= new CTickerPlantBFXScripInfo();

							if( -1 == m_objBFXDataInfo.GetBFXFAOScripInfo(FTCode, IdentifierOfTheUnderlying,ExpiryDate,StrikePrice,OptionType, objBFXScripDetail) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSTimeNSellsInfo()"," GetBFXFAOScripInfo() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							if(objBFXScripDetail.m_objBFXFAOScripDetail.m_nInstrumentId != (int)enumBFXInstrumentType.INST_ID_USD)
							{
								if(-1 == ProcessBFXFAOTouchlineScrip(f_objTimeAndSales,  FTCode, IdentifierOfTheUnderlying, ExpiryDate, StrikePrice, OptionType, f_objTimeAndSales.ContractInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSTimeNSellsInfo()"," ProcessBFXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
									return -1;
								}
								if(ExpiryDate != 0)
								{
									if(-1 == CCommonFunctions.CheckForExpiry((int)(int)TickerPlant.BFX, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
										return 0;
									if( vcExpiredScrip == 0)
										return 0;
								}
								objtagInfoFeedBFXFAOProfileReq	= new TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq();
								objtagInfoFeedBFXFAOProfileReq.FTCode = FTCode;
								objtagInfoFeedBFXFAOProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
								objtagInfoFeedBFXFAOProfileReq.ExpiryDate = ExpiryDate;
								objtagInfoFeedBFXFAOProfileReq.StrikePrice = StrikePrice;
								objtagInfoFeedBFXFAOProfileReq.OptionType	= new byte[3];	
								System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedBFXFAOProfileReq.OptionType,0,OptionType.Length);	
								objrBFXFAOArraylist.Add(objtagInfoFeedBFXFAOProfileReq);
							}
							break;
						#endregion
					}
				break;
					#endregion					
					#region BCX
				case (int)TickerPlant.BCX://BCX
					switch(nSubscribedMarketType)
					{
						case (int)TickerPlant.BCX_FAO://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.BCX,TickerPlant.BCX_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							vcExpiredScrip 								= (short)1;
							// BCX tokens are 2 FTCode, 3 asset token, 4 instrument type name, 5
							// symbol, 6 expiry, 7 strike price and 8 option type. The touchline
							// call also receives the market type.
							int FTCode									= Convert.ToInt32(strTokens[2]);
							int nAssetToken                             = Convert.ToInt32(strTokens[3]);
							byte[] InstrumentTypeName					= Encoding.ASCII.GetBytes(strTokens[4]);
							byte[] Symbol								= Encoding.ASCII.GetBytes(strTokens[5]);
							int ExpiryDate								= Convert.ToInt32(strTokens[6]);
							int StrikePrice								= Convert.ToInt32(strTokens[7]);
							byte[] OptionType							= Encoding.ASCII.GetBytes(strTokens[8]);
							if(-1 == ProcessBCXFAOTouchlineScrip(f_objTimeAndSales, FTCode, nAssetToken, OptionType, InstrumentTypeName, Symbol, ExpiryDate, StrikePrice, f_objTimeAndSales.ContractInfo,nSubscribedMarketType))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessBCXFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							// Here the expiry from the key is checked unconditionally, without the
							// zero test that other branches apply.
							if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.BCX, m_nTimeStamp, ExpiryDate, ref vcExpiredScrip))
								return 0;
							if( vcExpiredScrip == 0)
								return 0;
							// The request type comes from TickerPlant_USE and holds an 11-byte
							// symbol, a 3-byte option type and a 7-byte instrument type name, plus
							// the asset token, expiry and strike.
							objtagInfoFeedBCXFAOProfileReq			= new TickerPlant_USE.tagInfoFeedBCXFAOProfileReq();
							objtagInfoFeedBCXFAOProfileReq.FTCode	= FTCode;
							objtagInfoFeedBCXFAOProfileReq.AssetToken = nAssetToken;
							objtagInfoFeedBCXFAOProfileReq.ExpiryDate = ExpiryDate;
							objtagInfoFeedBCXFAOProfileReq.StrikePrice = StrikePrice;
							objtagInfoFeedBCXFAOProfileReq.Symbol	= new byte[11];
							System.Buffer.BlockCopy(Symbol,0,objtagInfoFeedBCXFAOProfileReq.Symbol,0,Symbol.Length);	
							objtagInfoFeedBCXFAOProfileReq.OptionType	= new byte[3];	
							System.Buffer.BlockCopy(OptionType,0,objtagInfoFeedBCXFAOProfileReq.OptionType,0,OptionType.Length);
							objtagInfoFeedBCXFAOProfileReq.InstrumentTypeName	= new byte[7];	
							System.Buffer.BlockCopy(InstrumentTypeName,0,objtagInfoFeedBCXFAOProfileReq.InstrumentTypeName,0,InstrumentTypeName.Length);	
							objrBCXFAOArraylist.Add(objtagInfoFeedBCXFAOProfileReq);	
							break;
					}
				break;
					#endregion
					#region DCE
				case (int)TickerPlant.DCE://DCE
					switch(nSubscribedMarketType)
					{
						#region FAO
						case 1://FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.DCE,TickerPlant.DCE_FAO)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int ExpiryDateDCEFAO					= 0;
							short vcExpiredScripDCEFAO				= (short)1;
							// DCE FAO follows the COMEX flow, with the expiry looked up through
							// m_objDCEDataInfo.GetExpiryDate by FTCode and exchange symbol.
							int FTCodeDCEFAO						= Convert.ToInt32(strTokens[2]);
							byte[]  ExchangeSymbolDCEFAO			= new byte[21];	
							ExchangeSymbolDCEFAO					= Encoding.ASCII.GetBytes(strTokens[3]);
							if(-1 == ProcessDCEFAOTouchlineScrip(f_objTimeAndSales, FTCodeDCEFAO,ExchangeSymbolDCEFAO, f_objTimeAndSales.ContractInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellesInfo()"," ProcessDCEFAOTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							if(-1 == m_objDCEDataInfo.GetExpiryDate(FTCodeDCEFAO, ExchangeSymbolDCEFAO,ref ExpiryDateDCEFAO))
							{
								return 0;
							}
							if(ExpiryDateDCEFAO != 0)
							{
								if(-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant.DCE, m_nTimeStamp, ExpiryDateDCEFAO, ref vcExpiredScripDCEFAO))
									return 0;
								if( vcExpiredScripDCEFAO == 0)
									return 0;
							}							
							objtagInfoFeedDCEFAOProfileReq		= new TickerPlant_DCE.tagInfoFeedDCEFAOProfileReq();
							objtagInfoFeedDCEFAOProfileReq.FTCode = FTCodeDCEFAO;
							objtagInfoFeedDCEFAOProfileReq.ExchangeSymbol	= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolDCEFAO,0,objtagInfoFeedDCEFAOProfileReq.ExchangeSymbol,0,ExchangeSymbolDCEFAO.Length);		
							objrDCEFAOArraylist.Add(objtagInfoFeedDCEFAOProfileReq);	
							break;
						#endregion
					}
				break;
					#endregion
					#region CSE
				case (int)TickerPlant.CSE://CSE
					switch(nSubscribedMarketType)
					{
						#region EQ
						// The CSE equity section matches market type CSE_NORMAL. It reads FTCode
						// and symbol from tokens 2 and 3, makes no expiry check, and stores the
						// symbol unpadded.
						case (int)TickerPlant.CSE_NORMAL://EQ
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.CSE,TickerPlant.CSE_EQ)==(int)TickerPlant.NO_PERMISSION)
								return 0;
							int nnnnnFTCode							= Convert.ToInt32(strTokens[2]);
							byte[] SymbolEQ							= Encoding.ASCII.GetBytes(strTokens[3]);
							
							if(-1 == ProcessCSEEQTouchlineScrip(f_objTimeAndSales, nnnnnFTCode, SymbolEQ))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSelles()"," ProcessCSEEQTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}		
							objtagInfoFeedCSEEQProfileReq						= new TickerPlant_CSE.tagInfoFeedCSEEQProfileReq();
							objtagInfoFeedCSEEQProfileReq.FTCode				= nnnnnFTCode;
							objtagInfoFeedCSEEQProfileReq.Symbol				= SymbolEQ;
							objrCSEEQArraylist.Add(objtagInfoFeedCSEEQProfileReq);								
							break;
						#endregion
					}
				break;
					#endregion
					#region EMEA
				case (int)TickerPlant.LME://LME
					// One scrip-detail object is created before the inner switch, and whichever
					// LME section runs fills it by ref.
					CTickerPlantLMEScripInfo objLMEScripDetail = new CTickerPlantLMEScripInfo();
					switch(nSubscribedMarketType)
					{
						#region METAL
						case (int)TickerPlant.LME_MET://METAL
							// The LME sections return 0 when the privilege call returns 0,
							// comparing against that value directly instead of against
							// NO_PERMISSION.
							if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.LME, TickerPlant.LME_MET))
								return 0;
							int nFTCodeMetal							= Convert.ToInt32(strTokens[2]);
							byte[] ExchangeSymbolMetal					= new byte[21];	
							ExchangeSymbolMetal							= Encoding.ASCII.GetBytes(strTokens[3]);
							// GetLMEScripInfo receives the market type and must succeed before the
							// touchline call. Its failure returns -1 without a log entry, unlike
							// the other lookup failures in this method.
							if( -1 == m_objLMEDataInfo.GetLMEScripInfo(nSubscribedMarketType,nFTCodeMetal,ExchangeSymbolMetal,ref objLMEScripDetail))
								return -1;
							if(-1 == ProcessLMEMetalTouchlineScrip(f_objTimeAndSales, nFTCodeMetal, ExchangeSymbolMetal))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSelectChartInfo()"," ProcessLMEMetalTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedLMEMetalProfileReq						= new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq();
							objtagInfoFeedLMEMetalProfileReq.FTCode				= nFTCodeMetal;
							objtagInfoFeedLMEMetalProfileReq.ExchangeSymbol		= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolMetal,0,objtagInfoFeedLMEMetalProfileReq.ExchangeSymbol,0,ExchangeSymbolMetal.Length);	
							objrLMEMetalArraylist.Add(objtagInfoFeedLMEMetalProfileReq);
						break;
						#endregion
						#region PLASTIC
						// Plastic follows the metal section exactly: same tokens, lookup,
						// touchline call and 21-byte exchange symbol, with its own privilege,
						// method and list.
						case (int)TickerPlant.LME_PLA://PLASTIC
							if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.LME, TickerPlant.LME_PLA))
								return 0;
							int nFTCodePlastic							= Convert.ToInt32(strTokens[2]);
							byte[] ExchangeSymbolPlastic				= new byte[21];	
							ExchangeSymbolPlastic						= Encoding.ASCII.GetBytes(strTokens[3]);
							if( -1 == m_objLMEDataInfo.GetLMEScripInfo(nSubscribedMarketType,nFTCodePlastic,ExchangeSymbolPlastic,ref objLMEScripDetail))
								return -1;
							if(-1 == ProcessLMEPlasticTouchlineScrip(f_objTimeAndSales, nFTCodePlastic, ExchangeSymbolPlastic))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSelectChartInfo()"," ProcessLMEPlasticTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedLMEPlasticProfileReq						= new TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq();
							objtagInfoFeedLMEPlasticProfileReq.FTCode				= nFTCodePlastic;
							objtagInfoFeedLMEPlasticProfileReq.ExchangeSymbol		= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolPlastic,0,objtagInfoFeedLMEPlasticProfileReq.ExchangeSymbol,0,ExchangeSymbolPlastic.Length);	
							objrLMEPlasticArraylist.Add(objtagInfoFeedLMEPlasticProfileReq);
						break;
						#endregion
						#region STEEL
						// Steel repeats the metal and plastic flow with the LME_STE privilege,
						// ProcessLMESteelTouchlineScrip and objrLMESteelArraylist.
						case (int)TickerPlant.LME_STE://STEEL
							if( 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TickerPlant.LME, TickerPlant.LME_STE))
								return 0;
							int nFTCodeSteel							= Convert.ToInt32(strTokens[2]);
							byte[] ExchangeSymbolSteel					= new byte[21];	
							ExchangeSymbolSteel							= Encoding.ASCII.GetBytes(strTokens[3]);
							if( -1 == m_objLMEDataInfo.GetLMEScripInfo(nSubscribedMarketType,nFTCodeSteel,ExchangeSymbolSteel,ref objLMEScripDetail))
								return -1;
							if(-1 == ProcessLMESteelTouchlineScrip(f_objTimeAndSales, nFTCodeSteel, ExchangeSymbolSteel))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessSelectChartInfo()"," ProcessLMESteelTouchlineScrip() Failed.",(short)ErrorLevel.FatalError);
								return -1;
							}
							objtagInfoFeedLMESteelProfileReq						= new TickerPlant_LME.tagInfoFeedLMESteelProfileReq();
							objtagInfoFeedLMESteelProfileReq.FTCode				= nFTCodeSteel;
							objtagInfoFeedLMESteelProfileReq.ExchangeSymbol		= new byte[21];	
							System.Buffer.BlockCopy(ExchangeSymbolSteel,0,objtagInfoFeedLMESteelProfileReq.ExchangeSymbol,0,ExchangeSymbolSteel.Length);	
							objrLMESteelArraylist.Add(objtagInfoFeedLMESteelProfileReq);
						break;
						#endregion
					}										
				break;
					#endregion
			}
				
			// The broadcast phase checks each list in a fixed order and sends any non-empty one
			// with LISTENERTOSERVER as the direction. The first failed send logs and returns -1,
			// and lists later in the order are not sent. With one request per call, the queued
			// request either goes out or the method returns -1.
			if( objrICEXArraylist.Count > 0 )
			{
				if(-1 == ProcessICEXFAOCntrlBCast(objrICEXArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessICEXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				// Clearing runs only after a successful send. A failed send returns first, leaving
				// the request in the list until the list goes out of scope with the call.
				objrICEXArraylist.Clear();
			}
			if( objBSEEqArrayList.Count > 0 )
			{
				if(-1 == ProcessBSECntrlBCast(objBSEEqArrayList, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()t"," ProcessBSECntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
			}
			// This list holds the scrips queued by the data code 69 branch, which builds BSE COM
			// requests.
			if( objrBSECOMArraylist.Count > 0 )
			{
				if(-1 == ProcessBSECOMCntrlBCast(objrBSECOMArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()t"," ProcessBSECOMCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
			}
			if( objrMCXFAOArrayList.Count > 0 )
			{
				if(-1 == ProcessMCXFAOCntrlBCast(objrMCXFAOArrayList, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessMCXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrMCXFAOArrayList.Clear();
			}
			if( objrMCXSpotArrayList.Count > 0 )
			{
				if(-1 == ProcessMCXSpotCntrlBCast(objrMCXSpotArrayList, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessMCXSpotCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrMCXSpotArrayList.Clear();
			}
			if( objrACEArraylist.Count > 0 )
			{
				if(-1 == ProcessACEFAOCntrlBCast(objrACEArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessACEFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrACEArraylist.Clear();
			}
			// The ICE futures list is sent through ProcessICEFAOCntrlBCast, and each ICE market
			// type has its own broadcast method.
			if( objrICEEUROPEFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessICEFAOCntrlBCast(objrICEEUROPEFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessICEFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrICEEUROPEFAOArraylist.Clear();
			}
			if( objrICECommodityArraylist.Count > 0 )
			{
				if(-1 == ProcessICECommodityCntrlBCast(objrICECommodityArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessICECommodityCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrICECommodityArraylist.Clear();
			}
			if( objrICEEUROPECommodityArraylist.Count > 0 )
			{
				if(-1 == ProcessICEEUROPECommodityCntrlBCast(objrICEEUROPECommodityArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessICEEUROPECommodityCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrICEEUROPECommodityArraylist.Clear();
			}
			if( objrNCDEXFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessNCDEXFAOCntrlBCast(objrNCDEXFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNCDEXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNCDEXFAOArraylist.Clear();
			}
			if( objrNCDEXSpotArraylist.Count > 0 )
			{
				if(-1 == ProcessNCDEXSpotCntrlBCast(objrNCDEXSpotArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNCDEXSpotCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNCDEXSpotArraylist.Clear();
			}
			if( objrCOMEXArraylist.Count > 0 )
			{
				if(-1 == ProcessCOMEXFAOCntrlBCast(objrCOMEXArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCOMEXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCOMEXArraylist.Clear();
			}
			if( objrNYMEXArraylist.Count > 0 )
			{
				if(-1 == ProcessNYMEXFAOCntrlBCast(objrNYMEXArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNYMEXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNYMEXArraylist.Clear();
			}
			// The NSE equity, FAO, WDM and corporate bond lists come next, each with its own
			// broadcast method. Only one of them can be non-empty on a given call.
			if( objrNSEEQArraylist.Count > 0 )
			{
				if(-1 == ProcessNSEEQCntrlBCast(objrNSEEQArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNSEEQCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNSEEQArraylist.Clear();
			}
			if( objrNSEFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessNSEFAOCntrlBCast(objrNSEFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNSEFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNSEFAOArraylist.Clear();
			}

			if( objrNSEWDMArraylist.Count > 0 )
			{
				if(-1 == ProcessNSEWDMCntrlBCast(objrNSEWDMArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNSEWDMCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNSEWDMArraylist.Clear();
			}

			if( objrNSECORPBONDArraylist.Count > 0 )
			{
				if(-1 == ProcessNSECORPBONDCntrlBCast(objrNSECORPBONDArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNSECORPBONDCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNSECORPBONDArraylist.Clear();
			}

			if( objrNCXArraylist.Count > 0 )
			{
				if(-1 == ProcessNCXFAOCntrlBCast(objrNCXArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNCXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNCXArraylist.Clear();
			}
			if( objrMCXSEFAOArrayList.Count > 0 )
			{
				if(-1 == ProcessMCXSEFAOCntrlBCast(objrMCXSEFAOArrayList, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessMCXSEFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrMCXSEFAOArrayList.Clear();
			}
			if( objrMCXSEEQArrayList.Count > 0 )
			{
				if(-1 == ProcessMCXSEEQCntrlBCast(objrMCXSEEQArrayList, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessMCXSEEQCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrMCXSEEQArrayList.Clear();
			}

			if( objrMCXSEDERVArrayList.Count > 0 )
			{
				if(-1 == ProcessMCXSEDERCntrlBCast(objrMCXSEDERVArrayList, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessMCXSEDERCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrMCXSEEQArrayList.Clear();
			}
			// The CCIL lists are checked in the order SOM, CROMS, call money, CBLO, which differs
			// from the switch order. Since at most one list is filled per call, the order has no
			// effect.
			if( objrCCILRBINDSOMArraylist.Count > 0 )//RBINDSOM
			{
				if(-1 == ProcessCCILRBINDSOMCntrlBCast(objrCCILRBINDSOMArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCCILRBINDSOMCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCCILRBINDSOMArraylist.Clear();
			}
			if( objrCCILRBICROMSArraylist.Count > 0 )//CROMS
			{
				if(-1 == ProcessCCILCROMSCntrlBCast(objrCCILRBICROMSArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCCILCROMSCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCCILRBICROMSArraylist.Clear();
			}
			if( objrCCILRBINDSCALLMONEYArraylist.Count > 0 )//RBINDSCALLMONEY
			{
				if(-1 == ProcessCCILRBINDSCALLMONEYCntrlBCast(objrCCILRBINDSCALLMONEYArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCCILRBINDSCALLMONEYCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCCILRBINDSCALLMONEYArraylist.Clear();
			}
			if( objrCCILCBLOArraylist.Count > 0 )//CBLO
			{
				if(-1 == ProcessCCILCBLOCntrlBCast(objrCCILCBLOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCCILCBLOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCCILCBLOArraylist.Clear();
			}

			if( objrSGXFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessSGXFAOCntrlBCast(objrSGXFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessSGXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrSGXFAOArraylist.Clear();
			}
			// NMCE and several later broadcasts use methods spelled with Bcast rather than BCast.
			// The name must match exactly when adding or renaming.
			if( objrNMCEFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessNMCEFAOCntrlBcast(objrNMCEFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessNMCEFAOCntrlBcast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrNMCEFAOArraylist.Clear();
			}
			if( objrCMECURFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessCMECURFAOCntrlBCast(objrCMECURFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCMECURFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCMECURFAOArraylist.Clear();
			}
			if( objrCMECURIRDArraylist.Count > 0 )
			{
				if(-1 == ProcessCMECURIRDCntrlBcast(objrCMECURIRDArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCMECURFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCMECURIRDArraylist.Clear();
			}
			if( objrBURSAMALAYSIACOMDFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast(objrBURSAMALAYSIACOMDFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrBURSAMALAYSIACOMDFAOArraylist.Clear();
			}
			if( objrBURSAMALAYSIACOMDSPREADArraylist.Count > 0 )
			{
				if(-1 == ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast(objrBURSAMALAYSIACOMDSPREADArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrBURSAMALAYSIACOMDSPREADArraylist.Clear();
			}
			if( objrBURSAMALAYSIAFINFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast(objrBURSAMALAYSIAFINFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrBURSAMALAYSIAFINFAOArraylist.Clear();
			}
			if( objrBURSAMALAYSIAFINSPREADArraylist.Count > 0 )
			{
				if(-1 == ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast(objrBURSAMALAYSIAFINSPREADArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrBURSAMALAYSIAFINSPREADArraylist.Clear();
			}
			// The SMX, DGCX, GBOT and BFX lists stay empty when their branches skipped USD or
			// strip-futures instruments, so those calls reach the final return 0 without sending
			// anything.
			if(objrSMXFAOArraylist.Count > 0)
			{
				if(-1 == ProcessSMXFAOCntrlBCast(objrSMXFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessSMXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrSMXFAOArraylist.Clear();
			}
			if(objrDGCXFAOArraylist.Count > 0)
			{
				if(-1 == ProcessDGCXFAOCntrlBCast(objrDGCXFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessDGCXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrDGCXFAOArraylist.Clear();
			}
			if(objrDGCXFNOArraylist.Count > 0)
			{
				if(-1 == ProcessDGCXFNOCntrlBCast(objrDGCXFNOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessDGCXFNOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrDGCXFNOArraylist.Clear();
			}
			if( objrLIFFEFAOArraylist.Count > 0 )
			{
				if(-1 == ProcessLIFFEFAOCntrlBCast(objrLIFFEFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessLIFFEFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrLIFFEFAOArraylist.Clear();
			}
			if(objrGBOTFAOArraylist.Count > 0)
			{
				if(-1 == ProcessGBOTFAOCntrlBCast(objrGBOTFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessGBOTFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrGBOTFAOArraylist.Clear();
			}
			if(objrBFXFAOArraylist.Count > 0)
			{
				if(-1 == ProcessBFXFAOCntrlBCast(objrBFXFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessBFXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrBFXFAOArraylist.Clear();
			}
			if(objrBCXFAOArraylist.Count > 0)
			{
				if(-1 == ProcessBCXFAOCntrlBCast(objrBCXFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessBCXFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrBCXFAOArraylist.Clear();
			}
			if(objrDCEFAOArraylist.Count > 0)
			{
				if(-1 == ProcessDCEFAOCntrlBCast(objrDCEFAOArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessDCEFAOCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrDCEFAOArraylist.Clear();
			}
			if( objrCSEEQArraylist.Count > 0 )
			{
				if(-1 == ProcessCSEEQCntrlBCast(objrCSEEQArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()"," ProcessCSEEQCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrCSEEQArraylist.Clear();
			}
			// The three LME lists close the broadcast phase, each sent through its own LME
			// CntrlBCast method.
			if (objrLMEMetalArraylist.Count > 0)
			{
				if(-1 == ProcessLMEMetalCntrlBCast(objrLMEMetalArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessLMEMetalCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrLMEMetalArraylist.Clear();
			}
			if (objrLMEPlasticArraylist.Count > 0)
			{
				if(-1 == ProcessLMEPlasticCntrlBCast(objrLMEPlasticArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessLMEPlasticCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrLMEPlasticArraylist.Clear();
			}
			if (objrLMESteelArraylist.Count > 0)
			{
				if(-1 == ProcessLMESteelCntrlBCast(objrLMESteelArraylist, (int)enumTraversingType.LISTENERTOSERVER))
				{					
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsInfo()","ProcessLMESteelCntrlBCast() Failed.",(short)ErrorLevel.FatalError);
					return -1;
				}
				objrLMESteelArraylist.Clear();
			}
			// The method reaches this return when the queued request was broadcast, or when
			// nothing was queued because no case matched or an instrument-type filter skipped the
			// scrip.
			return 0;
		}
        #endregion




	}//ENd of class CMDITerminalApp
}
