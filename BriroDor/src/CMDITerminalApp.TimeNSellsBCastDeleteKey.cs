/*
 * Handles one pipe-delimited time-and-sales key from a broadcast delete. It splits the key,
 * branches on market segment and sub-segment, and checks the user's privilege for that pair. It
 * checks expiry where the segment carries one and rebuilds the internal key with that segment's
 * CreateKey. If the rebuilt key is present in m_objHashTimeNSalesKeyInfo, it is queued in a
 * per-segment list, and each non-empty list is then handed to its matching Del broadcast
 * processor. The method reads shared form state: privileges, m_nTimeStamp, the key table and
 * several exchange data objects. It reports the outcome as 0 or -1.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Configuration.Install;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Design;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_ACE;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_DowJonesNews;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_SMX;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_MoneyMarket;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_Insurance;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using VelviNor;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using NorviNor;
using SelveLor;
using DalvaRix;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region EODProcess

		/// <summary>
		/// Takes a '|' separated key whose first two fields are the market segment id and
		/// sub-segment id; the rest of the layout depends on that pair. Returns -1 in these cases:
		/// a denied privilege, a failed expiry check, an expired contract, a failed scrip or expiry
		/// lookup, a failed key build, or a failed downstream delete. Returns 0 otherwise, which
		/// includes an unknown segment or a key that is not tracked. Exceptions from Convert or
		/// from indexing past the split array are not caught here, so they reach the caller.
		/// </summary>
		public short ProcessTimeNSellsBCastDeleteKey(String f_strTimeNSellsKey)
		{
			int l_nMarketSegmentId;
			int l_nSubMarketSegmentId;
			// Expiry flag shared by every branch that checks expiry. It is passed by ref to
			// CCommonFunctions.CheckForExpiry. Each such branch first sets it to 1, and a value of
			// 0 after the check ends the call with -1. It starts at 0, so only branches that set
			// it to 1 can use the value.
			short l_nSavInd=0;

			// One list per segment or sub-segment. Only one switch branch runs per call, and that
			// branch adds at most one key. So after the switch, at most one list holds a single
			// entry and every other list is empty.
			ArrayList l_objBSEEQDel = new ArrayList();
			ArrayList l_objMCXFAODel = new ArrayList();
			ArrayList l_objMCXSpotDel = new ArrayList();
			// Despite its name, this list is filled by the ICEX FAO branch. The dispatch phase
			// passes it to ProcessICEXFAODelBCastRequest.
			ArrayList l_objAPMCDel = new ArrayList();
			ArrayList l_objNCDEXFAODel = new ArrayList();
			ArrayList l_objNCDEXSpotDel = new ArrayList();
			ArrayList l_objCOMEXDel = new ArrayList();
			ArrayList l_objNYMEXDel = new ArrayList();

			ArrayList l_objNSEEQDel = new ArrayList();
			ArrayList l_objNSEFAODel = new ArrayList();
			ArrayList l_objNSEWDMDel = new ArrayList();
			ArrayList l_objNSECORPBONDDel = new ArrayList();

			ArrayList l_objCCILDel = new ArrayList();
			ArrayList l_objCCILRBINDSCALLMONEYDel = new ArrayList();
			ArrayList l_objCCILCBLODel = new ArrayList();
			ArrayList l_objCCILCROMSDel = new ArrayList();
			// Filled by the segment-54 branch, whose key comes from
			// CLIFFEFAOTouchlineDetail.CreateKey. It is later sent to
			// ProcessLIFFEFAODelBCastRequest.
			ArrayList l_objLIFFETouchline = new ArrayList();
			ArrayList l_objSMXDel = new ArrayList();
			ArrayList l_objACEFAODel = new ArrayList();
			ArrayList l_objGBOTFAODel = new ArrayList();
			ArrayList l_objDGCXFAODel = new ArrayList();
			ArrayList l_objLMEMetalDel = new ArrayList();
			ArrayList l_objLMEPlasticDel = new ArrayList();
			ArrayList l_objLMMESteelDel = new ArrayList();
			ArrayList l_objBFXFAODel = new ArrayList();
			ArrayList l_objCSEEQTouchline = new ArrayList();
			ArrayList l_objDCEFAODel = new ArrayList();
			// Filled by the MS_ID_USE branch, which builds its key with
			// CBCXFAOMarketPictureDetail.CreateKey. It is later sent to
			// ProcessBCXFAODelBCastRequest.
			ArrayList l_objBCXFAODel = new ArrayList();
			ArrayList l_objNCXFAODel = new ArrayList();
			// Filled by the segment-34 branch and later sent to ProcessMCXSEFADelBCastRequest.
			ArrayList l_objMCXSEFATouchline = new ArrayList();
			ArrayList l_objICEFAODel = new ArrayList();
			ArrayList l_objICECommodityDel = new ArrayList();
			ArrayList l_objICEEUROPECommodityDel = new ArrayList();
			// A single key buffer reused by whichever branch runs. Each CreateKey writes the
			// rebuilt key into it by ref, and that value is then looked up in the key table.
			String l_strKey = "";
			// Split keeps empty fields, so consecutive pipes yield empty strings at those
			// positions. For example, "A|B|C" gives three fields, indices 0 to 2. Each branch
			// below indexes fixed positions, so a key with too few fields throws
			// IndexOutOfRangeException at the first missing index.
			String[] arrTimeNSellsKey = f_strTimeNSellsKey.Split('|');
			// Convert.ToInt32 throws FormatException on an empty or non-numeric field, and
			// OverflowException on a value outside the int range. Both propagate to the caller,
			// because the method has no try/catch.
			l_nMarketSegmentId = Convert.ToInt32(arrTimeNSellsKey[0]);
			l_nSubMarketSegmentId = Convert.ToInt32(arrTimeNSellsKey[1]);
			// The outer switch has no default. An unlisted segment id queues nothing, and the
			// dispatch phase then falls through to return 0. The same holds for an unlisted
			// sub-segment inside a matched segment.
			switch(l_nMarketSegmentId)
			{
				case PacketConstants.MS_ID_ICEX:
					switch(l_nSubMarketSegmentId)
					{
						case ICEXSegmentConstants.MSSMS_ID_FAO_MS:
						{
							// Every branch starts with this gate for its segment and sub-segment
							// pair. A result of 0 is logged and returns -1 before any further
							// field is parsed; any non-zero result lets the branch continue.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_ICEX,ICEXSegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," IsUserPrivilegesAllowed() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// Set to 1 before the expiry check so the check starts from a known
							// value. It is not a leftover from the initial 0 at declaration.
							l_nSavInd = 1;
							// ICEX field layout: 2 scrip id, 3 instrument type, 4 commodity, 5
							// expiry, 6 strike price, 7 option type. A full key therefore needs at
							// least eight fields.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							// Encoding.ASCII turns each character outside the ASCII range into
							// '?', so text fields go into the key builder as one byte per
							// character.
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[5]);
							// The expiry is parsed from the key itself and checked against
							// m_nTimeStamp with the ICEX segment id. A -1 return from the check is
							// treated as a failure and logged.
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_ICEX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// An expiry check that leaves the flag at 0 ends the call with -1 and
							// no log entry. Nothing is queued in that case.
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							// The strike, option type and commodity are parsed only after the
							// expiry check passes. A malformed strike in a key that fails the
							// check therefore never reaches Convert.ToInt32.
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[6]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[7]);
							byte[] l_byCommodity = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							// The segment's own CreateKey turns the parsed fields into the string
							// form used as keys in m_objHashTimeNSalesKeyInfo. The argument order
							// must match that builder's signature.
							if(TickerPlant_ICEX.CICEXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId,l_nScripID,l_byInstrumentType,l_byCommodity,l_nExpiry,l_nStrikePrice,l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CICEXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// Only a key already tracked in the time-and-sales table is queued. An
							// untracked key is not an error, so the call ends with 0 and nothing
							// is deleted.
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objAPMCDel.Add(l_strKey);
							}
						}
							break;
					}
					break;
				case PacketConstants.MS_ID_BSE:
					switch(l_nSubMarketSegmentId)
					{
						// BSE equity has no expiry step. Only field 2, the scrip id, is read, so a
						// three-field key is enough. The key is built by
						// CBSEEQMarketPictureInfo.CreateKey.
						case BSESegmentConstants.MSSMS_ID_EQ_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_BSE,BSESegmentConstants.MSSMS_ID_EQ_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()","IsUserPrivilegesAllowed() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							if(TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId,l_nScripID, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", "CBSEEQMarketPictureInfo.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objBSEEQDel.Add(l_strKey);
							}
						}
							break;
					}
					break;
				case PacketConstants.MS_ID_MCX:
				{
					switch(l_nSubMarketSegmentId)
					{
						case MCXSegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_MCX,MCXSegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// MCX FAO field layout: 2 index, 3 scrip id, 4 expiry, 5 strike price,
							// 6 option type. The strike and option fields are parsed only after
							// the expiry check passes.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_MCX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							// The MCX FAO key is built from the index, scrip id, expiry, strike
							// and option type, together with both segment ids.
							if(TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CMCXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objMCXFAODel.Add(l_strKey);
							}
						}
							break;
						case MCXSegmentConstants.MSSMS_ID_SPOT_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_MCX,MCXSegmentConstants.MSSMS_ID_SPOT_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// MCX spot keys use only field 2 (index) and field 3 (scrip id), and
							// skip the expiry check entirely.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							if(TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CMCXSpotTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objMCXSpotDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_ACE:
				{
					switch(l_nSubMarketSegmentId)
					{
						case ACESegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_ACE,ACESegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// ACE keys carry no expiry field. Field 2 is the index, 3 the
							// instrument type and 4 the commodity. These three are used both to
							// look up the scrip record and to build the key.
							int l_nIndex = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							byte[] l_byCommodity = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							// A new scrip info object is passed to GetACEFAOScripInfo. The expiry
							// date is then read from its m_objScripDetail, and a -1 from the
							// lookup ends the call.
							CTickerPlantACEScripInfo l_objACEScripInfo = new CTickerPlantACEScripInfo();
							if(m_objACEDataInfo.GetACEFAOScripInfo(l_nIndex, l_byCommodity,
								l_byInstrumentType, l_objACEScripInfo)==-1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " GetACEFAOScripInfo() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_ACE,m_nTimeStamp,l_objACEScripInfo.m_objScripDetail.m_nExpiryDate, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							// The ACE key is built without an expiry. The expiry only decides,
							// through the flag above, whether the key may be queued.
							if(TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId,l_nIndex, l_byInstrumentType, l_byCommodity, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CACEFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objACEFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_NCDEX:
				{
					switch(l_nSubMarketSegmentId)
					{
						case NCDEXSegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NCDEX,NCDEXSegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// NCDEX FAO field layout: 2 index, 3 scrip id as text, 4 expiry, 5
							// strike price, 6 option type, 8 instrument variant. Field 7 is not
							// read, but the key still needs at least nine fields.
							int l_nIndex = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byScripID = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_NCDEX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// In this branch an expired result is logged with the same message as
							// a failed check before returning -1.
							if(l_nSavInd == 0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							byte[] l_byInstrumentVariant = Encoding.ASCII.GetBytes(arrTimeNSellsKey[8]);
							// Convert.ToByte('N') passes the character code 78 as a fixed byte
							// argument. It is not taken from the incoming key.
							if(TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_byScripID,
								l_nExpiry, l_nStrikePrice, l_byOptionType,Convert.ToByte('N'),l_byInstrumentVariant, ref l_strKey) == -1)
							{

								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CNCDEXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNCDEXFAODel.Add(l_strKey);
							}
						}
							break;
						case NCDEXSegmentConstants.MSSMS_ID_SPOT_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NCDEX,NCDEXSegmentConstants.MSSMS_ID_SPOT_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							// NCDEX spot keys use field 2 (index) and field 3 (scrip id as ASCII
							// bytes), with no expiry step.
							int l_nIndex = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byScripId = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_byScripId,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CNCDEXSpotTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}

							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNCDEXSpotDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_COMEX:
				{
					switch(l_nSubMarketSegmentId)
					{
						case COMEXSegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_COMEX,COMEXSegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// COMEX keys carry no expiry. It starts at 0 and is filled by
							// m_objCOMEXDataInfo.GetExpiryDate from field 2 (commodity id) and
							// field 3 (instrument type). A -1 from that lookup ends the call.
							int l_nExpiry=0;
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if (m_objCOMEXDataInfo.GetExpiryDate(l_nCommodityID, l_byInstrumentType,ref l_nExpiry) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " GetExpiryDate() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// The expiry check runs only when the lookup gives a non-zero expiry.
							// With an expiry of 0 the flag keeps the 1 set above, so the key goes
							// on to CreateKey. With a non-zero expiry, a flag left at 0 is logged
							// and returns -1.
							if(l_nExpiry != 0)
							{
								if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_COMEX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
								if(l_nSavInd == 0)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
							}
							// The COMEX key is built from the commodity id and instrument type
							// only. The looked-up expiry is not part of it.
							if(TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nCommodityID,l_byInstrumentType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKe()y", " CCOMEXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objCOMEXDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_NYMEX:
				{
					switch(l_nSubMarketSegmentId)
					{
						case NYMEXSegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NYMEX,NYMEXSegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// NYMEX follows the COMEX pattern but takes its expiry from
							// m_objNYMEXDataInfo. An expiry of 0 again skips the check.
							int l_nExpiry=0;
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if (m_objNYMEXDataInfo.GetExpiryDate(l_nCommodityID, l_byInstrumentType,
								ref l_nExpiry) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " GetExpiryDate() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nExpiry != 0)
							{
								if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_NYMEX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
								if(l_nSavInd == 0)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
							}

							if(TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nCommodityID,l_byInstrumentType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CNYMEXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNYMEXDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_NSE:
				{
					switch(l_nSubMarketSegmentId)
					{
						case NSESegmentConstants.MSSMS_ID_EQ_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NSE,NSESegmentConstants.MSSMS_ID_EQ_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// NSE equity reads field 2 (scrip id) and field 3 (instrument type)
							// and runs no expiry check.
							int l_nScripID = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byIntrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							// A fixed byte, the character code of 'N', is passed as the
							// reference-rate argument of CNSEEQTouchlineDetail.CreateKey, so every
							// key rebuilt here carries that value.
							byte l_byReferenceRate=Convert.ToByte('N');
							if(TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_byIntrumentType,l_byReferenceRate,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CNSEEQTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNSEEQDel.Add(l_strKey);
							}
						}
							break;
						case NSESegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NSE,NSESegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// NSE FAO field layout: 2 scrip id, 3 instrument type, 4 expiry, 5
							// strike price, 6 option type. All fields are parsed before the expiry
							// step, so a malformed field throws even for an expired contract.
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							// An expiry of 0 in the key skips the check and leaves the flag at 1.
							// For example, the key with fields 2 to 6 as "10|FUT|0|0|XX" reaches
							// CreateKey with expiry 0.
							if(l_nExpiry != 0)
							{
								if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_NYMEX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
								if(l_nSavInd == 0)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
							}
							if(TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_byInstrumentType,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CNSEFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNSEFAODel.Add(l_strKey);
							}
						}
							break;
						case NSESegmentConstants.MSSMS_ID_WDM_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NSE,NSESegmentConstants.MSSMS_ID_WDM_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							// NSE WDM keys use only fields 2 and 3 and have no expiry step.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byIntrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_byIntrumentType,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CNSEWDMTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNSEWDMDel.Add(l_strKey);
							}
						}
							break;
						case NSESegmentConstants.MSSMS_ID_CD_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_NSE,NSESegmentConstants.MSSMS_ID_CD_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							// The NSE CD sub-segment builds its key with
							// CNSECORPBONDTouchlineDetail.CreateKey. It queues into
							// l_objNSECORPBONDDel, which the dispatch phase sends to
							// ProcessNSECORPBONDDelBCastRequest.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byIntrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_byIntrumentType,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CNSECORPBONDTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNSECORPBONDDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				// This segment is matched by the literal id 35 rather than a named constant, and
				// the privilege call uses the same literals (35, 1). Its field layout matches NSE
				// FAO: 2 scrip id, 3 instrument type, 4 expiry, 5 strike, 6 option type. The key
				// comes from CNCXFAOTouchlineDetail.CreateKey.
				case 35:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							// As in NSE FAO, an expiry of 0 skips the check and the key proceeds
							// with the flag still at 1.
							if(l_nExpiry != 0)
							{
								if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_NYMEX,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
								if(l_nSavInd == 0)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
							}
							if(TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_byInstrumentType,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CNCXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objNCXFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 34:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							// Segment 34 uses a different field order from the MCX-style branches:
							// 2 index, 3 scrip id, 4 option type, 5 expiry, 6 strike price. The
							// option type also goes to CreateKey before the expiry, so swapping
							// these positions would build a key that never matches the table.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[5]);
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[6]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							// The literal segment id 34 is passed to the expiry check, in the same
							// way the named constants are in other branches.
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(34,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							if(TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,
								l_byOptionType, l_nExpiry, l_nStrikePrice, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CMCXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objMCXSEFATouchline.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 24:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// Sub-segment 1 of segment 24 needs ten fields: 2 scrip id, 3 security
							// name, 4 instrument type, 5 settlement type, 6 symbol, 7 market type,
							// 8 book type, 9 indicator. It has no expiry step.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_bySecurityName = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							byte[] l_bySettlementType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[5]);
							byte[] l_bySymbol = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							byte[] l_byMarketType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[7]);
							byte[] l_byBookType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[8]);
							// Convert.ToChar on a string throws FormatException unless the field
							// is exactly one character. The indicator must therefore be a single
							// character, which is then stored as its character code.
							byte l_byIndicator = Convert.ToByte(Convert.ToChar(arrTimeNSellsKey[9]));
							if(TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_bySecurityName,
								l_byInstrumentType, l_bySettlementType, l_bySymbol, l_byMarketType, l_byBookType, l_byIndicator, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CMCXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objCCILDel.Add(l_strKey);
							}
						}
							break;
						case 2:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,2)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// Sub-segment 2 of segment 24 reads 2 scrip id, 3 symbol, 4 instrument
							// type and 5 settlement type, and builds its key with
							// CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_bySymbol = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							byte[] l_bySettlementType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[5]);
							if(TickerPlant_CCIL.CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_bySymbol,
								l_byInstrumentType, l_bySettlementType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objCCILRBINDSCALLMONEYDel.Add(l_strKey);
							}
						}
							break;
						case 3:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,3)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// Sub-segment 3 reads fields 2, 3 and 5 and skips field 4, yet the key
							// still needs six fields. For example, "24|3|7|SYM|X|T1" uses scrip id
							// 7, symbol "SYM" and settlement "T1", and the "X" is ignored.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_bySymbol = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							byte[] l_bySettlementType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[5]);
							if(TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_bySymbol,
								l_bySettlementType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objCCILCBLODel.Add(l_strKey);
							}
						}
							break;
						case 8:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,8)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							// Sub-segment 8 reads 2 scrip id, 3 symbol, 4 instrument type, 5
							// settlement type and 6 market type. The reads are out of order, but
							// they go to CreateKey as symbol, instrument type, settlement type and
							// market type.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_bySymbol = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							byte[] l_byMarketType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							byte[] l_bySettlementType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[5]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							if(TickerPlant_CCIL.CCCILCROMSTouchlineInfo.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_bySymbol,
								l_byInstrumentType, l_bySettlementType, l_byMarketType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCCILCROMSTouchlineInfo.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objCCILCROMSDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 52:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							// Segment 52 uses the MCX FAO layout (2 index, 3 scrip id, 4 expiry, 5
							// strike, 6 option type) and builds its key with
							// CSMXFAOTouchlineDetail.CreateKey.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(52,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							if(TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CSMXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objSMXDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 54:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							// Segment 54 follows the COMEX pattern. Its expiry is looked up
							// through m_objCOMEXDataInfo.GetExpiryDate from the commodity id and
							// instrument type, and an expiry of 0 skips the check.
							int l_nExpiry=0;
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if (m_objCOMEXDataInfo.GetExpiryDate(l_nCommodityID, l_byInstrumentType,ref l_nExpiry) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " GetExpiryDate() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nExpiry != 0)
							{
								if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(54,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
								if(l_nSavInd == 0)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
							}
							// The key comes from CLIFFEFAOTouchlineDetail.CreateKey using only the
							// commodity id and instrument type.
							if(TickerPlant_LIFFE.CLIFFEFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nCommodityID,l_byInstrumentType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKe()y", " CLIFFEFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objLIFFETouchline.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 10:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							// Segment 10 uses the same five-field MCX-style layout and check
							// order, with CDGCXFAOTouchlineDetail.CreateKey as the key builder.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(10,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							if(TickerPlant_DGCX.CDGCXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CDGCXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objDGCXFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 55:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							// Segment 55 repeats that layout, with
							// CGBOTFAOTouchlineDetail.CreateKey building the key.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(55,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							if(TickerPlant_GBOT.CGBOTFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CGBOTFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objGBOTFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case 56:
				{
					switch(l_nSubMarketSegmentId)
					{
						case 1:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56,1)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							l_nSavInd = 1;
							// Segment 56 repeats that layout, with
							// CBFXFAOTouchlineDetail.CreateKey building the key.
							int l_nIndex =Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[3]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[4]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(56,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							int l_nStrikePrice=Convert.ToInt32(arrTimeNSellsKey[5]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[6]);
							if(TickerPlant_BFX.CBFXFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nScripID,
								l_nExpiry, l_nStrikePrice, l_byOptionType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CBFXFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objBFXFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_USE:
				{
					switch(l_nSubMarketSegmentId)
					{
						case USESegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_USE,USESegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// USE FAO needs nine fields: 2 index, 3 market picture id, 4
							// instrument type, 5 commodity, 6 expiry, 7 strike, 8 option type. All
							// of them are parsed before the expiry check.
							int l_nIndex = Convert.ToInt32(arrTimeNSellsKey[2]);
							int l_nMarketPictureId = Convert.ToInt32(arrTimeNSellsKey[3]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[4]);
							byte[] l_byCommodity = Encoding.ASCII.GetBytes(arrTimeNSellsKey[5]);
							int l_nExpiry=Convert.ToInt32 (arrTimeNSellsKey[6]);
							int l_nStrikePrice = Convert.ToInt32(arrTimeNSellsKey[7]);
							byte[] l_byOptionType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[8]);
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_USE,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							// The option type goes to this builder before the instrument type and
							// commodity, and the expiry and strike come last. This differs from
							// the order in which the fields sit in the incoming key.
							if(TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nIndex, l_nMarketPictureId,
								l_byOptionType, l_byInstrumentType, l_byCommodity, l_nExpiry, l_nStrikePrice, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CBCXFAOMarketPictureDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objBCXFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_DCE:
				{
					switch(l_nSubMarketSegmentId)
					{
						case DCESegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_DCE,DCESegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// DCE follows the COMEX pattern. The expiry comes from
							// m_objDCEDataInfo.GetExpiryDate, and 0 skips the check.
							int l_nExpiry=0;
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if (m_objDCEDataInfo.GetExpiryDate(l_nCommodityID, l_byInstrumentType,ref l_nExpiry) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " GetExpiryDate() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nExpiry != 0)
							{
								if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_DCE,m_nTimeStamp, l_nExpiry, ref l_nSavInd)== -1)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
								if(l_nSavInd == 0)
								{
									TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
									return(-1);
								}
							}
							if(TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nCommodityID,l_byInstrumentType, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKe()y", " CDCEFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objDCEFAODel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_CSE:
				{
					switch(l_nSubMarketSegmentId)
					{
						case CSESegmentConstants.MSSMS_ID_EQ_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_CSE,CSESegmentConstants.MSSMS_ID_EQ_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// CSE equity reads only fields 2 and 3 and has no expiry step.
							int l_nScripID =Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byIntrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_CSE.CCSEEQTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nScripID, l_byIntrumentType,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey", " CCSEEQTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objCSEEQTouchline.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_LME:
				{
					switch(l_nSubMarketSegmentId)
					{
						case LMESegmentConstants.MSSMS_ID_METAL_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_LME,LMESegmentConstants.MSSMS_ID_METAL_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							// The three LME sub-segments share one layout: field 2 is the market
							// picture id and field 3 the instrument type. They differ only in key
							// builder and target list.
							int l_nMarketPictureId = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nMarketPictureId,l_byInstrumentType,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKe()y", " CLMEMetalTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objLMEMetalDel.Add(l_strKey);
							}
						}
							break;
						case LMESegmentConstants.MSSMS_ID_PLASTIC_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_LME,LMESegmentConstants.MSSMS_ID_PLASTIC_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							int l_nMarketPictureId = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nMarketPictureId,l_byInstrumentType,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKe()y", " CLMEPlasticTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objLMEPlasticDel.Add(l_strKey);
							}
						}
							break;
						case LMESegmentConstants.MSSMS_ID_STEEL_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_LME,LMESegmentConstants.MSSMS_ID_STEEL_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							int l_nMarketPictureId = Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							if(TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(l_nMarketSegmentId, l_nSubMarketSegmentId, l_nMarketPictureId,l_byInstrumentType,
								ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKe()y", " CLMESteelTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objLMMESteelDel.Add(l_strKey);
							}
						}
							break;
					}
				}
					break;
				case PacketConstants.MS_ID_ICE:
				{
					switch(l_nSubMarketSegmentId)
					{
						case ICESegmentConstants.MSSMS_ID_FAO_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_ICE,ICESegmentConstants.MSSMS_ID_FAO_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							// ICE FAO reads field 2 (commodity id) and field 3 (instrument type).
							// Both are used to look up a scrip record, whose
							// m_objTickerPlantICEFutureScripDetail supplies the expiry date.
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							CTickerPlantICEFutureScripInfo l_objICEScripInfo = new CTickerPlantICEFutureScripInfo();
							if(m_objICEDataInfo.GetICEFAOScripInfo(l_nCommodityID, l_byInstrumentType,l_objICEScripInfo)==-1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " GetICEFAOScripInfo() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_ICE,m_nTimeStamp,l_objICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							// The ICE key is built from the commodity id alone. The instrument
							// type serves only the scrip lookup that feeds the expiry check.
							if(TickerPlant_ICE.CICEFAOTouchlineInfo.CreateKey(l_nMarketSegmentId,l_nSubMarketSegmentId,l_nCommodityID, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CICEFAOTouchlineDetail.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objICEFAODel.Add(l_strKey);
							}
						}
							break;
						case ICESegmentConstants.MSSMS_ID_COMMODITY_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_ICE,ICESegmentConstants.MSSMS_ID_COMMODITY_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							CTickerPlantICEFutureScripInfo l_objICEScripInfo = new CTickerPlantICEFutureScripInfo();
							// The ICE commodity sub-segment uses GetICECommodityScripInfo for the
							// same lookup. Everything else follows the FAO branch.
							if(m_objICEDataInfo.GetICECommodityScripInfo(l_nCommodityID, l_byInstrumentType,l_objICEScripInfo)==-1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " GetICECommodityScripInfo() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_ICE,m_nTimeStamp,l_objICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							if(TickerPlant_ICE.CICECommodityTouchlineInfo.CreateKey(l_nMarketSegmentId,l_nSubMarketSegmentId,l_nCommodityID, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CICECommodityTouchlineInfo.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objICECommodityDel.Add(l_strKey);
							}
						}
							break;
						case ICESegmentConstants.MSSMS_ID_EUROPE_COMMODITY_MS:
						{
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(PacketConstants.MS_ID_ICE,ICESegmentConstants.MSSMS_ID_EUROPE_COMMODITY_MS)==0)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " IsUserPrivilegesAllowed() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
							return(-1);
							}
							l_nSavInd = 1;
							int l_nCommodityID=Convert.ToInt32(arrTimeNSellsKey[2]);
							byte[] l_byInstrumentType = Encoding.ASCII.GetBytes(arrTimeNSellsKey[3]);
							CTickerPlantICEFutureScripInfo l_objICEScripInfo = new CTickerPlantICEFutureScripInfo();
							// The ICE Europe commodity sub-segment uses
							// GetICEEUROPECommodityScripInfo. Its key comes from
							// CICEEUROPECommodityTouchlineInfo.CreateKey.
							if(m_objICEDataInfo.GetICEEUROPECommodityScripInfo(l_nCommodityID, l_byInstrumentType,l_objICEScripInfo)==-1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " GetICEEUROPECommodityScripInfo() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if (TickerPlant_Common.CCommonFunctions.CheckForExpiry(PacketConstants.MS_ID_ICE,m_nTimeStamp,l_objICEScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate, ref l_nSavInd)== -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CCommonFunctions.CheckForExpiry() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(l_nSavInd == 0)
							{
								return(-1);
							}
							if(TickerPlant_ICE.CICEEUROPECommodityTouchlineInfo.CreateKey(l_nMarketSegmentId,l_nSubMarketSegmentId,l_nCommodityID, ref l_strKey) == -1)
							{
								TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTimeNSellsBCastDeleteKey()", " CICEEUROPECommodityTouchlineInfo.CreateKey() Failed.", ErrorLog.ERROR_SEVERITY_ALERT);
								return(-1);
							}
							if(m_objHashTimeNSalesKeyInfo.ContainsKey(l_strKey))
							{
								l_objICEEUROPECommodityDel.Add(l_strKey);
							}
						}
							break;				
					}
				}
					break;
			}
			// Dispatch phase: each list, if non-empty, is passed to its segment's Del broadcast
			// processor. Every processor gets the same second argument, 1. Since the switch queued
			// at most one key, at most one processor runs per call. A -1 from it is logged and
			// returned.
			if(l_objBSEEQDel.Count>0)
			{
				if(ProcessBSEEQDelBCastRequest(l_objBSEEQDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessBSEEQDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objMCXFAODel.Count>0)
			{
				if(ProcessMCXFAODelBCastRequest(l_objMCXFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessMCXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objMCXSpotDel.Count>0)
			{
				if(ProcessMCXSpotDelBCastRequest(l_objMCXSpotDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessMCXSpotDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			// The ICEX keys gathered in l_objAPMCDel are sent to the ICEX FAO processor here.
			if(l_objAPMCDel.Count>0)
			{
				if(ProcessICEXFAODelBCastRequest(l_objAPMCDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessICEXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objACEFAODel.Count>0)
			{
				if(ProcessACEFAODelBCastRequest(l_objACEFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessACEFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNCDEXFAODel.Count>0)
			{
				if(ProcessNCDEXFAODelBCastRequest(l_objNCDEXFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNCDEXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNCDEXSpotDel.Count>0)
			{
				if(ProcessNCDEXSpotDelBCastRequest(l_objNCDEXSpotDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey"," ProcessNCDEXSpotDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objCOMEXDel.Count>0)
			{
				if(ProcessCOMEXFAODelBCastRequest(l_objCOMEXDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessCOMEXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNYMEXDel.Count>0)
			{
				if(ProcessNYMEXFAODelBCastRequest(l_objNYMEXDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNYMEXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNSEEQDel.Count>0)
			{
				if(ProcessNSEEQDelBCastRequest(l_objNSEEQDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNSEEQDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNSEFAODel.Count>0)
			{
				if(ProcessNSEFAODelBCastRequest(l_objNSEFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNSEFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNSEWDMDel.Count>0)
			{
				if(ProcessNSEWDMDelBCastRequest(l_objNSEWDMDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNSEWDMDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNSECORPBONDDel.Count>0)
			{
				if(ProcessNSECORPBONDDelBCastRequest(l_objNSECORPBONDDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNSECORPBONDDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objNCXFAODel.Count>0)
			{
				if(ProcessNCXFAODelBCastRequest(l_objNCXFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessNCXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objMCXSEFATouchline.Count>0)
			{
				if(ProcessMCXSEFADelBCastRequest(l_objMCXSEFATouchline,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessMCXSEFADelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			// The four lists for segment 24 map to four distinct processors. Their order here
			// differs from the order of the case labels above, which has no effect because at most
			// one list is filled.
			if(l_objCCILDel.Count>0)
			{
				if(ProcessCCILRBINDSOMDelBcast(l_objCCILDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessCCILRBINDSOMDelBcast() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objCCILCROMSDel.Count>0)
			{
				if(ProcessCCILCROMSDelBcast(l_objCCILCROMSDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessCCILCROMSDelBcast() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objCCILRBINDSCALLMONEYDel.Count>0)
			{
				if(ProcessCCILRBINDSCALLMONEYDelBCast(l_objCCILRBINDSCALLMONEYDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessCCILRBINDSCALLMONEYDelBCast() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objCCILCBLODel.Count>0)
			{
				if(ProcessCCILCBLODelBCast(l_objCCILCBLODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessCCILCBLODelBCast() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objSMXDel.Count>0)
			{
				if(ProcessSMXFAODelBCastRequest(l_objSMXDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessSMXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objLIFFETouchline.Count>0)
			{
				if(ProcessLIFFEFAODelBCastRequest(l_objLIFFETouchline,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessLIFFEFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objDGCXFAODel.Count>0)
			{
				if(ProcessDGCXFAODelBCastRequest(l_objDGCXFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessDGCXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objGBOTFAODel.Count>0)
			{
				if(ProcessGBOTFAODelBCastRequest(l_objGBOTFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessGBOTFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objBFXFAODel.Count>0)
			{
				if(ProcessBFXFAODelBCastRequest(l_objBFXFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessBFXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			// Keys from the MS_ID_USE branch reach ProcessBCXFAODelBCastRequest through
			// l_objBCXFAODel.
			if(l_objBCXFAODel.Count>0)
			{
				if(ProcessBCXFAODelBCastRequest(l_objBCXFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessBCXFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objDCEFAODel.Count>0)
			{
				if(ProcessDCEFAODelBCastRequest(l_objDCEFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessDCEFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objCSEEQTouchline.Count>0)
			{
				if(ProcessCSEEQDelBCastRequest(l_objCSEEQTouchline,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessCSEEQDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}

			// Each LME sub-segment has its own list and processor, so a metal, plastic or steel
			// key goes only to its matching delete.
			if(l_objLMEMetalDel.Count>0)
			{
				if(ProcessLMEMetalDelBCastRequest(l_objLMEMetalDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessLMEMetalDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objLMEPlasticDel.Count>0)
			{
				if(ProcessLMEPlasticDelBCastRequest(l_objLMEPlasticDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessLMEPlasticDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objLMMESteelDel.Count>0)
			{
				if(ProcessLMESteelDelBCastRequest(l_objLMMESteelDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessLMESteelDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			// The three ICE sub-segments are likewise kept apart, each with its own list and
			// processor.
			if(l_objICEFAODel.Count>0)
			{
				if(ProcessICEFAODelBCastRequest(l_objICEFAODel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessICEFAODelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objICECommodityDel.Count>0)
			{
				if(ProcessICECommodityDelBCastRequest(l_objICECommodityDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessICECommodityDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			if(l_objICEEUROPECommodityDel.Count>0)
			{
				if(ProcessICEEUROPECommodityDelBCastRequest(l_objICEEUROPECommodityDel,1)==-1)
				{
					TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessTimeNSellsBCastDeleteKey()"," ProcessICEEUROPECommodityDelBCastRequest() Failed.",ErrorLog.ERROR_SEVERITY_ALERT);
					return(-1);
				}
			}
			// Reached when every step succeeded. This also covers the cases where nothing was
			// queued: an unmatched segment or sub-segment, or a rebuilt key absent from
			// m_objHashTimeNSalesKeyInfo.
			return(0);
		}

		#endregion
	}
}
