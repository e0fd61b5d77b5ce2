/*
 * Turns one pipe-delimited scrip key into the scrip or index record it names, and hands that
 * record and a possibly rewritten key to a CFrmIntradayHistory object.
 * GetIntradayHistoryProfileData first strips an optional "N@@" contract-type prefix. It then reads
 * exchange, segment and instrument from the first three fields and switches on them to a branch
 * that checks the user's privilege, parses the remaining fields and asks that exchange's data
 * object for the record. Many futures branches first swap the requested expiry or symbol for the
 * near, middle or far entry of a list filled by m_objfrmPortfolio_m_eventGetExpiry, and several
 * ask CCommonFunctions.CheckForExpiry against m_nTimeStamp before fetching. Whatever is found goes
 * into a CLINKLIST, the key fields are joined back into f_strReturnKey, and both go to
 * ProcessProfileSearchInfo. Every failed lookup, and most denied privileges, return -1 before that
 * point.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Dynamic;

using TickerPlant_UI;
using TickerPlant_Common;

using TickerPlant_Global;          //For Global Database 
using TickerPlant_ICEX;            //For ICEX Database
using TickerPlant_MCX;             //For MCX Database
using TickerPlant_NCDEX;           //For NCDEX Database
using TickerPlant_BSE;             //For BSE Database
using TickerPlant_COMEX;           //For COMEX Database(NEW)
using TickerPlant_NYMEX;           //For NYMEX Database(NEW)
using TickerPlant_NSE;             //For NSE CAPMarket and FAO Database
using TickerPlant_CCIL;            //For CCIL Database
using TickerPlant_NCX;             //For NCX Database(NEW)   
using TickerPlant_PRECIOUSMETAL;   //Precious metal Database(NEW)
using TickerPlant_INTL_FOREX;      //For FOREX market(NEW) 
using TickerPlant_LME;             //For LME(NEW)
using TickerPlant_MCX_SE;          //For MCX_SX Database(NEW)
using TickerPlant_MoneyMarket;     //For MonEy Database(NEW)
using TickerPlant_TPContributors;  //For TPContributors Database(NEW)
using TickerPlant_Tullett;		   //For Tullett Database(NEW)
using TickerPlant_FIMMDA;          //For FIMMDA
using TickerPlant_NorviNor; //For NorviNor
using TickerPlant_DowJonesNews;    //For DowJonesNews
using TickerPlant_TPContentsNews;  //For TPContentsNews
using TickerPlant_GeneralFeed;     //For GeneralFeed
using TickerPlant_SGX;			   //For SGX
using TickerPlant_ICE;             //For ICE(NEW)
using TickerPlant_NMCE;            //For NMCE(NEW)
using TickerPlant_CMOTSNews;       //For CMOTS News
using TickerPlant_CBOT;            // For CBOT Data(NEW)
using TickerPlant_CME;             // For CME Data(NEW)
using TickerPlant_BURSAMALAYSIA;   // For BURSAMALAYSIA Data(NEW)
using TickerPlant_LIFFE;           // For LIFFE Data(NEW)
using TickerPlant_SMX;             // For SMX Data(NEW)
using TickerPlant_BFX;             // For BFX Data(NEW)
using TickerPlant_GBOT;            // For GBOT Data(NEW)
using TickerPlant_USE;             // For USE Data(NEW)
using TickerPlant_DGCX;            // For DGCX Data(NEW)
using TickerPlant_ECOIND;          // For ECOINDIA Data(NEW)       
using TickerPlant_DCE;             // For DCE Data(NEW)
using TickerPlant_CSE;             // For CSE Data(NEW)
using TickerPlant_ACE;             // For ACE Data(NEW)
using TickerPlant_MCX_SE;          // For MCXSE Data(NEW)
using TickerPlant_NSEL;             // For NSEL Data(NEW)


namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region Private Member Methods
		/// <summary>
		/// Returns 0 when the key is empty or once the result, possibly an empty list, has been
		/// passed on. Returns -1 when a privilege check, a lookup, a key build or an expiry check
		/// fails. f_strReturnKey is only assembled after the switch, so it stays empty on every
		/// early return. Malformed keys are not caught: Convert.ToInt32 throws on non-numeric
		/// fields, and a key with fewer '|' fields than a branch reads throws
		/// IndexOutOfRangeException. f_objIntradayHistory may be null; the key is still rebuilt and
		/// returned, but nothing is notified.
		/// </summary>
		private short GetIntradayHistoryProfileData(string f_strSearhKey,  CFrmIntradayHistory f_objIntradayHistory, ref string f_strReturnKey)
		{
			// Temporary members for donwloading MIXED Scrip
			int l_nExchange,l_nSegment, l_nInstrument;
          
			// Holds the '|' fields of the key after any prefix is removed. Several branches
			// overwrite entries in this array, so the rejoined return key names the contract that
			// was actually resolved, not the one the caller asked for.
			string [] l_strScripKey;

            // Zero means no rollover. A positive value is compared with
            // CCommonConstants.ContractType.Near, Middle and Far, and makes futures branches take
            // an expiry from a list instead of the one in the key. A positive value that matches
            // none of the three leaves the key as given.
            int l_nContractType = 0;

			// Cleared before anything else so that every early return, including the empty-key and
			// -1 paths, leaves the caller an empty string rather than whatever the variable held
			// before the call.
			f_strReturnKey = "";
			// An empty search key is not an error. It returns 0 at once, without building a list
			// or notifying the form.
			if(f_strSearhKey.CompareTo("")==0)
			{
				return 0;
			}

            // Appending an empty string leaves just "@@", so any key containing that marker is
            // treated as prefixed. Example: "3@@A|B|C" yields contract type 3 and the key "A|B|C".
            if (f_strSearhKey.Contains("@@" + ""))
            {
                // The text before the first marker must parse as an integer, otherwise
                // Convert.ToInt32 throws FormatException. A prefix of "0" behaves the same as
                // having no prefix.
                l_nContractType = Convert.ToInt32(f_strSearhKey.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                // Only the piece after the first marker is kept. In "3@@A@@B", the key becomes "A"
                // and "B" is dropped.
                f_strSearhKey = f_strSearhKey.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
            }

			// Fields 0 to 2 mean the same thing in every branch. Fields from 3 onward change
			// meaning from branch to branch, and each branch reads only the indexes it needs, so
			// the required field count varies by exchange.
			l_strScripKey=f_strSearhKey.Split('|');
			// Exchange, segment and instrument are parsed as integers, and the switches below
			// compare them against the CCommonConstants enumerations cast to int or short.
			l_nExchange=Convert.ToInt32(l_strScripKey[0]);
			l_nSegment=Convert.ToInt32(l_strScripKey[1]);
			l_nInstrument=Convert.ToInt32(l_strScripKey[2]);

			// Collects the record found by the chosen branch. The code below adds at most one node
			// per call, and the list stays empty when a branch skips the add or the fields match
			// no case.
			CLINKLIST a_Portfolio =new CLINKLIST();

			// Out value shared by the BSE, CCIL and CSE lookups. Only the two BSE branches require
			// it to equal 1 before adding a record; the others ignore it.
			short l_nReturn=0;

			// Assign Tick information to the  Scrip Number comdition which has described below in Switch condition.

			#region switch(l_nExchange) condition....
			switch(l_nExchange)
			{
				// BSE dispatches on instrument alone. The segment field is parsed but not
				// consulted in this case.
				case (short) CCommonConstants.Exchanges.BSE:
					switch(l_nInstrument)
					{
						// BSE equity scrip: field 3 is the integer code passed to GetBSEEQScrip.
						case (int) CCommonConstants.BSE_Instruments.BSE_SCRIP:
							#region BSE EQ
							// A result of 0 from IsUserPrivilegesAllowed means access is denied.
							// In this branch, as in most, denial returns -1 immediately without
							// logging.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.BSE,(short)CCommonConstants.BSE_Segments.BSE_EQ)==0)
							{
								return -1;
							}
							
							//Temp class which is used to get over write the earlier data
							CTickerPlantBSEEQScripInfo a_BSEEQ = new CTickerPlantBSEEQScripInfo();
							
							// For BSE Equity downloading Script in memory..
							if(-1==m_objBSEDataInfo.GetBSEEQScrip(Convert.ToInt32(l_strScripKey[3]),ref l_nReturn, ref a_BSEEQ))
							{
								// The lookup failure is logged under this method's name before
								// returning -1.
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetBSEEQScrip() Failed .",1);
								return -1;
							}
							// Success from the call is not enough here: l_nReturn must also be 1,
							// otherwise nothing is added and the method still ends with 0.
							if (1 == l_nReturn && a_BSEEQ != null)
							{
								a_Portfolio.AddNode(a_BSEEQ);
							}

							break;
							#endregion
						// BSE index: field 3 is the index code.
						case (int) CCommonConstants.BSE_Instruments.BSE_INDEX:
							#region BSE Index
							// Access is refused only when both the BSE equity and BSE index
							// privileges are 0, so holding either one is enough.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.BSE,(short)CCommonConstants.BSE_Segments.BSE_EQ)==0 &&  m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.BSE,(short)CCommonConstants.BSE_Segments.BSE_INDEX)==0)
							{
								return -1;
							}
							//for Gettin BSE Index
							CTerminalGarnoTecMasterInfo a_GarnoTecInfo =new CTerminalGarnoTecMasterInfo(); 
							// The index record is a CTerminalGarnoTecMasterInfo filled through
							// ref. As with equity, l_nReturn must come back as 1 for the node to
							// be added.
							if(-1==m_objBSEDataInfo.GetBSEEQIndexMasterRecord(Convert.ToInt32(l_strScripKey[3]),ref l_nReturn, ref a_GarnoTecInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetBSEEQIndexMasterRecord() Failed .",1);
								return -1;
							}
							if (1 == l_nReturn && a_GarnoTecInfo != null)
							{
								a_Portfolio.AddNode(a_GarnoTecInfo);
							}
						
							break;
							#endregion
						// Other BSE instrument values add nothing and fall through to the key
						// rebuild, which returns 0.
						default:
							break;
					}
					break;

				// MCX dispatches first on segment and then on instrument, giving four branches:
				// futures scrip, futures index, spot scrip and spot index.
				case (short) CCommonConstants.Exchanges.MCX:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.MCX_Segments.MCX_FUTURES:
							switch(l_nInstrument)
							{
								// MCX futures scrip, the only MCX branch with rollover and an
								// expiry check.
								case (int) CCommonConstants.MCX_Instruments.MCX_SCRIP:
									#region MCX Futures
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX,(short)CCommonConstants.MCX_Segments.MCX_FUTURES)==0)
									{
										return -1;
									}
									// Futures key layout: field 3 instrument type, 4 symbol code,
									// 5 maturity, 6 instrument id, 7 series text. Fields 3 to 6
									// must parse as integers, so the key needs at least eight
									// fields.
									int l_nMCXInstType;
									int l_nMCXSymbol;
									int l_MaturityDate;
									int l_InstrumentID;
									byte[] l_Series;
									l_nMCXInstType = Convert.ToInt32(l_strScripKey[3]);
									l_nMCXSymbol = Convert.ToInt32(l_strScripKey[4]);
									l_MaturityDate = Convert.ToInt32(l_strScripKey[5]);
									l_InstrumentID = Convert.ToInt32(l_strScripKey[6]);
									// The series goes to the lookup as ASCII bytes. Under
									// Encoding.ASCII, any non-ASCII character becomes '?'.
									l_Series = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									short l_nIsExpired=0;
							
									// The branch continues only when the instrument id is 0 or the
									// series is exactly "XX". Example: id 0 with "AB" passes, id 5
									// with "XX" passes, id 5 with "AB" returns -1 without logging.
									if(l_InstrumentID!= 0 && l_strScripKey[7] != "XX")
									{
										return -1;
									}

									// Rollover: with a positive contract type, the maturity and
									// symbol code from the key are replaced by those of one entry
									// in the expiry list.
									if (l_nContractType > 0)
									{
										SortedList l_nExpiryList = new SortedList();
										// The list is requested by exchange, segment and the
										// symbol code as decimal text. Its keys are read as
										// maturities, and the value under each key is read as an
										// object array whose first element is a symbol code.
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											l_nMCXSymbol.ToString(), ref l_nExpiryList);
										// Near takes position 0 in the list's key order, Middle
										// position 1 and Far position 2. Example: with keys 101,
										// 205 and 309, Near picks 101, Middle 205 and Far 309.
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											// Each position is guarded by a count test. With only
											// two entries, Far leaves the key's own maturity and
											// symbol untouched, and with an empty list every
											// choice does.
											if (l_nExpiryList.Count > 0)
											{
												l_MaturityDate = Convert.ToInt32(l_nExpiryList.GetKey(0));
												// The value stored under the chosen maturity is cast
												// to object[], and its first element becomes the
												// symbol code through its text form. A non-numeric
												// element would make Convert.ToInt32 throw.
												l_nMCXSymbol = Convert.ToInt32(((object[])l_nExpiryList
													[l_MaturityDate])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nExpiryList.Count > 1)
											{
												l_MaturityDate = Convert.ToInt32(l_nExpiryList.GetKey(1));
												l_nMCXSymbol = Convert.ToInt32(((object[])l_nExpiryList
													[l_MaturityDate])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nExpiryList.Count > 2)
											{
												l_MaturityDate = Convert.ToInt32(l_nExpiryList.GetKey(2));
												l_nMCXSymbol = Convert.ToInt32(((object[])l_nExpiryList
													[l_MaturityDate])[0].ToString());
											}
										}
									}

									// The check uses the maturity after any rollover and compares
									// it with m_nTimeStamp for this exchange. A -1 result is
									// logged and aborts the call.
									if(-1 == CCommonFunctions.CheckForExpiry(l_nExchange,
										m_nTimeStamp,l_MaturityDate,ref l_nIsExpired))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
										return -1;
									}
									// The record is fetched and listed only when the check sets
									// the flag to 1. With any other flag the branch still
									// succeeds, the list stays empty, and the method returns 0.
									if(l_nIsExpired == 1)
									{
										CTickerPlantMCXScripInfo a_objMCXScripInfo = new CTickerPlantMCXScripInfo();
										// All five values go to the lookup, with the rolled
										// maturity and symbol if rollover happened, and the record
										// is filled through ref.
										if(-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(l_nMCXInstType,l_nMCXSymbol,l_Series,
											l_MaturityDate,l_InstrumentID,ref a_objMCXScripInfo))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetMCXFAOScripInfo() Failed .",1);
											return -1;
										}
										if(a_objMCXScripInfo!=null)
										{
											a_Portfolio.AddNode(a_objMCXScripInfo);
										}
									}
									// Field 5 receives the maturity that was checked, so the
									// return key carries a rolled-over maturity even when nothing
									// was added.
									l_strScripKey[5] = l_MaturityDate.ToString();
									break;
									#endregion
								// MCX futures index: field 3 is the index token, passed together
								// with the parsed exchange and segment.
								case (int) CCommonConstants.MCX_Instruments.MCX_INDEX:
									#region MCX Index
									// The futures privilege gates the index, and there is no
									// rollover or expiry step.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX,(short)CCommonConstants.MCX_Segments.MCX_FUTURES)==0)
									{
										return -1;
									}
									//for getting MCX Index
									CTerminalMCXIndexMasterInfo l_MCXIndexInfo =new CTerminalMCXIndexMasterInfo(); 
									// The record is filled through ref; a non-null result is
									// listed, with no l_nReturn test.
									if(-1==m_objMCXDataInfo.GetMCXIndexMasterRecord(l_nExchange,l_nSegment,
										Convert.ToInt32(l_strScripKey[3]),ref l_MCXIndexInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetMCXIndexMasterRecord() Failed .",1);
										return -1;
									}
									if (l_MCXIndexInfo != null)
									{
										a_Portfolio.AddNode(l_MCXIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
						// MCX spot segment: no maturity is involved, so there is no rollover or
						// expiry check.
						case (int) CCommonConstants.MCX_Segments.MCX_SPOT:
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.MCX_Instruments.MCX_SCRIP:
									#region MCX Spot
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX,(short)CCommonConstants.MCX_Segments.MCX_SPOT)==0)
									{
										return -1;
									}
									// Spot key: field 3 instrument and field 4 symbol code, both
									// integers.
									int l_nMCXSpotInst = Convert.ToInt32(l_strScripKey[3]);
									int l_nMCXSpotSymbol = Convert.ToInt32(l_strScripKey[4]);
									CTickerPlantMCXScripInfo a_objMCXSpotScripInfo = new CTickerPlantMCXScripInfo();
									// A -1 from the spot lookup is logged and aborts; otherwise a
									// non-null record is listed.
									if(-1 == m_objMCXDataInfo.GetMCXSpotScripInfo(l_nMCXSpotInst,l_nMCXSpotSymbol,ref a_objMCXSpotScripInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetMCXSpotScripInfo() Failed .",1);
										return -1;
									}
									if(a_objMCXSpotScripInfo!=null)
									{
										a_Portfolio.AddNode(a_objMCXSpotScripInfo);
									}
									break;
									#endregion
								// Spot index: field 3 is the token, and the same index-master
								// lookup as futures is used, with the parsed segment telling the
								// two apart.
								case (int) CCommonConstants.MCX_Instruments.MCX_INDEX:
									#region MCX Spot Index
									// This check uses the MCX futures privilege, not the spot one.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX,(short)CCommonConstants.MCX_Segments.MCX_FUTURES)==0)
									{
										return -1;
									}
									CTerminalMCXIndexMasterInfo l_MCXSpotIndexInfo =new CTerminalMCXIndexMasterInfo(); 
									if(-1==m_objMCXDataInfo.GetMCXIndexMasterRecord(l_nExchange,l_nSegment,
										Convert.ToInt32(l_strScripKey[3]),ref l_MCXSpotIndexInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetMCXIndexMasterRecord() Failed .",1);
										return -1;
									}
									if (l_MCXSpotIndexInfo != null)
									{
										a_Portfolio.AddNode(l_MCXSpotIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
					default:
						break;
				}
					break;
					
				// NCDEX has the same layout as MCX: segment, then instrument, with futures,
				// futures index, spot and spot index branches.
				case (int) CCommonConstants.Exchanges.NCDEX:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.NCDEX_Segments.NCDEX_FUTURES:
							switch(l_nInstrument)
							{
								// NCDEX futures scrip: rollover and expiry check as in MCX, but
								// rollover replaces the series rather than the symbol.
								case (int) CCommonConstants.NCDEX_Instruments.NCDEX_SCRIP:
									#region NCDEX FUTURES
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NCDEX,(short)CCommonConstants.NCDEX_Segments.NCDEX_FUTURES)==0)
									{
										return -1;
									}
							
									// Key layout: field 3 instrument id, 4 symbol, 5 maturity, 6
									// series id, 7 instrument name, 9 series. Field 8 is not read,
									// but the key still needs at least ten fields.
									int l_nInstID;
									byte[] l_btSymbol;
									int l_nMaturity;
									int l_nSeriesID;
									byte[] l_btInstName;
									byte[] l_btSeries;

									l_nInstID = Convert.ToInt32(l_strScripKey[3]);
									// Symbol, instrument name and series go to the lookup as ASCII
									// bytes; instrument id, maturity and series id are integers.
									l_btSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									l_nMaturity = Convert.ToInt32(l_strScripKey[5]);
									l_nSeriesID = Convert.ToInt32(l_strScripKey[6]);
									l_btInstName = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									l_btSeries = Encoding.ASCII.GetBytes(l_strScripKey[9]);
							
									short l_nNCDEXIsExpired=0;

									if (l_nContractType > 0)
									{
										// The series bytes are trimmed of trailing null
										// characters, and the resulting text names the list of
										// expiries to request.
										string l_strNCDEXSeries = CCommonFunctions.RemoveTrailingNullChar(l_btSeries);
										SortedList l_nNCDEXExpiryList = new SortedList();
										// This overload takes no instrument id, only exchange,
										// segment and the series text.
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											l_strNCDEXSeries, ref l_nNCDEXExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nNCDEXExpiryList.Count > 0)
											{
												// Near, Middle and Far take positions 0, 1 and 2 in
												// key order; the chosen key becomes the maturity.
												l_nMaturity = Convert.ToInt32(l_nNCDEXExpiryList.GetKey(0));
												// The first element stored under that maturity is
												// re-encoded to ASCII bytes and replaces the series
												// sent to the lookup. A list that is too short keeps
												// the key's series.
												l_btSeries = Encoding.ASCII.GetBytes(((object[])l_nNCDEXExpiryList
													[l_nMaturity])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nNCDEXExpiryList.Count > 1)
											{
												l_nMaturity = Convert.ToInt32(l_nNCDEXExpiryList.GetKey(1));
												l_btSeries = Encoding.ASCII.GetBytes(((object[])l_nNCDEXExpiryList
													[l_nMaturity])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nNCDEXExpiryList.Count > 2)
											{
												l_nMaturity = Convert.ToInt32(l_nNCDEXExpiryList.GetKey(2));
												l_btSeries = Encoding.ASCII.GetBytes(((object[])l_nNCDEXExpiryList
													[l_nMaturity])[0].ToString());
											}
										}
									}

									// The check passes the NCDEX constant, which equals the parsed
									// exchange in this case. A -1 result is logged and aborts.
									if(-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.Exchanges.NCDEX,m_nTimeStamp,l_nMaturity,ref l_nNCDEXIsExpired))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
										return -1;
									}
									// As with MCX, only a flag of 1 leads to the fetch and the
									// add; any other value leaves the list empty.
									if(l_nNCDEXIsExpired == 1)
									{
										CTickerPlantNCDEXScripInfo a_objNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
										// Six values identify the contract. Any rollover reaches
										// the lookup through the maturity and series.
										if(-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(l_nInstID,
											l_btSymbol,l_nMaturity,l_nSeriesID,l_btInstName,l_btSeries,
											ref a_objNCDEXScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNCDEXFAOScripInfo() Failed .",1);
											return -1;
										}
										if(a_objNCDEXScripInfo != null)
										{
											a_Portfolio.AddNode(a_objNCDEXScripInfo);
										}
									}
									// Field 5 receives the checked maturity so the return key
									// reflects rollover.
									l_strScripKey[5] = l_nMaturity.ToString();
									break;
									#endregion
								// NCDEX futures index: field 3 is the integer token, gated by the
								// futures privilege.
								case (int) CCommonConstants.NCDEX_Instruments.NCDEX_INDEX:
									#region NCDEX_INDEX
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NCDEX,(short)CCommonConstants.NCDEX_Segments.NCDEX_FUTURES)==0)
									{
										return -1;
									}
									//for getting NCDEX Index
									int l_nNCDEXIndexToken;
									l_nNCDEXIndexToken = Convert.ToInt32(l_strScripKey[3]);
									CTickerPlantNCDEXIndexMasterInfo l_NCDEXIndexInfo =new CTickerPlantNCDEXIndexMasterInfo(); 
									// The lookup receives exchange and segment as parsed, so the
									// same call also serves the spot index below.
									if(-1==m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(l_nExchange,l_nSegment,l_nNCDEXIndexToken,ref l_NCDEXIndexInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNCDEXIndexMasterRecord() Failed .",1);
										return -1;
									}
									if (l_NCDEXIndexInfo != null)
									{
										a_Portfolio.AddNode(l_NCDEXIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
						case (int) CCommonConstants.NCDEX_Segments.NCDEX_SPOT:
							switch(l_nInstrument)
							{
								// NCDEX spot scrip: no maturity, rollover or expiry check.
								case (int) CCommonConstants.NCDEX_Instruments.NCDEX_SCRIP:
									#region NCDEX SPOT
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NCDEX,(short)CCommonConstants.NCDEX_Segments.NCDEX_SPOT)==0)
									{
										return -1;
									}
									// Spot key: field 3 instrument id and field 4 symbol as ASCII
									// bytes.
									int l_nNCDEXSpotInstId = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btNCDEXSpotSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									CTickerPlantNCDEXScripInfo a_objNCDEXSpotScripInfo = new CTickerPlantNCDEXScripInfo();
									// A -1 is logged and aborts; otherwise a non-null record is
									// listed.
									if(-1 == m_objNCDEXDataInfo.GetNCDEXSpotScripInfo(l_nNCDEXSpotInstId,l_btNCDEXSpotSymbol,ref a_objNCDEXSpotScripInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNCDEXSpotScripInfo() Failed . ",1);
										return -1;
									}
									if(a_objNCDEXSpotScripInfo != null)
									{
										a_Portfolio.AddNode(a_objNCDEXSpotScripInfo);
									}
									break;
									#endregion
								// Spot index: field 3 token, same index-master lookup as futures
								// with the spot segment value.
								case (int) CCommonConstants.NCDEX_Instruments.NCDEX_INDEX:
									#region NCDEX SPOT INDEX
									// Like MCX, the spot index is gated by the futures privilege.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NCDEX,(short)CCommonConstants.NCDEX_Segments.NCDEX_FUTURES)==0)
									{
										return -1;
									}
									int l_nNCDEXSpotIndexToken = Convert.ToInt32(l_strScripKey[3]);
									CTickerPlantNCDEXIndexMasterInfo l_NCDEXSpotIndexInfo =new CTickerPlantNCDEXIndexMasterInfo(); 
									if(-1==m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord(l_nExchange,l_nSegment,l_nNCDEXSpotIndexToken,ref l_NCDEXSpotIndexInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNCDEXIndexMasterRecord() Failed .",1);
										return -1;
									}
									if (l_NCDEXSpotIndexInfo != null)
									{
										a_Portfolio.AddNode(l_NCDEXSpotIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
						default:
							break;
					}
					break;
				// COMEX dispatches on instrument only. The key carries an instrument id and a
				// symbol, there is no expiry check, and rollover replaces only the symbol.
				case (int) CCommonConstants.Exchanges.COMEX:
					switch(l_nInstrument)
					{
						case (int) CCommonConstants.COMEX_Instruments.COMEX_FUTURES:
							#region COMEX FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.COMEX,(short)CCommonConstants.COMEX_Segments.COMEX_FUTURES)==0)
							{
								return -1;
							}
							// Field 3 is the instrument id and field 4 the symbol bytes. No other
							// fields are read, so a five-field key is enough.
							int l_nCOMEXInstId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_btCOMEXSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							// Starts at 0 and changes only during rollover, where it serves as the
							// key for reading the list. The lookup below takes only id and symbol.
							int l_nCOMEXExpiry = 0;

							if (l_nContractType > 0)
							{
								// The symbol is trimmed of trailing nulls before it names the list
								// to request.
								string l_strCOMEXSymbol = CCommonFunctions.RemoveTrailingNullChar(l_btCOMEXSymbol);
								SortedList l_nCOMEXExpiryList = new SortedList();
								// This overload also passes the instrument id, unlike the MCX and
								// NCDEX requests.
								m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
									l_strCOMEXSymbol, l_nCOMEXInstId, ref l_nCOMEXExpiryList);
								if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
								{
									// Position 0, 1 or 2 in key order for Near, Middle or Far. A
									// shorter list keeps the symbol from the key.
									if (l_nCOMEXExpiryList.Count > 0)
									{
										l_nCOMEXExpiry = Convert.ToInt32(l_nCOMEXExpiryList.GetKey(0));
										// The first element stored under the chosen expiry is
										// re-encoded as the new symbol bytes.
										l_btCOMEXSymbol = Encoding.ASCII.GetBytes(((object[])l_nCOMEXExpiryList
											[l_nCOMEXExpiry])[0].ToString());
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Middle))
								{
									if (l_nCOMEXExpiryList.Count > 1)
									{
										l_nCOMEXExpiry = Convert.ToInt32(l_nCOMEXExpiryList.GetKey(1));
										l_btCOMEXSymbol = Encoding.ASCII.GetBytes(((object[])l_nCOMEXExpiryList
											[l_nCOMEXExpiry])[0].ToString());
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Far))
								{
									if (l_nCOMEXExpiryList.Count > 2)
									{
										l_nCOMEXExpiry = Convert.ToInt32(l_nCOMEXExpiryList.GetKey(2));
										l_btCOMEXSymbol = Encoding.ASCII.GetBytes(((object[])l_nCOMEXExpiryList
											[l_nCOMEXExpiry])[0].ToString());
									}
								}
							}

							CTickerPlantCOMEXScripInfo l_objCOMEXScrip = new CTickerPlantCOMEXScripInfo();
							// The symbol, rolled or not, identifies the contract. A -1 is logged
							// and aborts.
							if(-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(l_nCOMEXInstId,l_btCOMEXSymbol,ref l_objCOMEXScrip))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetCOMEXFAOScripInfo() Failed .",1);
								return -1;
							}
							if(l_objCOMEXScrip != null)
							{
								a_Portfolio.AddNode(l_objCOMEXScrip);
							}
							// Field 4 receives the symbol that was looked up, trimmed of trailing
							// nulls, so the return key names the rolled contract.
							l_strScripKey[4] = CCommonFunctions.RemoveTrailingNullChar(l_btCOMEXSymbol).ToString();
							break;
							#endregion
						default:
							break;
					}
					break;
				// NYMEX repeats the COMEX flow step for step, with its own privilege, data object
				// and record type.
				case (int) CCommonConstants.Exchanges.NYMEX:
					switch(l_nInstrument)
					{
						case (int) CCommonConstants.NYMEX_Instruments.NYMEX_FUTURES:
							#region NYMEX FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NYMEX,(short)CCommonConstants.NYMEX_Segments.NYMEX_FUTURES)==0)
							{
								return -1;
							}
							// Field 3 instrument id, field 4 symbol, and an expiry starting at 0
							// that is used only to read the list.
							int l_nNYMEXInstId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_btNYMEXSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							int l_nNYMEXExpiry = 0;

							if (l_nContractType > 0)
							{
								// The trimmed symbol and the instrument id request the expiry
								// list.
								string l_strNYMEXSymbol = CCommonFunctions.RemoveTrailingNullChar(l_btNYMEXSymbol);
								SortedList l_nNYMEXExpiryList = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
									l_strNYMEXSymbol, l_nNYMEXInstId, ref l_nNYMEXExpiryList);
								if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
								{
									if (l_nNYMEXExpiryList.Count > 0)
									{
										l_nNYMEXExpiry = Convert.ToInt32(l_nNYMEXExpiryList.GetKey(0));
										// On rollover, the entry's first element replaces the
										// symbol.
										l_btNYMEXSymbol = Encoding.ASCII.GetBytes(((object[])l_nNYMEXExpiryList
											[l_nNYMEXExpiry])[0].ToString());
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Middle))
								{
									if (l_nNYMEXExpiryList.Count > 1)
									{
										l_nNYMEXExpiry = Convert.ToInt32(l_nNYMEXExpiryList.GetKey(1));
										l_btNYMEXSymbol = Encoding.ASCII.GetBytes(((object[])l_nNYMEXExpiryList
											[l_nNYMEXExpiry])[0].ToString());
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Far))
								{
									if (l_nNYMEXExpiryList.Count > 2)
									{
										l_nNYMEXExpiry = Convert.ToInt32(l_nNYMEXExpiryList.GetKey(2));
										l_btNYMEXSymbol = Encoding.ASCII.GetBytes(((object[])l_nNYMEXExpiryList
											[l_nNYMEXExpiry])[0].ToString());
									}
								}
							}

							CTickerPlantNYMEXScripInfo l_objNYMEXScrip = new CTickerPlantNYMEXScripInfo();
							// The lookup sees only id and symbol; a failure is logged and returns
							// -1.
							if(-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(l_nNYMEXInstId,l_btNYMEXSymbol,ref l_objNYMEXScrip))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNYMEXFAOScripInfo() Failed .",1);
								return -1;
							}
							if(l_objNYMEXScrip != null)
							{
								a_Portfolio.AddNode(l_objNYMEXScrip);
							}
							// Field 4 carries the resolved, trimmed symbol into the return key.
							l_strScripKey[4] = CCommonFunctions.RemoveTrailingNullChar(l_btNYMEXSymbol).ToString();
							break;
							#endregion
						default:
							break;
					}
					break;
				// NSE has three segments: equity (scrip and index chosen by instrument), FAO (no
				// instrument test) and WDM (privilege checked before the instrument switch).
				case (int) CCommonConstants.Exchanges.NSE:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.NSE_Segments.NSE_EQ:
							switch(l_nInstrument)
							{
								// NSE equity scrip: field 3 token, field 4 symbol bytes.
								case (int) CCommonConstants.NSE_Instruments.NSE_SCRIP:
									#region NSE EQ
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NSE,(short)CCommonConstants.NSE_Segments.NSE_EQ)==0)
									{
										return -1;
									}
									int l_nNSEToken = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btNSESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									CTickerPlantNSEEQScripInfo a_objNSEEQ = new CTickerPlantNSEEQScripInfo();
									// The third argument is the byte value of the character 'N'. A
									// failed lookup returns -1 without logging.
									if(-1 == m_objNSEDataInfo.GetNSEEQScrip(l_nNSEToken,l_btNSESymbol,Convert.ToByte('N'),ref a_objNSEEQ))
									{
										return -1;
									}
									if(a_objNSEEQ != null)
									{
										a_Portfolio.AddNode(a_objNSEEQ);
									}
									break;
									#endregion
								// NSE index: field 3 token, passed with exchange and segment.
								case (int) CCommonConstants.NSE_Instruments.NSE_INDEX:
									#region NSE Index
									// Access is refused only when both the NSE equity and NSE
									// index privileges are 0.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NSE,(short)CCommonConstants.NSE_Segments.NSE_EQ)==0 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NSE,(short)CCommonConstants.NSE_Segments.NSE_INDEX)==0)
									{
										return -1;
									}
									int l_nNSEIndexToken = Convert.ToInt32(l_strScripKey[3]);
									CTickerPlantNSEEQIndexMasterInfo l_NSEIndexInfo = new CTickerPlantNSEEQIndexMasterInfo();
									// A failure returns -1 unlogged; a non-null record is listed.
									if(-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(l_nExchange,l_nSegment,l_nNSEIndexToken,ref l_NSEIndexInfo))
									{
										return -1;
									}
									if(l_NSEIndexInfo != null)
									{
										a_Portfolio.AddNode(l_NSEIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
						// NSE FAO applies to every instrument value in this segment, since it has
						// no inner switch.
						case (int) CCommonConstants.NSE_Segments.NSE_FAO:
							#region NSE FAO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NSE,(short)CCommonConstants.NSE_Segments.NSE_FAO)==0)
							{
								return -1;
							}
							// FAO key: field 3 instrument id, 4 symbol, 5 expiry, 6 strike as an
							// integer, 7 option text. The key needs at least eight fields.
							int l_nNSEFAOInstId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_btNSEFAOSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							int l_nNSEFAOExpiry = Convert.ToInt32(l_strScripKey[5]);
							int l_nNSEFAOStrike = Convert.ToInt32(l_strScripKey[6]);
							byte[] l_btNSEFAOOption = Encoding.ASCII.GetBytes(l_strScripKey[7]);
							// The expiry request uses the raw field text for the symbol, without
							// the null trimming other branches apply.
							string l_strNSEFAOSymbol = l_strScripKey[4].ToString();

							if (l_nContractType > 0)
							{
								// The list here is an ArrayList whose elements are the expiries
								// themselves, so rollover changes only the expiry. Symbol, strike
								// and option stay as given.
								ArrayList l_nNSEFAOExpiryList = new ArrayList();
								m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
									l_strNSEFAOSymbol, l_nNSEFAOInstId, ref l_nNSEFAOExpiryList);
								if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
								{
									if (l_nNSEFAOExpiryList.Count > 0)
									{
										// Element 0, 1 or 2, in the order the list was filled, for
										// Near, Middle or Far. A shorter list keeps the key's
										// expiry.
										l_nNSEFAOExpiry = Convert.ToInt32(l_nNSEFAOExpiryList[0]);
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Middle))
								{
									if (l_nNSEFAOExpiryList.Count > 1)
									{
										l_nNSEFAOExpiry = Convert.ToInt32(l_nNSEFAOExpiryList[1]);
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Far))
								{
									if (l_nNSEFAOExpiryList.Count > 2)
									{
										l_nNSEFAOExpiry = Convert.ToInt32(l_nNSEFAOExpiryList[2]);
									}
								}
							}

							CTickerPlantNSEFAOScripInfo a_objNSEFAO = new CTickerPlantNSEFAOScripInfo();
							// There is no expiry check; the contract is looked up directly, and a
							// -1 is logged and aborts.
							if(-1 == m_objNSEDataInfo.GetNSEFAOScrip(l_nNSEFAOInstId,l_btNSEFAOSymbol,l_nNSEFAOExpiry,l_nNSEFAOStrike,l_btNSEFAOOption,ref a_objNSEFAO))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNSEFAOScrip() Failed .",1);
								return -1;
							}
							if(a_objNSEFAO != null)
							{
								a_Portfolio.AddNode(a_objNSEFAO);
							}
							// Field 5 carries the possibly rolled expiry into the return key.
							l_strScripKey[5] = l_nNSEFAOExpiry.ToString();
							break;
							#endregion
						// NSE WDM segment.
						case (int) CCommonConstants.NSE_Segments.NSE_WDM:
							#region NSE WDM
							// The privilege is tested before the instrument switch, so a denied
							// user gets -1 even for instrument values the switch would otherwise
							// ignore.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NSE,(short)CCommonConstants.NSE_Segments.NSE_WDM)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.NSE_Instruments.NSE_SCRIP:
									// WDM scrip: field 3 token, field 4 symbol. A -1 from the
									// lookup returns -1 without logging.
									int l_nNSEWDMToken = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btNSEWDMSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									CTickerPlantNSEWDMScripInfo a_objNSEWDM = new CTickerPlantNSEWDMScripInfo();
									if(-1 == m_objNSEDataInfo.GetNSEWDMScrip(l_nNSEWDMToken,l_btNSEWDMSymbol,ref a_objNSEWDM))
									{
										return -1;
									}
									if(a_objNSEWDM != null)
									{
										a_Portfolio.AddNode(a_objNSEWDM);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// NCX is switched on segment only. Its futures branch uses the NSE FAO field
				// layout and an ArrayList of expiries, and adds an expiry check like MCX.
				case (int) CCommonConstants.Exchanges.NCX:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.NCX_Segments.NCX_FUTURES:
							#region NCX FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NCX,(short)CCommonConstants.NCX_Segments.NCX_FUTURES)==0)
							{
								return -1;
							}
							// Key: field 3 instrument id, 4 symbol, 5 expiry, 6 strike, 7 option.
							// Strike and expiry must be integers.
							int l_nNCXInstId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_btNCXSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							int l_nNCXExpiry = Convert.ToInt32(l_strScripKey[5]);
							int l_nNCXStrike = Convert.ToInt32(l_strScripKey[6]);
							byte[] l_btNCXOption = Encoding.ASCII.GetBytes(l_strScripKey[7]);

							if (l_nContractType > 0)
							{
								ArrayList l_nNCXExpiryList = new ArrayList();
								// The symbol bytes are trimmed of trailing nulls and, with the
								// instrument id, request the list of expiries.
								m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
									CCommonFunctions.RemoveTrailingNullChar(l_btNCXSymbol), l_nNCXInstId, ref l_nNCXExpiryList);
								if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
								{
									if (l_nNCXExpiryList.Count > 0)
									{
										// Rollover replaces only the expiry, with element 0, 1 or
										// 2 for Near, Middle or Far.
										l_nNCXExpiry = Convert.ToInt32(l_nNCXExpiryList[0]);
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Middle))
								{
									if (l_nNCXExpiryList.Count > 1)
									{
										l_nNCXExpiry = Convert.ToInt32(l_nNCXExpiryList[1]);
									}
								}
								else if (l_nContractType == Convert.ToInt32(
									CCommonConstants.ContractType.Far))
								{
									if (l_nNCXExpiryList.Count > 2)
									{
										l_nNCXExpiry = Convert.ToInt32(l_nNCXExpiryList[2]);
									}
								}
							}
							// Field 5 takes the resolved expiry before the check. The return key
							// is built only after the switch, so a failed check still leaves it
							// empty.
							l_strScripKey[5] = l_nNCXExpiry.ToString();

							short l_nNCXIsExpired = 0;
							// Any -1 from the check is logged and aborts.
							if(-1 == CCommonFunctions.CheckForExpiry(l_nExchange,m_nTimeStamp,l_nNCXExpiry,ref l_nNCXIsExpired))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
								return -1;
							}
							// Only a flag of 1 leads to the fetch and the add; otherwise the call
							// succeeds with an empty list.
							if(l_nNCXIsExpired == 1)
							{
								CTickerPlantNCXFAOScripInfo a_objNCXScripInfo = new CTickerPlantNCXFAOScripInfo();
								// A -1 from the lookup is logged and returns -1.
								if(-1 == m_objNCXDataInfo.GetNCXFAOScrip(l_nNCXInstId,l_btNCXSymbol,l_nNCXExpiry,l_nNCXStrike,l_btNCXOption,ref a_objNCXScripInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNCXFAOScrip() Failed .",1);
									return -1;
								}
								if(a_objNCXScripInfo != null)
								{
									a_Portfolio.AddNode(a_objNCXScripInfo);
								}
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// Precious metals are switched on segment, with a single spot branch.
				case (int) CCommonConstants.Exchanges.PRECIOUSMETAL:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.PRECIOUSMETAL_Segments.PRECIOUSMETAL_SPOT:
							#region PRECIOUS METAL
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.PRECIOUSMETAL,(short)CCommonConstants.PRECIOUSMETAL_Segments.PRECIOUSMETAL_SPOT)==0)
							{
								return -1;
							}
							// Field 3 is the id and field 4 the symbol bytes.
							int l_nPreciousMetalId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_btPreciousMetalSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							CTickerPlantPreciousMetalScripInfo l_objPreciousMetalScrip = new CTickerPlantPreciousMetalScripInfo();
							// The record goes to the lookup without ref, so the lookup fills the
							// instance created just above. A failure is logged and returns -1.
							if(-1 == m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(l_nPreciousMetalId,l_btPreciousMetalSymbol,l_objPreciousMetalScrip))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetPreciousMetalScripInfo() Failed.",1);
								return -1;
							}
							if(l_objPreciousMetalScrip != null)
							{
								a_Portfolio.AddNode(l_objPreciousMetalScrip);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// Spot forex is switched on segment, with spot and futures branches.
				case (int) CCommonConstants.Exchanges.SPOT_FOREX:
					// A single record instance is created before the switch and shared by both
					// branches. It goes to the lookups without ref and is filled in place.
					CTickerPlantIntlFOREXScripInfo l_objIntlFOREX = new CTickerPlantIntlFOREXScripInfo();
					switch(l_nSegment)
					{
						// Spot segment: field 3 instrument id, field 4 symbol; the lookup called
						// is GetIntlFOREXFwdScripInfo.
						case (int) CCommonConstants.SpotForex_Segments.FOREX_SPOT:
							#region SPOT FOREX
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.SPOT_FOREX,(short)CCommonConstants.SpotForex_Segments.FOREX_SPOT)==0)
							{
								return -1;
							}
							
							int l_nIntlInstId;
							byte[] l_szIntlSymbol = new byte[21];
							l_nIntlInstId = Convert.ToInt32(l_strScripKey[3]);
							l_szIntlSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							
							// A failed lookup returns -1 without logging.
							if(-1 == m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(l_nIntlInstId,l_szIntlSymbol,l_objIntlFOREX))
							{
								return -1;
							}
							if(l_objIntlFOREX != null)
							{
								a_Portfolio.AddNode(l_objIntlFOREX);  
							}
							break;
							#endregion
						// Futures segment: the same two fields and shared record, with
						// GetIntlFOREXSpotScripInfo as the lookup.
						case (int) CCommonConstants.SpotForex_Segments.FOREX_FUTURES:
							#region FOREX FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.SPOT_FOREX,(short)CCommonConstants.SpotForex_Segments.FOREX_FUTURES)==0)
							{
								return -1;
							}
							
							int l_nIntlFutInstId;
							byte[] l_szIntlFutSymbol = new byte[21];
							l_nIntlFutInstId = Convert.ToInt32(l_strScripKey[3]);
							l_szIntlFutSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							
							// Failure again returns -1 unlogged; otherwise the shared record is
							// listed.
							if(-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(l_nIntlFutInstId,l_szIntlFutSymbol,l_objIntlFOREX))
							{
								return -1;
							}
							if(l_objIntlFOREX != null)
							{
								a_Portfolio.AddNode(l_objIntlFOREX);  
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// LME has no segment or instrument switch, so every LME key goes through this one
				// branch.
				case (int ) CCommonConstants.Exchanges.LME:
					#region LME
					CTickerPlantLMEScripInfo l_objLMEScrip =new CTickerPlantLMEScripInfo(); 
					// Every LME key is gated by the LME futures privilege, whatever its segment.
					// The parsed segment is passed to the lookup instead.
					if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.LME,(short)CCommonConstants.LME_Segments.LME_FUTURES)==0)
					{
						return -1;
					}
							
					int l_nLMEInstId;
					byte[] l_szLMESymbol = new byte[21];
					// Field 3 is the instrument id and field 4 the symbol.
					l_nLMEInstId = Convert.ToInt32(l_strScripKey[3]);
					l_szLMESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

					// The lookup takes segment, id and symbol and fills the record through ref; a
					// failure returns -1 unlogged.
					if(-1 == m_objLMEDataInfo.GetLMEScripInfo(l_nSegment,l_nLMEInstId,l_szLMESymbol,ref l_objLMEScrip))
					{
						return -1;
					}
					if(l_objLMEScrip != null)
					{
						a_Portfolio.AddNode(l_objLMEScrip);
					}
					break;

					#endregion
				// TP contributors has five segments that share one layout: field 3 integer key,
				// field 4 symbol bytes, and a CTickerPlantTPContributorsFOREXScripInfo filled in
				// place by a segment-specific lookup.
				case (int) CCommonConstants.Exchanges.TP_CONTRIBUTORS:
					switch(l_nSegment)
					{
						// Futures segment, looked up through GetTPContributorsFWDScripInfo.
						case (int) CCommonConstants.TPContributors_Segments.TP_FOREX_FUTURES:
							#region FOREX FUTURES
							// Each of the five segments checks its own privilege, and in all of
							// them a failed lookup returns -1 without logging.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TP_CONTRIBUTORS,(short)CCommonConstants.TPContributors_Segments.TP_FOREX_FUTURES)==0)
							{
								return -1;
							}
							CTickerPlantTPContributorsFOREXScripInfo a_objTPContributorScrip =new CTickerPlantTPContributorsFOREXScripInfo();
							int l_nTPCInstId;
							l_nTPCInstId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szTPCSymbol = new byte[41];
							l_szTPCSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							// The record is passed without ref and filled in place; a non-null
							// record is listed.
							if(-1 == m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(l_nTPCInstId, l_szTPCSymbol, a_objTPContributorScrip))
							{
								return -1;
							}
							if(a_objTPContributorScrip !=null)
							{
								a_Portfolio.AddNode(a_objTPContributorScrip);
							}
							break;
							#endregion
						// Spot segment: same two fields, looked up through
						// GetTPContributorsSpotScripInfo.
						case (int) CCommonConstants.TPContributors_Segments.TP_FOREX_SPOT:
							#region SPOT FOREX
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TP_CONTRIBUTORS,(short)CCommonConstants.TPContributors_Segments.TP_FOREX_SPOT)==0)
							{
								return -1;
							}
							CTickerPlantTPContributorsFOREXScripInfo l_objSpotScrip = new CTickerPlantTPContributorsFOREXScripInfo();
							int l_nSpotKey;
							l_nSpotKey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szSpotSymbol = new byte[41];
							l_szSpotSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(l_nSpotKey, l_szSpotSymbol, l_objSpotScrip))
							{
								return -1;
							}
							if(l_objSpotScrip !=null)
							{
								a_Portfolio.AddNode(l_objSpotScrip);
							}
							break;
							#endregion
						// MIFOR segment: same two fields, looked up through
						// GetTPContributorsFOREXMIFORScripInfo.
						case (int) CCommonConstants.TPContributors_Segments.TP_FOREX_MIFOR:
							#region FOREX_MIFOR
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TP_CONTRIBUTORS,(short)CCommonConstants.TPContributors_Segments.TP_FOREX_MIFOR)==0)
							{
								return -1;
							}
							CTickerPlantTPContributorsFOREXScripInfo l_objForexMIFORScrip = new CTickerPlantTPContributorsFOREXScripInfo();
							int l_nForexMIFORkey;
							l_nForexMIFORkey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szForexMIFOR = new byte[41];
							l_szForexMIFOR = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXMIFORScripInfo(l_nForexMIFORkey, l_szForexMIFOR, l_objForexMIFORScrip))
							{
								return -1;
							}
							if(l_objForexMIFORScrip !=null)
							{
								a_Portfolio.AddNode(l_objForexMIFORScrip);
							}
							break;
							#endregion
						// MIOIS segment: same two fields, looked up through
						// GetTPContributorsFOREXMIOISScripInfo.
						case (int) CCommonConstants.TPContributors_Segments.TP_FOREX_MIOIS:
							#region FOREX MIOIS
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TP_CONTRIBUTORS,(short)CCommonConstants.TPContributors_Segments.TP_FOREX_MIOIS)==0)
							{
								return -1;
							}
							CTickerPlantTPContributorsFOREXScripInfo l_objForexMIOISScrip = new CTickerPlantTPContributorsFOREXScripInfo();
							int l_nForexMIOISkey;
							l_nForexMIOISkey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szForexMIOIS = new byte[41];
							l_szForexMIOIS = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXMIOISScripInfo(l_nForexMIOISkey, l_szForexMIOIS, l_objForexMIOISScrip))
							{
								return -1;
							}
							if(l_objForexMIOISScrip !=null)
							{
								a_Portfolio.AddNode(l_objForexMIOISScrip);
							}
							break;
							#endregion
						// Cross-currency segment: same two fields, looked up through
						// GetTPContributorsCrossCurrencyScripInfo.
						case (int) CCommonConstants.TPContributors_Segments.TP_FOREX_CROSSCURRENCY:
							#region Cross currency
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TP_CONTRIBUTORS,(short)CCommonConstants.TPContributors_Segments.TP_FOREX_CROSSCURRENCY)==0)
							{
								return -1;
							}
							CTickerPlantTPContributorsFOREXScripInfo l_objFOREXCrossCurrencyScrip = new CTickerPlantTPContributorsFOREXScripInfo();
							int l_nFOREXCrossCurrencykey;
							l_nFOREXCrossCurrencykey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szFOREXCrossCurrency = new byte[41];
							l_szFOREXCrossCurrency = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyScripInfo(l_nFOREXCrossCurrencykey, l_szFOREXCrossCurrency, l_objFOREXCrossCurrencyScrip))
							{
								return -1;
							}
							if(l_objFOREXCrossCurrencyScrip !=null)
							{
								a_Portfolio.AddNode(l_objFOREXCrossCurrencyScrip);
							}
							break;
							#endregion
					default:
						break;
					}
					break;
				// MCX-SX has futures, equity and currency segments. Futures and currency run an
				// expiry check, and no branch here reads the contract type, so a prefix has no
				// effect.
				case (int) CCommonConstants.Exchanges.MCX_SX:
					switch(l_nSegment)
					{
						// MCX-SX futures applies to any instrument value in this segment.
						case (int) CCommonConstants.MCX_SX_Segments.MCXSX_FUTURES:
							#region MCX_SX Futures
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX_SX,(short)CCommonConstants.MCX_SX_Segments.MCXSX_FUTURES)==0)
							{
								return -1;
							}
							CTickerPlantMCXSEScripInfo a_MCXSEScripInfo =new CTickerPlantMCXSEScripInfo();
							int l_MCXSEInstrumentID;
							int l_MCXSEOptionType;
							int l_MCXSEInstrumentExpiry;
							int l_MCXSEInstrument;
							byte[] l_MCXSEScripName;

							// The field order differs from other exchanges: 3 instrument, 4
							// instrument id, 5 scrip name, 6 expiry, 7 option type as an integer.
							l_MCXSEInstrument = Convert.ToInt32(l_strScripKey[3]);
							l_MCXSEInstrumentID = Convert.ToInt32(l_strScripKey[4]);
							l_MCXSEInstrumentExpiry = Convert.ToInt32(l_strScripKey[6]);
							l_MCXSEOptionType = Convert.ToInt32(l_strScripKey[7]);
							l_MCXSEScripName = Encoding.ASCII.GetBytes(l_strScripKey[5]);

							short l_nMCXSEIsExpired=0;

							// The expiry from field 6 is checked as given, with no rollover. A -1
							// is logged and aborts.
							if(-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.Exchanges.MCX_SX,m_nTimeStamp,
								l_MCXSEInstrumentExpiry,ref l_nMCXSEIsExpired))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
								return -1;
							}
							// Only a flag of 1 leads to the fetch; otherwise the list stays empty
							// and the call returns 0.
							if(l_nMCXSEIsExpired == 1)
							{
								// A fresh record replaces the one created at the top of the branch
								// before the lookup fills it.
								a_MCXSEScripInfo = new CTickerPlantMCXSEScripInfo();
								// The constant 1 is passed first, followed by the parsed fields in
								// the order the lookup expects, not the key's order.
								if(-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1,l_MCXSEInstrument, l_MCXSEInstrumentID,
									l_MCXSEScripName ,l_MCXSEInstrumentExpiry,l_MCXSEOptionType,ref a_MCXSEScripInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetMCXFAOScripInfo() Failed .",1);
									return -1;
								}
								if(a_MCXSEScripInfo!=null)
								{
									a_Portfolio.AddNode(a_MCXSEScripInfo);
								}
							}
							break;
							#endregion
						// MCX-SX equity segment.
						case  (int) CCommonConstants.MCX_SX_Segments.MCXSX_EQUITY:
							#region MCXSX Equity
							// The equity privilege is tested before the instrument switch and
							// covers both scrips and indexes.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX_SX,(short)CCommonConstants.MCX_SX_Segments.MCXSX_EQUITY)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.MCX_SX_Instruments.MCXSX_SCRIP:
									#region MCX EQ Scrip
									//Temp class which is used to get over write the earlier data
									int l_MCXSEEQInstrument = Convert.ToInt32(l_strScripKey[3]);
									// The equity scrip reads field 3 as instrument and field 5 as
									// scrip name; field 4 is skipped.
									byte[] l_MCXSEEQScripName = Encoding.ASCII.GetBytes(l_strScripKey[5]);
									CTickerPlantMCXSEEQScripInfo a_objMCXSEEQ = new CTickerPlantMCXSEEQScripInfo();
									// The constant 2 is passed as a short alongside instrument and
									// name. A failure returns -1 unlogged.
									if(-1==m_objMCXSEDataInfo.GetMCXSEEQScrip(l_MCXSEEQInstrument,l_MCXSEEQScripName,(short)2, ref a_objMCXSEEQ))
									{
										return -1;
									}
									if(a_objMCXSEEQ !=null)
									{
										a_Portfolio.AddNode(a_objMCXSEEQ);
									}
									break;
									#endregion

								// The equity index needs no privilege beyond the equity check
								// above.
								case (int) CCommonConstants.MCX_SX_Instruments.MCXSX_INDEX:
									#region MCX SX EQ Index
									
									int l_nMCXSEIndexToken;
									// Field 3 is the index token.
									l_nMCXSEIndexToken = Convert.ToInt32(l_strScripKey[3]);
									//for getting MCXSX Index
									CTickerPlantMCXSEEQIndexMasterInfo l_MCXSEEQIndexInfo =new CTickerPlantMCXSEEQIndexMasterInfo(); 
									// Exchange and segment are passed as parsed; a failure returns
									// -1 unlogged.
									if(-1==m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord(l_nExchange,l_nSegment,l_nMCXSEIndexToken,ref l_MCXSEEQIndexInfo))
									{
										return -1;
									}
									if (l_MCXSEEQIndexInfo != null)
									{
										a_Portfolio.AddNode(l_MCXSEEQIndexInfo);
									}
									break;
									#endregion

								default:
									break;
							}
							break;
							#endregion
						// MCX-SX currency segment.
						case (int) CCommonConstants.MCX_SX_Segments.MCXSX_CURRENCY:
							#region MCXSX CURRENCY
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MCX_SX,(short)CCommonConstants.MCX_SX_Segments.MCXSX_CURRENCY)==0)
							{
								return -1;
							}
							int l_nMCXSECURInstrumentID;
							int l_nMCXSECURInstrumentExpiry;
							int l_nMCXSECUROptionType;
							int l_nMCXSECURMaturityDate;
							byte[] l_MCXSECURScripName;
							short l_MCXSECURIsExpired;

							// Currency key: field 3 instrument id, 4 an integer passed as the
							// lookup's second argument, 5 scrip name, 6 maturity, 7 option type.
							l_nMCXSECURInstrumentID = Convert.ToInt32(l_strScripKey[3]);
							l_nMCXSECURInstrumentExpiry = Convert.ToInt32(l_strScripKey[4]);
							l_MCXSECURIsExpired = 0;
							l_nMCXSECURMaturityDate = Convert.ToInt32(l_strScripKey[6]);
							l_nMCXSECUROptionType = Convert.ToInt32(l_strScripKey[7]);
							l_MCXSECURScripName = Encoding.ASCII.GetBytes(l_strScripKey[5]);
							// The maturity is checked without rollover. Unlike the futures branch,
							// a -1 here returns without logging.
							if (-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.Exchanges.MCX_SX,m_nTimeStamp,
								l_nMCXSECURMaturityDate,ref l_MCXSECURIsExpired))
							{
								return -1;
							}
							// Only a flag of 1 leads to the fetch; otherwise the branch adds
							// nothing.
							if(l_MCXSECURIsExpired == 1)
							{
								#region MCXSX DER CURRENCY
								CTickerPlantMCXSEDERScripInfo a_objMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
								// null is passed in the third argument position. A failure is
								// logged and aborts.
								if(-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(l_nMCXSECURInstrumentID,l_nMCXSECURInstrumentExpiry,null, l_nMCXSECURMaturityDate,l_nMCXSECUROptionType,l_MCXSECURScripName,ref a_objMCXSEDERScripInfo))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNSEFAOScrip() Failed .",1);
									return -1;
								}
								if(a_objMCXSEDERScripInfo!=null)
								{
									a_Portfolio.AddNode(a_objMCXSEDERScripInfo);
								}
								// Field 6 is rewritten with the value that was parsed from it, so
								// the return key is unchanged by this step.
								l_strScripKey[6] = l_nMCXSECURMaturityDate.ToString();
								#endregion
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// CCIL has seven segments. Each checks its own privilege before an inner
				// instrument switch with exactly one matching case. Every CCIL lookup fills
				// l_nReturn, but only a non-null record is required for the add.
				case (int) CCommonConstants.Exchanges.CCIL:
					switch(l_nSegment)
					{
						// NDS order-matching segment.
						case (int) CCommonConstants.CCIL_Segments.CCIL_RBINDSOM:
							#region CCIL RBI NDS OM
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_RBINDSOM)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_RBINDSOM:
									// The key uses fields 3 to 10: an integer key, six fields
									// passed as ASCII bytes, and a one-character indicator. It
									// needs at least eleven fields.
									int l_nNDSOMKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btNDSOMField1 = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									byte[] l_btNDSOMField2 = Encoding.ASCII.GetBytes(l_strScripKey[5]);
									byte[] l_btNDSOMField3 = Encoding.ASCII.GetBytes(l_strScripKey[6]);
									byte[] l_btNDSOMField4 = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									byte[] l_btNDSOMField5 = Encoding.ASCII.GetBytes(l_strScripKey[8]);
									byte[] l_btNDSOMField6 = Encoding.ASCII.GetBytes(l_strScripKey[9]);
									// Convert.ToChar on a string throws unless the string is
									// exactly one character long, so field 10 must hold a single
									// character. That character's code becomes the indicator byte.
									byte l_btNDSOMIndicator = Convert.ToByte(Convert.ToChar(l_strScripKey[10]));
									CTickerPlantCCILRBINDSOMScripInfo a_objNDSOMScrip = new CTickerPlantCCILRBINDSOMScripInfo();
									// The lookup receives the key, the six byte fields in order,
									// and the indicator. A failure returns -1 without logging.
									if(-1 == m_objCCILDataInfo.GetCCILRBINDSOMScrip(l_nNDSOMKey,l_btNDSOMField1,l_btNDSOMField2,l_btNDSOMField3,
										l_btNDSOMField4,l_btNDSOMField5,l_btNDSOMField6,l_btNDSOMIndicator,ref l_nReturn,ref a_objNDSOMScrip))
									{
										return -1;
									}
									if(a_objNDSOMScrip != null)
									{
										a_Portfolio.AddNode(a_objNDSOMScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// Call-money segment.
						case (int) CCommonConstants.CCIL_Segments.CCIL_RBINDSCALLMONEY:
							#region CCIL RBI NDS CALL MONEY
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_RBINDSCALLMONEY)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_RBINDSCALLMONEY:
									// Key: field 3 integer key, fields 4, 5 and 6 as bytes. They
									// are parsed out of order but passed to the lookup as 4, 5, 6.
									int l_nCallMoneyKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btCallMoneyField5 = Encoding.ASCII.GetBytes(l_strScripKey[5]);
									byte[] l_btCallMoneyField4 = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									byte[] l_btCallMoneyField6 = Encoding.ASCII.GetBytes(l_strScripKey[6]);
									CTickerPlantCCILRBINDSCALLMONEYScripInfo a_objCallMoneyScrip = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();
									// A failure returns -1 unlogged; a non-null record is listed.
									if(-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScrip(l_nCallMoneyKey,l_btCallMoneyField4,l_btCallMoneyField5,l_btCallMoneyField6,ref l_nReturn,ref a_objCallMoneyScrip))
									{
										return -1;
									}
									if(a_objCallMoneyScrip != null)
									{
										a_Portfolio.AddNode(a_objCallMoneyScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// CBLO segment.
						case (int) CCommonConstants.CCIL_Segments.CCIL_CBLO:
							#region CCIL CBLO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_CBLO)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_CBLO:
									// Key: field 3 integer key, fields 4 and 5 as bytes.
									int l_nCBLOKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btCBLOField4 = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									byte[] l_btCBLOField5 = Encoding.ASCII.GetBytes(l_strScripKey[5]);
									CTickerPlantCCILCBLOScripInfo a_objCBLOScrip = new CTickerPlantCCILCBLOScripInfo();
									// A failure is logged and returns -1.
									if(-1 == m_objCCILDataInfo.GetCCILCBLOScrip(l_nCBLOKey,l_btCBLOField4,l_btCBLOField5,ref l_nReturn,ref a_objCBLOScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetCCILCBLOScrip() Failed.",1);
										return -1;
									}
									if(a_objCBLOScrip != null)
									{
										a_Portfolio.AddNode(a_objCBLOScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// Repo segment.
						case (int) CCommonConstants.CCIL_Segments.CCIL_REPO:
							#region CCIL REPO
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_REPO)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_REPO:
									// Key: field 3 integer key, field 4 symbol. A failure is
									// logged and returns -1.
									int l_nREPOKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btREPOSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									CTickerPlantCCILREPOScripInfo a_objREPOScrip = new CTickerPlantCCILREPOScripInfo();
									if(-1 == m_objCCILDataInfo.GetCCILREPOScrip(l_nREPOKey,l_btREPOSymbol,ref l_nReturn,ref a_objREPOScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetCCILRBINDSCALLMONEYScrip() Failed .",1);
										return -1;
									}
									if(a_objREPOScrip != null)
									{
										a_Portfolio.AddNode(a_objREPOScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// CCIL forex segment; only the spot instrument is handled.
						case (int) CCommonConstants.CCIL_Segments.CCIL_FOREX:
							#region CCIL FOREX
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_FOREX)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_FOREX_SPOT:
									// Key: field 3 integer key, field 4 symbol. A failure is
									// logged and aborts.
									int l_nCCILForexKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btCCILForexSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									CTickerPlantCCILFOREXSpotScripInfo a_objCCILForexScrip = new CTickerPlantCCILFOREXSpotScripInfo();
									if(-1 == m_objCCILDataInfo.GetCCILFOREXScrip(l_nCCILForexKey,l_btCCILForexSymbol,ref l_nReturn,ref a_objCCILForexScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetCCILRBINDSCALLMONEYScrip() Failed .",1);
										return -1;
									}
									if(a_objCCILForexScrip != null)
									{
										a_Portfolio.AddNode(a_objCCILForexScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// CCIL call segment.
						case (int) CCommonConstants.CCIL_Segments.CCIL_CALL:
							#region CCIL CALL
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_CALL)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_CALL:
									// Key: field 3 integer key, field 4 symbol. A failure is
									// logged and aborts.
									int l_nCCILCallKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btCCILCallSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									CTickerPlantCCILCALLScripInfo a_objCCILCallScrip = new CTickerPlantCCILCALLScripInfo();
									if(-1 == m_objCCILDataInfo.GetCCILCALLScrip(l_nCCILCallKey,l_btCCILCallSymbol,ref l_nReturn,ref a_objCCILCallScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetCCILCALLScrip() Failed .",1);
										return -1;
									}
									if(a_objCCILCallScrip != null)
									{
										a_Portfolio.AddNode(a_objCCILCallScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// CROMS segment.
						case (int) CCommonConstants.CCIL_Segments.CCIL_CROMS:
							#region CCIL CROMS
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CCIL,(short)CCommonConstants.CCIL_Segments.CCIL_CROMS)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CCIL_Instruments.CCIL_CROMS:
									// Key: field 3 integer key and fields 4 to 7 as bytes. They
									// are parsed out of order but passed as 4, 5, 6, 7.
									int l_nCROMSKey = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btCROMSField4 = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									byte[] l_btCROMSField7 = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									byte[] l_btCROMSField6 = Encoding.ASCII.GetBytes(l_strScripKey[6]);
									byte[] l_btCROMSField5 = Encoding.ASCII.GetBytes(l_strScripKey[5]);
									CTickerPlantCCILCROMSScripInfo a_objCROMSScrip = new CTickerPlantCCILCROMSScripInfo();
									// A failure returns -1 without logging.
									if(-1 == m_objCCILDataInfo.GetCCILCROMSScrip(l_nCROMSKey,l_btCROMSField4,l_btCROMSField5,l_btCROMSField6,l_btCROMSField7,ref l_nReturn,ref a_objCROMSScrip))
									{
										return -1;
									}
									if(a_objCROMSScrip != null)
									{
										a_Portfolio.AddNode(a_objCROMSScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// The money-market exchange has a single open segment.
				case (int) CCommonConstants.Exchanges.MONEY:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.MONEY_Segments.MONEY_OPEN:
							#region Money Market
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.MONEY,(short)CCommonConstants.MONEY_Segments.MONEY_OPEN)==0)
							{
								return -1;
							}
							CTickerPlantMoneyMarketScripInfo a_objMoneyMarketScripInfo = new CTickerPlantMoneyMarketScripInfo();
							// Field 3 is the id and field 4 the name bytes.
							int l_nMoneyID = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szMoneyName = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							// The record is filled through ref; a failure returns -1 unlogged.
							if(-1 == m_objMoneyMarketDataInfo.GetMoneyMarketScripInfo(l_nMoneyID, l_szMoneyName, ref a_objMoneyMarketScripInfo))
							{
								return -1;
							}
							if(a_objMoneyMarketScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objMoneyMarketScripInfo);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// Tullett has five segments, each with its own privilege and lookup. All share the
				// layout of field 3 integer key and field 4 symbol bytes, and none logs a failed
				// lookup.
				case (int) CCommonConstants.Exchanges.TULLETT:
					switch (l_nSegment)
					{
						// Forex forwards segment, looked up through GetTulletFOREXFwdScripInfo.
						case (int) CCommonConstants.TULLETT_Segments.TULLETT_FOREX_FORWARDS:
							#region TULLETT_FOREX_FORWARDS
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TULLETT,(short)CCommonConstants.TULLETT_Segments.TULLETT_FOREX_FORWARDS)==0)
							{
								return -1;
							}
							CTickerPlantTullettScripInfo a_objTulletScripInfo = new CTickerPlantTullettScripInfo();
							int l_nTullettFOREXFwd = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szTullettFOREXFwd = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTullettDataInfo.GetTulletFOREXFwdScripInfo(l_nTullettFOREXFwd, l_szTullettFOREXFwd, ref a_objTulletScripInfo))
							{
								return -1;
							}
							if(a_objTulletScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objTulletScripInfo);
							}
							break;
							#endregion
						// Forex spot segment, looked up through GetTulletFOREXSpotScripInfo.
						case (int) CCommonConstants.TULLETT_Segments.TULLETT_FOREX_SPOT:
							#region TULLETT_FOREX_SPOT
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TULLETT,(short)CCommonConstants.TULLETT_Segments.TULLETT_FOREX_SPOT)==0)
							{
								return -1;
							}
							CTickerPlantTullettScripInfo a_objTulletSpotScripInfo = new CTickerPlantTullettScripInfo();
							int l_nTullettFOREXSpot = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szTullettFOREXSpot = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTullettDataInfo.GetTulletFOREXSpotScripInfo(l_nTullettFOREXSpot, l_szTullettFOREXSpot, ref a_objTulletSpotScripInfo))
							{
								return -1;
							}
							if(a_objTulletSpotScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objTulletSpotScripInfo);
							}
							break;
							#endregion
						// Money-market segment, looked up through GetTulletMMScripInfo.
						case (int) CCommonConstants.TULLETT_Segments.TULLETT_MONEY_MARKET:
							#region TULLETT_MONEY_MARKET
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TULLETT,(short)CCommonConstants.TULLETT_Segments.TULLETT_MONEY_MARKET)==0)
							{
								return -1;
							}
							CTickerPlantTullettScripInfo a_objTulletMMScripInfo = new CTickerPlantTullettScripInfo();
							int l_nTullettMM = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szTullettMM = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTullettDataInfo.GetTulletMMScripInfo(l_nTullettMM, l_szTullettMM, ref a_objTulletMMScripInfo))
							{
								return -1;
							}
							if(a_objTulletMMScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objTulletMMScripInfo);
							}
							break;
							#endregion
						// Bond segment, looked up through GetTulletBondScripInfo.
						case (int) CCommonConstants.TULLETT_Segments.TULLETT_BOND:
							#region TULLETT_BOND
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TULLETT,(short)CCommonConstants.TULLETT_Segments.TULLETT_BOND)==0)
							{
								return -1;
							}
							CTickerPlantTullettScripInfo a_objTulletBondScripInfo = new CTickerPlantTullettScripInfo();
							int l_nTullettBOND = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szTullettBOND = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTullettDataInfo.GetTulletBondScripInfo(l_nTullettBOND, l_szTullettBOND, ref a_objTulletBondScripInfo))
							{
								return -1;
							}
							if(a_objTulletBondScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objTulletBondScripInfo);
							}
							break;
							#endregion
						// FX options segment, looked up through GetTulletFXOptionScripInfo.
						case (int) CCommonConstants.TULLETT_Segments.TULLETT_FOREX_OPTIONS:
							#region TULLETT_FOREX_OPTIONS
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.TULLETT,(short)CCommonConstants.TULLETT_Segments.TULLETT_FOREX_OPTIONS)==0)
							{
								return -1;
							}
							CTickerPlantTullettScripInfo a_objTulletFXOptionScripInfo = new CTickerPlantTullettScripInfo();
							int l_nTullettFXOptions = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szTullettFXOptions = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objTullettDataInfo.GetTulletFXOptionScripInfo(l_nTullettFXOptions, l_szTullettFXOptions, ref a_objTulletFXOptionScripInfo))
							{
								return -1;
							}
							if(a_objTulletFXOptionScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objTulletFXOptionScripInfo);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// The general feed has three segments, all with the two-field layout and a
				// segment-specific lookup that fills the record through ref.
				case (int) CCommonConstants.Exchanges.GENERAL:
					switch (l_nSegment)
					{
						// RBI reference-rate segment: field 3 key, field 4 bytes.
						case (int) CCommonConstants.GENERAL_Segments.RBI_REFERENCE_RATES:
							#region RBI_REFERENCE_RATES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.GENERAL,(short)CCommonConstants.GENERAL_Segments.RBI_REFERENCE_RATES)==0)
							{
								return -1;
							}
							CTickerPlantGeneralFeedScripInfo a_objGeneralFeedScripInfo = new CTickerPlantGeneralFeedScripInfo();
							int l_nRBIRefRateKey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szRBIRefRateKey = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(l_nRBIRefRateKey, l_szRBIRefRateKey, ref a_objGeneralFeedScripInfo))
							{
								return -1;
							}
							if(a_objGeneralFeedScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objGeneralFeedScripInfo);
							}
							break;
							#endregion
						// Money markets and bonds segment: same layout.
						case (int) CCommonConstants.GENERAL_Segments.MONEY_MARKETS_AND_BONDS:
							#region MONEY_MARKETS_AND_BONDS
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.GENERAL,(short)CCommonConstants.GENERAL_Segments.MONEY_MARKETS_AND_BONDS)==0)
							{
								return -1;
							}
							CTickerPlantGeneralFeedScripInfo a_objGeneralFeedMMScripInfo = new CTickerPlantGeneralFeedScripInfo();
							int l_nMoneyMarketsAndBondsKey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szMoneyMarketsAndBonds = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsScripInfo(l_nMoneyMarketsAndBondsKey, l_szMoneyMarketsAndBonds, ref a_objGeneralFeedMMScripInfo))
							{
								return -1;
							}
							if(a_objGeneralFeedMMScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objGeneralFeedMMScripInfo);
							}
							break;
							#endregion
						// Commodities segment: same layout.
						case (int) CCommonConstants.GENERAL_Segments.COMMODITIES:
							#region COMMODITIES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.GENERAL,(short)CCommonConstants.GENERAL_Segments.COMMODITIES)==0)
							{
								return -1;
							}
							CTickerPlantGeneralFeedScripInfo a_objGeneralFeedCommScripInfo = new CTickerPlantGeneralFeedScripInfo();
							int l_nCommoditiesKey = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_szCommoditiesKey = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							if(-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityScripInfo(l_nCommoditiesKey, l_szCommoditiesKey, ref a_objGeneralFeedCommScripInfo))
							{
								return -1;
							}
							if(a_objGeneralFeedCommScripInfo !=null)
							{
								a_Portfolio.AddNode(a_objGeneralFeedCommScripInfo);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// FIMMDA has a single segment.
				case (int) CCommonConstants.Exchanges.FIMMDA:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.FIMMDA_Segments.FIMMDA_YC:
							#region FIMMDABenchmarkValuation
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.FIMMDA,(short)CCommonConstants.FIMMDA_Segments.FIMMDA_YC)==0)
							{
								return -1;
							}
							CTickerPlantFIMMDAScripInfo a_objFIMMDAScripInfo = new CTickerPlantFIMMDAScripInfo();
							// Field 3 is parsed as the integer key and field 4 as bytes, and both
							// go to the lookup in that order.
							int l_szFIMMDABechmarkIndex = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_nFIMMDABechmarkIndex = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							// The result is compared with -1 after the call; a failure returns -1
							// unlogged.
							if(m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(l_szFIMMDABechmarkIndex, l_nFIMMDABechmarkIndex, ref a_objFIMMDAScripInfo) == -1)
							{
								return -1;
							}
							if(a_objFIMMDAScripInfo != null)
							{
								a_Portfolio.AddNode(a_objFIMMDAScripInfo);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// SGX dispatches on instrument only.
				case (int) CCommonConstants.Exchanges.SGX:
					switch(l_nInstrument)
					{
						case (int) CCommonConstants.SGX_Instruments.SGX_FUTURES:
							#region SGX Futures
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.SGX,(short)CCommonConstants.SGX_Segments.SGX_FUTURES)==0)
							{
								return -1;
							}
												
							int l_nSGXInstId;
							byte[] l_btSGXSymbol;

							// Field 3 is the id and field 4 the symbol; there is no rollover or
							// expiry check.
							l_nSGXInstId= Convert.ToInt32(l_strScripKey[3]);
							l_btSGXSymbol=Encoding.ASCII.GetBytes(l_strScripKey[4]);

							CTickerPlantSGXScripInfo l_objSGXScrip=new CTickerPlantSGXScripInfo();
							// The record is passed without ref and filled in place. A failure is
							// logged and aborts.
							if(-1 == m_objSGXDataInfo.GetSGXFAOScripInfo(l_nSGXInstId,l_btSGXSymbol,l_objSGXScrip))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetSGXFAOScripInfo() Failed .",1);
								return -1;
							}
							if(l_objSGXScrip != null )
							{
								a_Portfolio.AddNode(l_objSGXScrip);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// NMCE dispatches on instrument only.
				case (int) CCommonConstants.Exchanges.NMCE:
					switch(l_nInstrument)
					{
						case (int) CCommonConstants.NMCE_Instruments.NMCE_FUTURES:
							#region NMCE Futures
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.NMCE,(short)CCommonConstants.NMCE_Segments.NMCE_FUTURES)==0)
							{
								return -1;
							}
							int l_nNMCEInstId;
							int l_nNMCESymbol;
							int l_nNMCELCGCode;
							byte[] l_btNMCEInstName;
							int l_nNMCEPeriod;
							int l_nNMCEYear;
							byte[] l_btNMCEReserved;
							byte l_btNMCEIndicator;

							// The key spans fields 3 to 10: instrument id and symbol code as
							// integers, field 5 as an integer code, field 6 as instrument name
							// bytes, period and year as integers, field 9 as reserved bytes, and a
							// one-character indicator.
							l_nNMCEInstId = Convert.ToInt32(l_strScripKey[3]);
							l_nNMCESymbol = Convert.ToInt32(l_strScripKey[4]);
							l_nNMCELCGCode = Convert.ToInt32(l_strScripKey[5]);
							l_btNMCEInstName = Encoding.ASCII.GetBytes(l_strScripKey[6]);
							l_nNMCEPeriod = Convert.ToInt32(l_strScripKey[7]);
							l_nNMCEYear = Convert.ToInt32(l_strScripKey[8]);
							l_btNMCEReserved = Encoding.ASCII.GetBytes(l_strScripKey[9]);
							// As in the CCIL order-matching branch, field 10 must be exactly one
							// character or Convert.ToChar throws.
							l_btNMCEIndicator = Convert.ToByte(Convert.ToChar(l_strScripKey[10]));

							CTickerPlantNMCEScripInfo l_objNMCEScrip = new CTickerPlantNMCEScripInfo();
							// All eight values go to the lookup, which fills the record through
							// ref. A failure is logged and aborts.
							if(-1 == m_objNMCEDataInfo.GetNMCEFAOScripInfo( l_nNMCEInstId, l_nNMCESymbol, l_nNMCELCGCode, l_btNMCEInstName,
								l_nNMCEPeriod, l_nNMCEYear,l_btNMCEReserved, l_btNMCEIndicator,ref l_objNMCEScrip))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetNMCEFAOScripInfo() Failed .",1);
								return -1;
							}
							if(l_objNMCEScrip != null )
							{
								a_Portfolio.AddNode(l_objNMCEScrip);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// CBOTFX has two segments, each with one instrument case. These branches, like the
				// CME, Bursa Malaysia and ICE branches below, log a denied privilege and break
				// instead of returning -1.
				case (int) CCommonConstants.Exchanges.CBOTFX:
					switch(l_nSegment)
					{
						// FX-index futures segment.
						case (int) CCommonConstants.CBOTFX_Segments.CBOT_FXIDX_FUTURES:
							#region CBOT FXIDX Futures
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CBOTFX_Instruments.CBOT_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CBOTFX,(short)CCommonConstants.CBOTFX_Segments.CBOT_FXIDX_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										// The break leaves only the inner switch. Control then
										// reaches the key rebuild, the form is notified with an
										// empty list, and the method returns 0.
										break;
									}
									// Field 3 is the instrument id and field 4 the symbol; the
									// expiry variable starts at 0.
									int l_nCBOTInstId;
									int l_nCBOTExpiry = 0;
									byte[] l_btCBOTSymbol;
									l_nCBOTInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btCBOTSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// Only Near and Middle are handled here; a Far contract type
									// leaves the key's symbol as given.
									if (l_nContractType > 0)
									{
										SortedList l_nFXIDXExpiryList = new SortedList();
										// The trimmed symbol and instrument id request the list,
										// and the chosen entry's first element replaces the
										// symbol.
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btCBOTSymbol), l_nCBOTInstId, ref l_nFXIDXExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nFXIDXExpiryList.Count > 0)
											{
												// Position 0 in key order for Near, position 1 for
												// Middle.
												l_nCBOTExpiry = Convert.ToInt32(l_nFXIDXExpiryList.GetKey(0));
												l_btCBOTSymbol = Encoding.ASCII.GetBytes(((object[])l_nFXIDXExpiryList
													[l_nCBOTExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nFXIDXExpiryList.Count > 1)
											{
												l_nCBOTExpiry = Convert.ToInt32(l_nFXIDXExpiryList.GetKey(1));
												l_btCBOTSymbol = Encoding.ASCII.GetBytes(((object[])l_nFXIDXExpiryList
													[l_nCBOTExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantCBOTScripInfo l_objCBOTScrip = new CTickerPlantCBOTScripInfo();
									// Only id and symbol reach the lookup, so rollover takes
									// effect solely through the replaced symbol. A failure is
									// logged and aborts.
									if(-1 == m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(l_nCBOTInstId , l_btCBOTSymbol , l_objCBOTScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetCBOTFXIDXScripInfo() Failed .",1);
										return -1;
									}
									if(l_objCBOTScrip != null)
									{
										a_Portfolio.AddNode(l_objCBOTScrip);
									}
									break;
								default:
									break;
							}
						  break;
							#endregion

						// Commodity futures segment: the same flow as the FX-index segment with
						// its own privilege and lookup, again handling only Near and Middle.
						case (int) CCommonConstants.CBOTFX_Segments.CBOT_COMMODITY_FUTURES:
							#region CBOT Commodity Futures
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CBOTFX_Instruments.CBOT_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.CBOTFX,
										(short) CCommonConstants.CBOTFX_Segments.CBOT_COMMODITY_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"IsUserPrivilegesAllowed() Failed.",1);
										// As above, a denied privilege breaks out, and the call
										// ends with 0 and an empty list.
										break;
									}
									int l_CBOTCommodity;
									int l_nCBOCommoditytExpiry = 0;
									byte[] l_szCBOTCommodity;
									// Field 3 is the commodity id and field 4 its symbol.
									l_CBOTCommodity = Convert.ToInt32(l_strScripKey[3]);
									l_szCBOTCommodity = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									if (l_nContractType > 0)
									{
										SortedList l_nCommodityExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_szCBOTCommodity), l_CBOTCommodity, ref l_nCommodityExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nCommodityExpiryList.Count > 0)
											{
												l_nCBOCommoditytExpiry = Convert.ToInt32(l_nCommodityExpiryList.GetKey(0));
												l_szCBOTCommodity = Encoding.ASCII.GetBytes(((object[])l_nCommodityExpiryList
													[l_nCBOCommoditytExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nCommodityExpiryList.Count > 1)
											{
												l_nCBOCommoditytExpiry = Convert.ToInt32(l_nCommodityExpiryList.GetKey(1));
												l_szCBOTCommodity = Encoding.ASCII.GetBytes(((object[])l_nCommodityExpiryList
													[l_nCBOCommoditytExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantCBOTScripInfo l_objCBOTCommodityScrip = new CTickerPlantCBOTScripInfo();
									// The possibly replaced symbol identifies the contract; a
									// failure is logged and returns -1.
									if(-1 == m_objCBOTDataInfo.GetCBOTCommodityScripInfo(l_CBOTCommodity, l_szCBOTCommodity,
										l_objCBOTCommodityScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"GetCBOTCommodityScripInfo() Failed .",1);
										return -1;
									}
									if(l_objCBOTCommodityScrip != null)
									{
										a_Portfolio.AddNode(l_objCBOTCommodityScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// CME has currency and interest-rate futures segments. Both use field 3 id and
				// field 4 symbol, with a Near, Middle and Far rollover that replaces the symbol.
				case (int) CCommonConstants.Exchanges.CME:
					switch(l_nSegment)
					{
						// Currency futures segment.
						case (int) CCommonConstants.CME_Segments.CURRENCY_FUTURES:
							#region CME CURRENCY_FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CME_Instruments.CME_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.CME,
										(short) CCommonConstants.CME_Segments.CURRENCY_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										// Denial breaks out of the instrument switch, so the
										// method returns 0 with an empty list.
										break;
									}
									int l_nCMEInstId;
									byte[] l_btCMESymbol;
									int l_nCMEExpiry = 0;
									l_nCMEInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btCMESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// The rollover list is requested with the trimmed symbol and
									// the instrument id.
									if (l_nContractType > 0)
									{
										SortedList l_nCMMEExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btCMESymbol), l_nCMEInstId, ref
											l_nCMMEExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nCMMEExpiryList.Count > 0)
											{
												l_nCMEExpiry = Convert.ToInt32(l_nCMMEExpiryList.GetKey(0));
												l_btCMESymbol = Encoding.ASCII.GetBytes(((object[])
													l_nCMMEExpiryList[l_nCMEExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nCMMEExpiryList.Count > 1)
											{
												l_nCMEExpiry = Convert.ToInt32(l_nCMMEExpiryList.GetKey(1));
												l_btCMESymbol = Encoding.ASCII.GetBytes(((object[])
													l_nCMMEExpiryList[l_nCMEExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											// Far takes position 2; a list of two or fewer entries
											// keeps the key's symbol.
											if (l_nCMMEExpiryList.Count > 2)
											{
												l_nCMEExpiry = Convert.ToInt32(l_nCMMEExpiryList.GetKey(2));
												l_btCMESymbol = Encoding.ASCII.GetBytes(((object[])
													l_nCMMEExpiryList[l_nCMEExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantCMEScripInfo l_objCMEScrip = new CTickerPlantCMEScripInfo();
									// The symbol passed here already carries any rollover. A
									// failure is logged and aborts.
									if(-1 == m_objCMEDataInfo.GetCMECURFAOScripInfo(l_nCMEInstId , l_btCMESymbol, l_objCMEScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetCMECURFAOScripInfo() Failed .",1);
										return -1;
									}
									if(l_objCMEScrip != null)
									{
										a_Portfolio.AddNode(l_objCMEScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// Interest-rate futures segment: it differs from currency futures only in
						// privilege and lookup method.
						case (int) CCommonConstants.CME_Segments.IRD_FUTURES:
							#region CME IRD_FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CME_Instruments.CME_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.CME,
										(short) CCommonConstants.CME_Segments.IRD_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										// Denial again logs and breaks rather than returning -1.
										break;
									}
									int l_nCMEIRDInstId;
									byte[] l_btCMEIRDSymbol;
									int l_nCMEIRDExpiry = 0;
									l_nCMEIRDInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btCMEIRDSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									if (l_nContractType > 0)
									{
										SortedList l_nCMEIRDExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btCMEIRDSymbol), l_nCMEIRDInstId, ref l_nCMEIRDExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nCMEIRDExpiryList.Count > 0)
											{
												l_nCMEIRDExpiry = Convert.ToInt32(l_nCMEIRDExpiryList.GetKey(0));
												l_btCMEIRDSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nCMEIRDExpiryList[l_nCMEIRDExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nCMEIRDExpiryList.Count > 1)
											{
												l_nCMEIRDExpiry = Convert.ToInt32(l_nCMEIRDExpiryList.GetKey(1));
												l_btCMEIRDSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nCMEIRDExpiryList[l_nCMEIRDExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nCMEIRDExpiryList.Count > 2)
											{
												l_nCMEIRDExpiry = Convert.ToInt32(l_nCMEIRDExpiryList.GetKey(2));
												l_btCMEIRDSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nCMEIRDExpiryList[l_nCMEIRDExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantCMEScripInfo l_objCMEIRDScrip = new CTickerPlantCMEScripInfo();
									// The possibly rolled symbol goes to GetCMECURIRDScripInfo; a
									// failure is logged and returns -1.
									if(-1 == m_objCMEDataInfo.GetCMECURIRDScripInfo(l_nCMEIRDInstId ,
										l_btCMEIRDSymbol, l_objCMEIRDScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetCMECURIRDScripInfo() Failed .",1);
										return -1;
									}
									if(l_objCMEIRDScrip != null)
									{
										a_Portfolio.AddNode(l_objCMEIRDScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// Bursa Malaysia has four segments: commodity futures and spread, financial
				// futures and spread. All require the futures instrument constant, log and break
				// on a denied privilege, and replace the symbol on a three-way rollover.
				case (int) CCommonConstants.Exchanges.BURSAMALAYSIA:
					switch(l_nSegment)
					{
						// Commodity futures segment.
						case (int) CCommonConstants.BURSAMALAYSIA_Segments.COMMODITY_FUTURES:
							#region BURSAMALAYSIA COMMODITY_FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.BURSAMALAYSIA_Instruments.BURSAMALAYSIA_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.BURSAMALAYSIA,
										(short) CCommonConstants.BURSAMALAYSIA_Segments.COMMODITY_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										// The break ends the branch without adding anything, and
										// the call returns 0.
										break;
									}
									int l_nBURSAMALAYSIAInstId;
									byte[] l_btBURSAMALAYSIASymbol;
									int l_nBURSAMALAYSIAExpiry = 0;
									l_nBURSAMALAYSIAInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btBURSAMALAYSIASymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// Rollover requests the list with the trimmed symbol and the
									// instrument id.
									if (l_nContractType > 0)
									{
										SortedList l_nBURSAMALAYSIAExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btBURSAMALAYSIASymbol), l_nBURSAMALAYSIAInstId,
											ref l_nBURSAMALAYSIAExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nBURSAMALAYSIAExpiryList.Count > 0)
											{
												l_nBURSAMALAYSIAExpiry = Convert.ToInt32(l_nBURSAMALAYSIAExpiryList.GetKey(0));
												l_btBURSAMALAYSIASymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAExpiryList[l_nBURSAMALAYSIAExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nBURSAMALAYSIAExpiryList.Count > 1)
											{
												l_nBURSAMALAYSIAExpiry = Convert.ToInt32(l_nBURSAMALAYSIAExpiryList.GetKey(1));
												l_btBURSAMALAYSIASymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAExpiryList[l_nBURSAMALAYSIAExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nBURSAMALAYSIAExpiryList.Count > 2)
											{
												l_nBURSAMALAYSIAExpiry = Convert.ToInt32(l_nBURSAMALAYSIAExpiryList.GetKey(2));
												l_btBURSAMALAYSIASymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAExpiryList[l_nBURSAMALAYSIAExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIAScrip = 
										new CTickerPlantBURSAMALAYSIAScripInfo();
									// The lookup takes id and possibly rolled symbol and fills the
									// record in place. A failure is logged and aborts.
									if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(l_nBURSAMALAYSIAInstId ,
										l_btBURSAMALAYSIASymbol, l_objBURSAMALYSIAScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetBURSAMALYSIAFAOScripInfo() Failed .",1);
										return -1;
									}
									if(l_objBURSAMALYSIAScrip != null)
									{
										a_Portfolio.AddNode(l_objBURSAMALYSIAScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// Commodity spread segment: the futures instrument constant still applies,
						// and only the privilege and lookup method change.
						case (int) CCommonConstants.BURSAMALAYSIA_Segments.COMMODITY_SPREAD :
							#region BURSAMALAYSIA COMMODITY_SPREAD
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.BURSAMALAYSIA_Instruments.BURSAMALAYSIA_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.BURSAMALAYSIA,
										(short) CCommonConstants.BURSAMALAYSIA_Segments.COMMODITY_SPREAD ) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"IsUserPrivilegesAllowed() Failed.",1);
										break;
									}
									int l_nBURSAMALAYSIASpreadInstId;
									byte[] l_btBURSAMALAYSIASpreadSymbol;
									int l_nBURSAMALAYSIASpreadExpiry = 0;
									l_nBURSAMALAYSIASpreadInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btBURSAMALAYSIASpreadSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// Rollover follows the same Near, Middle and Far positions as
									// the futures segment.
									if (l_nContractType > 0)
									{
										SortedList l_nBURSAMALAYSIASpreadExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btBURSAMALAYSIASpreadSymbol), l_nBURSAMALAYSIASpreadInstId,
											ref
											l_nBURSAMALAYSIASpreadExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nBURSAMALAYSIASpreadExpiryList.Count > 0)
											{
												l_nBURSAMALAYSIASpreadExpiry = Convert.ToInt32
													(l_nBURSAMALAYSIASpreadExpiryList.GetKey(0));
												l_btBURSAMALAYSIASpreadSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIASpreadExpiryList[l_nBURSAMALAYSIASpreadExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nBURSAMALAYSIASpreadExpiryList.Count > 1)
											{
												l_nBURSAMALAYSIASpreadExpiry = Convert.ToInt32
													(l_nBURSAMALAYSIASpreadExpiryList.GetKey(1));
												l_btBURSAMALAYSIASpreadSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIASpreadExpiryList[l_nBURSAMALAYSIASpreadExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nBURSAMALAYSIASpreadExpiryList.Count > 2)
											{
												l_nBURSAMALAYSIASpreadExpiry = Convert.ToInt32
													(l_nBURSAMALAYSIASpreadExpiryList.GetKey(2));
												l_btBURSAMALAYSIASpreadSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIASpreadExpiryList[l_nBURSAMALAYSIASpreadExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALYSIASpreadScrip = 
										new CTickerPlantBURSAMALAYSIAScripInfo();
									// The spread lookup fills the record in place; a failure is
									// logged and aborts.
									if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(l_nBURSAMALAYSIASpreadInstId ,
										l_btBURSAMALAYSIASpreadSymbol, l_objBURSAMALYSIASpreadScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"GetBURSAMALYSIASPREADScripInfo() Failed .",1);
										return -1;
									}
									if(l_objBURSAMALYSIASpreadScrip != null)
									{
										a_Portfolio.AddNode(l_objBURSAMALYSIASpreadScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// Financial futures segment, with its own privilege and lookup.
						case (int) CCommonConstants.BURSAMALAYSIA_Segments.FINANCIAL_FUTURES:
							#region BURSAMALAYSIA FINANCIALFUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.BURSAMALAYSIA_Instruments.BURSAMALAYSIA_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.BURSAMALAYSIA,
										(short) CCommonConstants.BURSAMALAYSIA_Segments.FINANCIAL_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										break;
									}
									int l_nBURSAMALAYSIAFINANCIALInstId;
									byte[] l_btBURSAMALAYSIAFINANCIALSymbol;
									int l_nBURSAMALAYSIAFINANCIALExpiry = 0;
									l_nBURSAMALAYSIAFINANCIALInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btBURSAMALAYSIAFINANCIALSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									if (l_nContractType > 0)
									{
										SortedList l_nBURSAMALAYSIAFINANCIALExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btBURSAMALAYSIAFINANCIALSymbol), l_nBURSAMALAYSIAFINANCIALInstId,
											ref l_nBURSAMALAYSIAFINANCIALExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nBURSAMALAYSIAFINANCIALExpiryList.Count > 0)
											{
												l_nBURSAMALAYSIAFINANCIALExpiry = Convert.ToInt32(
													l_nBURSAMALAYSIAFINANCIALExpiryList.GetKey(0));
												l_btBURSAMALAYSIAFINANCIALSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAFINANCIALExpiryList[l_nBURSAMALAYSIAFINANCIALExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nBURSAMALAYSIAFINANCIALExpiryList.Count > 1)
											{
												l_nBURSAMALAYSIAFINANCIALExpiry = Convert.ToInt32(
													l_nBURSAMALAYSIAFINANCIALExpiryList.GetKey(1));
												l_btBURSAMALAYSIAFINANCIALSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAFINANCIALExpiryList[l_nBURSAMALAYSIAFINANCIALExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nBURSAMALAYSIAFINANCIALExpiryList.Count > 2)
											{
												l_nBURSAMALAYSIAFINANCIALExpiry = Convert.ToInt32(
													l_nBURSAMALAYSIAFINANCIALExpiryList.GetKey(2));
												l_btBURSAMALAYSIAFINANCIALSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAFINANCIALExpiryList[l_nBURSAMALAYSIAFINANCIALExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALAYSIAFINANCIALScrip = 
										new CTickerPlantBURSAMALAYSIAScripInfo();
									// A failed financial futures lookup is logged and returns -1.
									if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(l_nBURSAMALAYSIAFINANCIALInstId ,
										l_btBURSAMALAYSIAFINANCIALSymbol, l_objBURSAMALAYSIAFINANCIALScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed .",1);
										return -1;
									}
									if(l_objBURSAMALAYSIAFINANCIALScrip != null)
									{
										a_Portfolio.AddNode(l_objBURSAMALAYSIAFINANCIALScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// Financial spread segment, with its own privilege and lookup.
						case (int) CCommonConstants.BURSAMALAYSIA_Segments.FINANCIAL_SPREAD :
							#region BURSAMALAYSIA FINANCIAL_SPREAD
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.BURSAMALAYSIA_Instruments.BURSAMALAYSIA_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.BURSAMALAYSIA,
										(short) CCommonConstants.BURSAMALAYSIA_Segments.FINANCIAL_SPREAD ) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"IsUserPrivilegesAllowed() Failed.",1);
										break;
									}
									int l_nBURSAMALAYSIAFINANCIALSpreadInstId;
									byte[] l_btBURSAMALAYSIAFINANCIALSpreadSymbol;
									int l_nBURSAMALAYSIAFINANCIALSpreadExpiry = 0;
									l_nBURSAMALAYSIAFINANCIALSpreadInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btBURSAMALAYSIAFINANCIALSpreadSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									if (l_nContractType > 0)
									{
										SortedList l_nBURSAMALAYSIAFINANCIALSpreadExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btBURSAMALAYSIAFINANCIALSpreadSymbol), l_nBURSAMALAYSIAFINANCIALSpreadInstId,
											ref
											l_nBURSAMALAYSIAFINANCIALSpreadExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nBURSAMALAYSIAFINANCIALSpreadExpiryList.Count > 0)
											{
												l_nBURSAMALAYSIAFINANCIALSpreadExpiry = Convert.ToInt32
												(l_nBURSAMALAYSIAFINANCIALSpreadExpiryList.GetKey(0));
												l_btBURSAMALAYSIAFINANCIALSpreadSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAFINANCIALSpreadExpiryList[l_nBURSAMALAYSIAFINANCIALSpreadExpiry])
													[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nBURSAMALAYSIAFINANCIALSpreadExpiryList.Count > 1)
											{
												l_nBURSAMALAYSIAFINANCIALSpreadExpiry = Convert.ToInt32
												(l_nBURSAMALAYSIAFINANCIALSpreadExpiryList.GetKey(1));
												l_btBURSAMALAYSIAFINANCIALSpreadSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAFINANCIALSpreadExpiryList[l_nBURSAMALAYSIAFINANCIALSpreadExpiry])
													[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nBURSAMALAYSIAFINANCIALSpreadExpiryList.Count > 2)
											{
												l_nBURSAMALAYSIAFINANCIALSpreadExpiry = Convert.ToInt32
												(l_nBURSAMALAYSIAFINANCIALSpreadExpiryList.GetKey(2));
												l_btBURSAMALAYSIAFINANCIALSpreadSymbol = Encoding.ASCII.GetBytes(((object[])
													l_nBURSAMALAYSIAFINANCIALSpreadExpiryList[l_nBURSAMALAYSIAFINANCIALSpreadExpiry])
													[0].ToString());
											}
										}
									}

									CTickerPlantBURSAMALAYSIAScripInfo l_objBURSAMALAYSIAFINANCIALSpreadScrip = 
										new CTickerPlantBURSAMALAYSIAScripInfo();
									// The spread lookup takes id, possibly rolled symbol and the
									// record; a failure is logged and aborts.
									if(-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(l_nBURSAMALAYSIAFINANCIALSpreadInstId ,
										l_btBURSAMALAYSIAFINANCIALSpreadSymbol, 
										l_objBURSAMALAYSIAFINANCIALSpreadScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed .",1);
										return -1;
									}
									if(l_objBURSAMALAYSIAFINANCIALSpreadScrip != null)
									{
										a_Portfolio.AddNode(l_objBURSAMALAYSIAFINANCIALSpreadScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// ICE has four segments sharing the id-and-symbol layout. The futures and Europe
				// futures segments roll over only for Near and Middle, while the two commodity
				// segments also handle Far.
				case (int) CCommonConstants.Exchanges.ICE:
					switch(l_nSegment)
					{
						// ICE futures segment.
						case (int) CCommonConstants.ICE_Segments.ICE_FUTURES:
							#region ICE Futures
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.ICE_Instruments.ICE_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.ICE,
										(short) CCommonConstants.ICE_Segments.ICE_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										// A denied privilege is logged and breaks, ending the call
										// with 0 and an empty list.
										break;
									}
									int l_nICEInstId;
									byte[] l_btICESymbol;
									int l_nICEExpiry = 0;
									l_nICEInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btICESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// Only Near and Middle are handled; a Far contract type leaves
									// the symbol from the key.
									if (l_nContractType > 0)
									{
										SortedList l_nICEExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btICESymbol), l_nICEInstId, ref
											l_nICEExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nICEExpiryList.Count > 0)
											{
												l_nICEExpiry = Convert.ToInt32(l_nICEExpiryList.GetKey(0));
												l_btICESymbol = Encoding.ASCII.GetBytes(((object[])l_nICEExpiryList[l_nICEExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nICEExpiryList.Count > 1)
											{
												l_nICEExpiry = Convert.ToInt32(l_nICEExpiryList.GetKey(1));
												l_btICESymbol = Encoding.ASCII.GetBytes(((object[])l_nICEExpiryList[l_nICEExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantICEFutureScripInfo l_objICEFutureScrip = new CTickerPlantICEFutureScripInfo();
									// The possibly rolled symbol and id go to GetICEFAOScripInfo;
									// a failure is logged and aborts.
									if(-1 == m_objICEDataInfo.GetICEFAOScripInfo(l_nICEInstId ,l_btICESymbol, l_objICEFutureScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetICEFAOScripInfo() Failed .",1);
										return -1;
									}
									if(l_objICEFutureScrip != null)
									{
										a_Portfolio.AddNode(l_objICEFutureScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// ICE commodity futures segment, with a three-way rollover.
						case (int) CCommonConstants.ICE_Segments.ICE_COMMODITY_FUTURES:
							#region ICE Commodity Futures
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.ICE_Instruments.ICE_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.ICE,
										(short) CCommonConstants.ICE_Segments.ICE_COMMODITY_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"IsUserPrivilegesAllowed() Failed.",1);
										break;
									}
									int l_nICECommodityInstId;
									byte[] l_btICECommoditySymbol;
									int l_nICECommodityExpiry = 0;
									l_nICECommodityInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btICECommoditySymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// Near, Middle and Far take positions 0, 1 and 2 in the list's
									// key order.
									if (l_nContractType > 0)
									{
										SortedList l_nICECommodityExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btICECommoditySymbol), l_nICECommodityInstId, ref
											l_nICECommodityExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nICECommodityExpiryList.Count > 0)
											{
												l_nICECommodityExpiry = Convert.ToInt32(l_nICECommodityExpiryList.GetKey(0));
												l_btICECommoditySymbol = Encoding.ASCII.GetBytes(((object[])l_nICECommodityExpiryList
													[l_nICECommodityExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nICECommodityExpiryList.Count > 1)
											{
												l_nICECommodityExpiry = Convert.ToInt32(l_nICECommodityExpiryList.GetKey(1));
												l_btICECommoditySymbol = Encoding.ASCII.GetBytes(((object[])l_nICECommodityExpiryList
													[l_nICECommodityExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nICECommodityExpiryList.Count > 2)
											{
												l_nICECommodityExpiry = Convert.ToInt32(l_nICECommodityExpiryList.GetKey(2));
												l_btICECommoditySymbol = Encoding.ASCII.GetBytes(((object[])l_nICECommodityExpiryList
													[l_nICECommodityExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantICEFutureScripInfo l_objICECOMMODITYScrip = new CTickerPlantICEFutureScripInfo();
									// The commodity lookup fills the record in place; a failure is
									// logged and returns -1.
									if(-1 == m_objICEDataInfo.GetICECommodityScripInfo(l_nICECommodityInstId ,
										l_btICECommoditySymbol, l_objICECOMMODITYScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()",
											"GetICECommodityScripInfo() Failed .",1);
										return -1;
									}
									if(l_objICECOMMODITYScrip != null)
									{
										a_Portfolio.AddNode(l_objICECOMMODITYScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// ICE Europe futures segment; rollover again covers only Near and Middle.
						case (int) CCommonConstants.ICE_Segments.ICE_EUROPE_FUTURES:
							#region ICE EUROPE FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.ICE_Instruments.ICE_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.ICE,
										(short) CCommonConstants.ICE_Segments.ICE_EUROPE_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","IsUserPrivilegesAllowed() Failed.",1);
										break;
									}
									int l_nICEEUROPEInst;
									byte[] l_btICEEUROPESymbol;
									int l_nICEEUROPEExpiry = 0;
									l_nICEEUROPEInst = Convert.ToInt32(l_strScripKey[3]);
									l_btICEEUROPESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// A Far contract type leaves the symbol untouched.
									if (l_nContractType > 0)
									{
										SortedList l_nICEEUROPExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btICEEUROPESymbol), l_nICEEUROPEInst, ref
											l_nICEEUROPExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nICEEUROPExpiryList.Count > 0)
											{
												l_nICEEUROPEExpiry = Convert.ToInt32(l_nICEEUROPExpiryList.GetKey(0));
												l_btICEEUROPESymbol = Encoding.ASCII.GetBytes(((object[])l_nICEEUROPExpiryList
													[l_nICEEUROPEExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nICEEUROPExpiryList.Count > 1)
											{
												l_nICEEUROPEExpiry = Convert.ToInt32(l_nICEEUROPExpiryList.GetKey(1));
												l_btICEEUROPESymbol = Encoding.ASCII.GetBytes(((object[])l_nICEEUROPExpiryList
													[l_nICEEUROPEExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantICEFutureScripInfo l_objICEEUROPEFutureScrip = new CTickerPlantICEFutureScripInfo();
									// A failed Europe futures lookup is logged and aborts.
									if(-1 == m_objICEDataInfo.GetICEEUROPEFAOScripInfo(l_nICEEUROPEInst ,
										l_btICEEUROPESymbol, l_objICEEUROPEFutureScrip))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetICEEUROPEFAOScripInfo() Failed .",1);
										return -1;
									}
									if(l_objICEEUROPEFutureScrip != null)
									{
										a_Portfolio.AddNode(l_objICEEUROPEFutureScrip);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						// ICE Europe commodity futures segment, with a three-way rollover.
						case (int) CCommonConstants.ICE_Segments.ICE_EUROPE_COMMODITY_FUTURES:
							#region ICE EUROPE COMMODITY FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.ICE_Instruments.ICE_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.ICE,
										(short) CCommonConstants.ICE_Segments.ICE_EUROPE_COMMODITY_FUTURES) == 0)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()",
											"IsUserPrivilegesAllowed() Failed.",1);
										break;
									}
									int l_nICEEUROPECommodityInstId;
									byte[] l_btICEEUROPECommoditySymbol;
									int l_nICEEUROPECommodityExpiry = 0;
									l_nICEEUROPECommodityInstId = Convert.ToInt32(l_strScripKey[3]);
									l_btICEEUROPECommoditySymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);

									// The trimmed symbol and id request the list; the chosen
									// entry's first element replaces the symbol.
									if (l_nContractType > 0)
									{
										SortedList l_nICEEUROPComExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											CCommonFunctions.RemoveTrailingNullChar(l_btICEEUROPECommoditySymbol), l_nICEEUROPECommodityInstId, ref
											l_nICEEUROPComExpiryList);
										if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Near))
										{
											if (l_nICEEUROPComExpiryList.Count > 0)
											{
												l_nICEEUROPECommodityExpiry = Convert.ToInt32(l_nICEEUROPComExpiryList.GetKey(0));
												l_btICEEUROPECommoditySymbol = Encoding.ASCII.GetBytes(((object[])l_nICEEUROPComExpiryList
													[l_nICEEUROPECommodityExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nICEEUROPComExpiryList.Count > 1)
											{
												l_nICEEUROPECommodityExpiry = Convert.ToInt32(l_nICEEUROPComExpiryList.GetKey(1));
												l_btICEEUROPECommoditySymbol = Encoding.ASCII.GetBytes(((object[])l_nICEEUROPComExpiryList
													[l_nICEEUROPECommodityExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nICEEUROPComExpiryList.Count > 2)
											{
												l_nICEEUROPECommodityExpiry = Convert.ToInt32(l_nICEEUROPComExpiryList.GetKey(2));
												l_btICEEUROPECommoditySymbol = Encoding.ASCII.GetBytes(((object[])l_nICEEUROPComExpiryList
													[l_nICEEUROPECommodityExpiry])[0].ToString());
											}
										}
									}

									CTickerPlantICEFutureScripInfo l_objICECOMMODITYScripEUROPE 
										= new CTickerPlantICEFutureScripInfo();
									// A failed Europe commodity lookup is logged and returns -1.
									if(-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(l_nICEEUROPECommodityInstId ,
										l_btICEEUROPECommoditySymbol, l_objICECOMMODITYScripEUROPE))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetICEEUROPECommodityScripInfo() Failed .",1);
										return -1;
									}
									if(l_objICECOMMODITYScripEUROPE != null)
									{
										a_Portfolio.AddNode(l_objICECOMMODITYScripEUROPE);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// SMX futures: rollover of expiry and symbol code, an optional expiry check, and
				// two fetch paths.
				case (int) CCommonConstants.Exchanges.SMX:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.SMX_Segments.SMX_FUTURES:
							#region SMX FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.SMX_Instruments.SMX_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.SMX,(short) CCommonConstants.SMX_Segments.SMX_FUTURES) == 0)
									{
										return -1;
									}
									int l_nSMXInstId;
									int l_nSMXSymbol;
									int l_nSMXSeriesId;
									int l_nSMXExpiry;
									byte[] l_btSMXSeries;

									// The key holds instrument id, symbol code, expiry and series
									// id as integers in fields 3 to 6, and the series text in
									// field 7.
									l_nSMXInstId = Convert.ToInt32(l_strScripKey[3]);
									l_nSMXSymbol = Convert.ToInt32(l_strScripKey[4]);
									l_nSMXExpiry = Convert.ToInt32(l_strScripKey[5]);
									l_nSMXSeriesId = Convert.ToInt32(l_strScripKey[6]);
									l_btSMXSeries = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									short l_nSMXLIsExpired=0;

									// Rollover swaps both expiry and symbol code, as in MCX, with
									// the list requested by the symbol code's decimal text.
									if (l_nContractType > 0)
									{
										SortedList l_nSMXExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											l_nSMXSymbol.ToString(), ref l_nSMXExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nSMXExpiryList.Count > 0)
											{
												// Near, Middle and Far read keys 0, 1 and 2; the
												// stored array's first element becomes the symbol
												// code.
												l_nSMXExpiry = Convert.ToInt32(l_nSMXExpiryList.GetKey(0));
												l_nSMXSymbol = Convert.ToInt32(((object[])l_nSMXExpiryList
													[l_nSMXExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nSMXExpiryList.Count > 1)
											{
												l_nSMXExpiry = Convert.ToInt32(l_nSMXExpiryList.GetKey(1));
												l_nSMXSymbol = Convert.ToInt32(((object[])l_nSMXExpiryList
													[l_nSMXExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nSMXExpiryList.Count > 2)
											{
												l_nSMXExpiry = Convert.ToInt32(l_nSMXExpiryList.GetKey(2));
												l_nSMXSymbol = Convert.ToInt32(((object[])l_nSMXExpiryList
													[l_nSMXExpiry])[0].ToString());
											}
										}
									}

									// A zero expiry skips the check and leaves the flag at 0, so
									// such keys take the second fetch path. A -1 from the check is
									// logged and aborts.
									if(l_nSMXExpiry != 0 && -1 == CCommonFunctions.CheckForExpiry((short) CCommonConstants.Exchanges.SMX,m_nTimeStamp,l_nSMXExpiry,ref l_nSMXLIsExpired))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
										return -1;
									}
									// With a flag of 1, the record is listed as soon as it is
									// fetched.
									if(l_nSMXLIsExpired == 1)
									{
										CTickerPlantSMXScripInfo a_objSMXScripInfo = new CTickerPlantSMXScripInfo();
										// The record is passed without ref and filled in place; a
										// failure is logged and returns -1.
										if(-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(l_nSMXInstId,
											l_nSMXSymbol,l_nSMXExpiry,l_nSMXSeriesId,l_btSMXSeries,
											a_objSMXScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetSMXFAOScripInfo() Failed .",1);
											return -1;
										}
										if(a_objSMXScripInfo!=null)
										{
											a_Portfolio.AddNode(a_objSMXScripInfo);
										}
									}
									else
									{
										// With any other flag, the same lookup runs again into a
										// separate instance.
										CTickerPlantSMXScripInfo a_objSMXLiveScripInfo = new CTickerPlantSMXScripInfo();
										if(-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(l_nSMXInstId,
											l_nSMXSymbol,l_nSMXExpiry,l_nSMXSeriesId,l_btSMXSeries,
											a_objSMXLiveScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetSMXFAOScripInfo() Failed .",1);
											return -1;
										}
										// On this path, the record is listed only when its detail
										// reports instrument id 4.
										if(a_objSMXLiveScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId == 4 && a_objSMXLiveScripInfo !=null)
										{
											a_Portfolio.AddNode(a_objSMXLiveScripInfo);
										}
									}
									// Field 5 carries the rolled expiry into the return key,
									// whichever path ran.
									l_strScripKey[5] = l_nSMXExpiry.ToString();
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// LIFFE has a single futures segment.
				case (int) CCommonConstants.Exchanges.LIFFE:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.LIFFE_Segments.LIFFE_FUTURES:
							#region LIFFE FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.LIFFE,(short) CCommonConstants.LIFFE_Segments.LIFFE_FUTURES) == 0)
							{
								return -1;
							}
							CTickerPlantLIFFEScripInfo l_objLIFFEScrip = new CTickerPlantLIFFEScripInfo();
							// Field 3 is the id and field 4 the symbol; there is no rollover or
							// expiry check.
							int l_nLIFFEInstId = Convert.ToInt32(l_strScripKey[3]);
							byte[] l_btLIFFESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							// The record is filled through ref; a failure returns -1 without
							// logging.
							if(-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(l_nLIFFEInstId,l_btLIFFESymbol,ref l_objLIFFEScrip))
							{
								return -1;
							}
							if(l_objLIFFEScrip != null)
							{
								a_Portfolio.AddNode(l_objLIFFEScrip);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// DGCX has two segments: futures, which roll over and check expiry, and FNO, which
				// rolls over and builds a key but has no expiry check.
				case (int) CCommonConstants.Exchanges.DGCX:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.DGCX_Segments.DGCX_FUTURES:
							#region DGCX FUTURES
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.DGCX_Instruments.DGCX_FUTURES:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.DGCX,(short) CCommonConstants.DGCX_Segments.DGCX_FUTURES) == 0)
									{
										return -1;
									}
									// The futures key matches SMX: instrument id, symbol code,
									// expiry and series id as integers in fields 3 to 6, and
									// series text in field 7.
									int l_nDGCXInstId = Convert.ToInt32(l_strScripKey[3]);
									int l_nDGCXSymbol = Convert.ToInt32(l_strScripKey[4]);
									int l_nDGCXExpiry = Convert.ToInt32(l_strScripKey[5]);
									int l_nDGCXSeriesId = Convert.ToInt32(l_strScripKey[6]);
									byte[] l_btDGCXSeries = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									short l_nDGCXIsExpired = 0;
									int l_nDGCXInstrumentID = 0;
									string l_strDGCXKey = "";

									// A key string is built from the fields as given and used to
									// fetch an instrument id. Either step returning -1 aborts
									// without logging.
									if(-1 == CDGCXFAOTouchlineDetail.CreateKey(l_nExchange,l_nSegment,l_nDGCXInstId,l_nDGCXSymbol,
										l_nDGCXExpiry,l_nDGCXSeriesId,l_btDGCXSeries,ref l_strDGCXKey))
									{
										return -1;
									}
									// This runs before rollover, so the id belongs to the contract
									// named in the key, not the rolled one.
									if(-1 == m_objDGCXDataInfo.GetInstrumentID(l_strDGCXKey,ref l_nDGCXInstrumentID))
									{
										return -1;
									}

									// Rollover replaces expiry and symbol code, with the list
									// requested by the symbol code as text.
									if (l_nContractType > 0)
									{
										SortedList l_nDGCXExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											l_nDGCXSymbol.ToString(), ref l_nDGCXExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nDGCXExpiryList.Count > 0)
											{
												l_nDGCXExpiry = Convert.ToInt32(l_nDGCXExpiryList.GetKey(0));
												l_nDGCXSymbol = Convert.ToInt32(((object[])l_nDGCXExpiryList
													[l_nDGCXExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nDGCXExpiryList.Count > 1)
											{
												l_nDGCXExpiry = Convert.ToInt32(l_nDGCXExpiryList.GetKey(1));
												l_nDGCXSymbol = Convert.ToInt32(((object[])l_nDGCXExpiryList
													[l_nDGCXExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nDGCXExpiryList.Count > 2)
											{
												l_nDGCXExpiry = Convert.ToInt32(l_nDGCXExpiryList.GetKey(2));
												l_nDGCXSymbol = Convert.ToInt32(((object[])l_nDGCXExpiryList
													[l_nDGCXExpiry])[0].ToString());
											}
										}
									}

									// As with SMX, a zero expiry skips the check; a -1 result is
									// logged and aborts.
									if(l_nDGCXExpiry != 0 && -1 == CCommonFunctions.CheckForExpiry(l_nExchange,m_nTimeStamp,l_nDGCXExpiry,ref l_nDGCXIsExpired))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
										return -1;
									}
									// The record is fetched when the flag is 1 or when the
									// instrument id found earlier is 4; either condition alone is
									// enough.
									if(l_nDGCXIsExpired == 1 || l_nDGCXInstrumentID == 4)
									{
										CTickerPlantDGCXScripInfo a_objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
										// The rolled values identify the contract; a failure is
										// logged and returns -1.
										if(-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(l_nDGCXInstId,l_nDGCXSymbol,l_nDGCXExpiry,
											l_nDGCXSeriesId,l_btDGCXSeries,a_objDGCXScripInfo))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetDGCXFAOScripInfo() Failed .",1);
											return -1;
										}
										if(a_objDGCXScripInfo != null)
										{
											a_Portfolio.AddNode(a_objDGCXScripInfo);
										}
									}
									// Field 5 receives the checked expiry for the return key.
									l_strScripKey[5] = l_nDGCXExpiry.ToString();
									break;
								default:
									break;
							}
							break;
							#endregion
						// DGCX FNO segment.
						case (int) CCommonConstants.DGCX_Segments.DGCX_FNO:
							#region DGCX FNO
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.DGCX_Instruments.DGCX_FNO:
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short) CCommonConstants.Exchanges.DGCX,(short) CCommonConstants.DGCX_Segments.DGCX_FNO) == 0)
									{
										return -1;
									}
									// FNO key: field 3 instrument id, field 4 symbol bytes, field
									// 5 series bytes.
									int l_nDGCXFNOInstId = Convert.ToInt32(l_strScripKey[3]);
									byte[] l_btDGCXFNOSymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
									byte[] l_btDGCXFNOSeries = Encoding.ASCII.GetBytes(l_strScripKey[5]);
									int l_nDGCXFNOInstrumentID = 0;
									string l_strDGCXFNOKey = "";

									if (l_nContractType > 0)
									{
										SortedList l_nDGCXFNOExpiryList = new SortedList();
										// The list is requested with the series decoded from
										// ASCII. Its stored arrays must hold a byte[] as their
										// first element, because that element is cast, not
										// converted.
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											Encoding.ASCII.GetString(l_btDGCXFNOSeries), ref l_nDGCXFNOExpiryList);
										// Declared inside the rollover block; it serves only to
										// read the list.
										int l_nDGCXFNOExpiry = 0;
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nDGCXFNOExpiryList.Count > 0)
											{
												l_nDGCXFNOExpiry = Convert.ToInt32(l_nDGCXFNOExpiryList.GetKey(0));
												// On rollover, the symbol bytes are replaced by the
												// stored array itself; the series stays as given.
												l_btDGCXFNOSymbol = (byte[])((object[])l_nDGCXFNOExpiryList[l_nDGCXFNOExpiry])[0];
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nDGCXFNOExpiryList.Count > 1)
											{
												l_nDGCXFNOExpiry = Convert.ToInt32(l_nDGCXFNOExpiryList.GetKey(1));
												l_btDGCXFNOSymbol = (byte[])((object[])l_nDGCXFNOExpiryList[l_nDGCXFNOExpiry])[0];
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nDGCXFNOExpiryList.Count > 2)
											{
												l_nDGCXFNOExpiry = Convert.ToInt32(l_nDGCXFNOExpiryList.GetKey(2));
												l_btDGCXFNOSymbol = (byte[])((object[])l_nDGCXFNOExpiryList[l_nDGCXFNOExpiry])[0];
											}
										}
									}

									// The key is built from the possibly replaced symbol and the
									// series; a -1 aborts without logging.
									if(-1 == CDGCXFNOTouchlineDetail.CreateKey(l_nExchange,l_nSegment,l_nDGCXFNOInstId,
										l_btDGCXFNOSymbol,l_btDGCXFNOSeries,ref l_strDGCXFNOKey))
									{
										return -1;
									}
									CTickerPlantDGCXFNOScripInfo a_objDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
									// Field 4 receives the trimmed symbol before the lookup. As
									// everywhere, the return key is built only after the switch,
									// so a failure still leaves it empty.
									string l_strDGCXFNOSymbol = CCommonFunctions.RemoveTrailingNullChar(l_btDGCXFNOSymbol);
									l_strScripKey[4] = l_strDGCXFNOSymbol;
									// Id, symbol and series go to the lookup, which fills the
									// record in place; a failure is logged and aborts.
									if(-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(l_nDGCXFNOInstId,l_btDGCXFNOSymbol,
										l_btDGCXFNOSeries,a_objDGCXFNOScripInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetDGCXFAOScripInfo() Failed .",1);
										return -1;
									}
									// The inner non-null test is what decides whether the record
									// is listed.
									if(a_objDGCXFNOScripInfo != null || l_nDGCXFNOInstrumentID == 4)
									{
										if(a_objDGCXFNOScripInfo != null)
										{
											a_Portfolio.AddNode(a_objDGCXFNOScripInfo);
										}
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// GBOT has a single futures segment holding two instruments: futures and index.
				case (int) CCommonConstants.Exchanges.GBOT:
					switch(l_nSegment)
					{
						case (int) CCommonConstants.GBOT_Segments.GBOT_FUTURES:
							switch(l_nInstrument)
							{
								// GBOT futures follows the SMX pattern: rollover of expiry and
								// symbol code, an optional check, and two fetch paths.
								case (int) CCommonConstants.GBOT_Instruments.GBOT_FUTURES:
									#region GBOT FUTURES
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.GBOT,(short)CCommonConstants.GBOT_Segments.GBOT_FUTURES) == 0)
									{
										return -1;
									}
									int l_nGBOTInstId;
									int l_nGBOTSymbol;
									int l_nGBOTExpiry;
									int l_nGBOTSeriesId;
									byte[] l_btGBOTSeries;

									// Fields 3 to 6 are instrument id, symbol code, expiry and
									// series id; field 7 is the series text.
									l_nGBOTInstId = Convert.ToInt32(l_strScripKey[3]);
									l_nGBOTSymbol = Convert.ToInt32(l_strScripKey[4]);
									l_nGBOTExpiry = Convert.ToInt32(l_strScripKey[5]);
									l_nGBOTSeriesId = Convert.ToInt32(l_strScripKey[6]);
									l_btGBOTSeries = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									short l_nGBOTIsExpired = 0;

									// The list is requested by the symbol code's decimal text, and
									// Near, Middle and Far read keys 0, 1 and 2.
									if (l_nContractType > 0)
									{
										SortedList l_nGBOTExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											l_nGBOTSymbol.ToString(), ref l_nGBOTExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nGBOTExpiryList.Count > 0)
											{
												l_nGBOTExpiry = Convert.ToInt32(l_nGBOTExpiryList.GetKey(0));
												l_nGBOTSymbol = Convert.ToInt32(((object[])l_nGBOTExpiryList
													[l_nGBOTExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nGBOTExpiryList.Count > 1)
											{
												l_nGBOTExpiry = Convert.ToInt32(l_nGBOTExpiryList.GetKey(1));
												l_nGBOTSymbol = Convert.ToInt32(((object[])l_nGBOTExpiryList
													[l_nGBOTExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nGBOTExpiryList.Count > 2)
											{
												l_nGBOTExpiry = Convert.ToInt32(l_nGBOTExpiryList.GetKey(2));
												l_nGBOTSymbol = Convert.ToInt32(((object[])l_nGBOTExpiryList
													[l_nGBOTExpiry])[0].ToString());
											}
										}
									}

									// A zero expiry skips the check; otherwise a -1 result is
									// logged and aborts.
									if(l_nGBOTExpiry != 0 && -1 == CCommonFunctions.CheckForExpiry(l_nExchange,m_nTimeStamp,l_nGBOTExpiry,ref l_nGBOTIsExpired))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
										return -1;
									}
									// With a flag of 1, the fetched record is listed directly.
									if(l_nGBOTIsExpired == 1)
									{
										CTickerPlantGBOTScripInfo a_objGBOTScripInfo = new CTickerPlantGBOTScripInfo();
										if(-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(l_nGBOTInstId,
											l_nGBOTSymbol,l_nGBOTExpiry,l_nGBOTSeriesId,l_btGBOTSeries,
											a_objGBOTScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetGBOTFAOScripInfo() Failed .",1);
											return -1;
										}
										if(a_objGBOTScripInfo!=null)
										{
											a_Portfolio.AddNode(a_objGBOTScripInfo);
										}
									}
									else
									{
										// Otherwise a second lookup fills a separate instance.
										CTickerPlantGBOTScripInfo a_objGBOTLiveScripInfo = new CTickerPlantGBOTScripInfo();
										if(-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(l_nGBOTInstId,
											l_nGBOTSymbol,l_nGBOTExpiry,l_nGBOTSeriesId,l_btGBOTSeries,
											a_objGBOTLiveScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetGBOTFAOScripInfo() Failed .",1);
											return -1;
										}
										// That record is listed only when its detail reports
										// instrument id 4.
										if(a_objGBOTLiveScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId == 4 && a_objGBOTLiveScripInfo !=null)
										{
											a_Portfolio.AddNode(a_objGBOTLiveScripInfo);
										}
									}
									// Field 5 carries the rolled expiry into the return key.
									l_strScripKey[5] = l_nGBOTExpiry.ToString();
									break;
									#endregion
								// GBOT index: gated by the futures privilege, with field 3 as the
								// token.
								case (int) CCommonConstants.GBOT_Instruments.GBOT_INDEX:
									#region GBOT_INDEX
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.GBOT,(short)CCommonConstants.GBOT_Segments.GBOT_FUTURES) == 0)
									{
										return -1;
									}
									CTickerPlantGBOTIndexMasterInfo l_GBOTIndexInfo = new CTickerPlantGBOTIndexMasterInfo();
									// The index record is passed without ref and filled in place;
									// a failure is logged and aborts.
									if(-1 == m_objGBOTDataInfo.GetGBOTIndexMasterRecord(l_nExchange,l_nSegment,Convert.ToInt32(l_strScripKey[3]),l_GBOTIndexInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetGBOTIndexMasterRecord() Failed .",1);
										return -1;
									}
									if (l_GBOTIndexInfo != null)
									{
										a_Portfolio.AddNode(l_GBOTIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
						default:
							break;
					}
					break;
					//For BIFEX
				case   (int) CCommonConstants.Exchanges.BFX:
					// BFX repeats the GBOT shape: futures with rollover and two fetch paths, plus
					// an index case gated by the futures privilege.
					switch(l_nSegment)
					{
						case (int) CCommonConstants.BFX_Segments.BFX_FUTURES:
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.BFX_Instruments.BFX_FUTURES:
									#region BFX FUTURES
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.BFX,(short)CCommonConstants.BFX_Segments.BFX_FUTURES) == 0)
									{
										return -1;
									}
									int l_nBFXInstId;
									int l_nBFXSymbol;
									int l_nBFXSeriesId;
									int l_nBFXExpiry;
									byte[] l_btBFXSeries;

									// Fields 3 to 6 are instrument id, symbol code, expiry and
									// series id; field 7 is the series text.
									l_nBFXInstId = Convert.ToInt32(l_strScripKey[3]);
									l_nBFXSymbol = Convert.ToInt32(l_strScripKey[4]);
									l_nBFXExpiry = Convert.ToInt32(l_strScripKey[5]);
									l_nBFXSeriesId = Convert.ToInt32(l_strScripKey[6]);
									l_btBFXSeries = Encoding.ASCII.GetBytes(l_strScripKey[7]);
									short l_nBFXLIsExpired=0;

									// Rollover swaps both expiry and symbol code using the list
									// requested by the symbol code as text.
									if (l_nContractType > 0)
									{
										SortedList l_nBFXExpiryList = new SortedList();
										m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
											l_nBFXSymbol.ToString(), ref l_nBFXExpiryList);
										if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
										{
											if (l_nBFXExpiryList.Count > 0)
											{
												l_nBFXExpiry = Convert.ToInt32(l_nBFXExpiryList.GetKey(0));
												l_nBFXSymbol = Convert.ToInt32(((object[])l_nBFXExpiryList
													[l_nBFXExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Middle))
										{
											if (l_nBFXExpiryList.Count > 1)
											{
												l_nBFXExpiry = Convert.ToInt32(l_nBFXExpiryList.GetKey(1));
												l_nBFXSymbol = Convert.ToInt32(((object[])l_nBFXExpiryList
													[l_nBFXExpiry])[0].ToString());
											}
										}
										else if (l_nContractType == Convert.ToInt32(
											CCommonConstants.ContractType.Far))
										{
											if (l_nBFXExpiryList.Count > 2)
											{
												l_nBFXExpiry = Convert.ToInt32(l_nBFXExpiryList.GetKey(2));
												l_nBFXSymbol = Convert.ToInt32(((object[])l_nBFXExpiryList
													[l_nBFXExpiry])[0].ToString());
											}
										}
									}

									// A zero expiry skips the check, which passes the BFX
									// constant; a -1 is logged and aborts.
									if(l_nBFXExpiry != 0 && -1 == CCommonFunctions.CheckForExpiry((short) CCommonConstants.Exchanges.BFX,m_nTimeStamp,l_nBFXExpiry,ref l_nBFXLIsExpired))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
										return -1;
									}
									// A flag of 1 lists the fetched record directly.
									if(l_nBFXLIsExpired == 1)
									{
										CTickerPlantBFXScripInfo a_objBFXScripInfo = new CTickerPlantBFXScripInfo();
										if(-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(l_nBFXInstId,
											l_nBFXSymbol,l_nBFXExpiry,l_nBFXSeriesId,l_btBFXSeries,
											a_objBFXScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetBFXFAOScripInfo() Failed .",1);
											return -1;
										}
										if(a_objBFXScripInfo!=null)
										{
											a_Portfolio.AddNode(a_objBFXScripInfo);
										}
									}
									else
									{
										// With any other flag, a second lookup fills a separate
										// instance.
										CTickerPlantBFXScripInfo a_objBFXLiveScripInfo = new CTickerPlantBFXScripInfo();
										if(-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(l_nBFXInstId,
											l_nBFXSymbol,l_nBFXExpiry,l_nBFXSeriesId,l_btBFXSeries,
											a_objBFXLiveScripInfo ))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetBFXFAOScripInfo() Failed .",1);
											return -1;
										}
										// That record is listed only when its detail reports
										// instrument id 4.
										if(a_objBFXLiveScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId == 4 && a_objBFXLiveScripInfo !=null)
										{
											a_Portfolio.AddNode(a_objBFXLiveScripInfo);
										}
									}
									// Field 5 receives the rolled expiry.
									l_strScripKey[5] = l_nBFXExpiry.ToString();
									break;
									#endregion
								// BFX index: gated by the futures privilege.
								case (int) CCommonConstants.BFX_Instruments.BFX_INDEX :
									#region BIFEX_INDEX
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.BFX,(short)CCommonConstants.BFX_Segments.BFX_FUTURES) == 0)
									{
										return -1;
									}

									//for getting Index
									int l_nBFXIndexToken;
									// Field 3 is the index token.
									l_nBFXIndexToken = Convert.ToInt32(l_strScripKey[3]);
									CTickerPlantBFXIndexMasterInfo l_nBFXIndexInfo =new CTickerPlantBFXIndexMasterInfo(); 
									// The index record is filled in place; a failure is logged and
									// returns -1.
									if(-1==m_objBFXDataInfo.GetBFXIndexMasterRecord(l_nExchange,l_nSegment,l_nBFXIndexToken,l_nBFXIndexInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetProfileData()","GetBFXIndexMasterRecord() Failed .",1);
										return -1;
									}
									if (l_nBFXIndexInfo != null)
									{
										a_Portfolio.AddNode(l_nBFXIndexInfo);
									}
									break;
									#endregion
								default:
									break;
							}
							break;
						default:
							break;
					}
					break;
					//For BUWISE
				case   (int) CCommonConstants.Exchanges.USE:
					// USE has a single currency segment.
					switch(l_nSegment)
					{
						case (int) CCommonConstants.USE_Segments.USE_CURRENCY:
							#region Currency FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.USE,(short)CCommonConstants.USE_Segments.USE_CURRENCY) == 0)
							{
								return -1;
							}
							// The key carries its own exchange and segment numbers in fields 3 and
							// 4, separate from fields 0 and 1 that selected this branch.
							CTickerPlantBCXFAOScripInfo a_objBCXScripInfo = new CTickerPlantBCXFAOScripInfo();
							int l_nBCXExchange;
							int l_nBCXSegment;
							int l_nBCXMaturityDate;
							int l_nBCXInstrumentID;
							byte[] l_btBCXScripName;
							byte[] l_btBCXSymbol;
							byte[] l_btBCXSeries;

							// Fields: 3 exchange, 4 segment, 5 symbol, 6 series, 7 maturity, 8
							// instrument id, 9 scrip name. The key needs at least ten fields.
							l_nBCXExchange = Convert.ToInt32(l_strScripKey[3]);
							l_nBCXSegment = Convert.ToInt32(l_strScripKey[4]);
							l_nBCXMaturityDate = Convert.ToInt32(l_strScripKey[7]);
							l_nBCXInstrumentID = Convert.ToInt32(l_strScripKey[8]);

							l_btBCXScripName=Encoding.ASCII.GetBytes(l_strScripKey[9]);
							l_btBCXSymbol = Encoding.ASCII.GetBytes(l_strScripKey[5]);

							l_btBCXSeries = Encoding.ASCII.GetBytes(l_strScripKey[6]);

							short l_nBCXIsExpired=0;

                            if (l_nContractType > 0)
                            {
                                // The list is requested by the symbol text from field 5. Rollover
                                // changes only the maturity, never symbol or series.
                                SortedList l_nBCXIDExpiryList = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
                                      l_strScripKey[5], ref l_nBCXIDExpiryList);
                                if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
                                {
                                    if (l_nBCXIDExpiryList.Count > 0)
                                    {
                                        // Near, Middle and Far take keys 0, 1 and 2; a shorter
                                        // list keeps field 7's maturity.
                                        l_nBCXMaturityDate = Convert.ToInt32(l_nBCXIDExpiryList.GetKey(0));
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32(
                                     CCommonConstants.ContractType.Middle))
                                {
                                    if (l_nBCXIDExpiryList.Count > 1)
                                    {
                                        l_nBCXMaturityDate = Convert.ToInt32(l_nBCXIDExpiryList.GetKey(1));
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32(
                                      CCommonConstants.ContractType.Far))
                                {
                                    if (l_nBCXIDExpiryList.Count > 2)
                                    {
                                        l_nBCXMaturityDate = Convert.ToInt32(l_nBCXIDExpiryList.GetKey(2));
                                    }
                                }
                            }

							// A zero maturity skips the check. When the check runs, only a -1
							// result matters, because the fetch and add below happen whatever flag
							// it sets.
							if(l_nBCXMaturityDate != 0 && -1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.Exchanges.USE,m_nTimeStamp,l_nBCXMaturityDate,ref l_nBCXIsExpired))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
								return -1;
							}
							// Replaces the instance created at the top of the branch before the
							// lookup fills it.
							a_objBCXScripInfo = new CTickerPlantBCXFAOScripInfo();
							// Seven values identify the contract, with the maturity possibly
							// rolled. A failure is logged and aborts.
							if(-1==m_objBCXFAODataInfo.GetBCXFAOScripInfo(l_nBCXExchange,l_nBCXSegment,l_btBCXScripName,l_btBCXSymbol,l_btBCXSeries,l_nBCXMaturityDate,l_nBCXInstrumentID,a_objBCXScripInfo))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetBCXFAOScripInfo() Failed .",1);
								return -1;
							}
							if(a_objBCXScripInfo!=null)
							{
								a_Portfolio.AddNode(a_objBCXScripInfo);
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// DCE dispatches on instrument only.
				case (int) CCommonConstants.Exchanges.DCE:
					switch(l_nInstrument)
					{
						case (int) CCommonConstants.DCE_Instruments.DCE_FUTURES:
							#region DCE FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.DCE,(short)CCommonConstants.DCE_Segments.DCE_FUTURES)==0)
							{
								return -1;
							}
							
							int l_nDceInst;
							int l_nDceMaturity = 0;					
							byte[] l_szDceSymbol;

							// Field 3 is the instrument and field 4 the symbol; the maturity
							// starts at 0 and is used only to read the list.
							l_nDceInst=Convert.ToInt32(l_strScripKey[3]);
							l_szDceSymbol=Encoding.ASCII.GetBytes(l_strScripKey[4]);

                            if (l_nContractType > 0)
                            {
                                // The trimmed symbol and the instrument request the list of
                                // expiries.
                                string l_strDceSymbol = CCommonFunctions.RemoveTrailingNullChar(l_szDceSymbol);
                                SortedList l_nDceExpiryList = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
                                     l_strDceSymbol, l_nDceInst, ref l_nDceExpiryList);
                                if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.Near))
                                {
                                    if (l_nDceExpiryList.Count > 0)
                                    {
                                        l_nDceMaturity = Convert.ToInt32(l_nDceExpiryList.GetKey(0));
                                        // On rollover, the first element stored under the chosen
                                        // key becomes the new symbol.
                                        l_szDceSymbol = Encoding.ASCII.GetBytes(((object[])l_nDceExpiryList
                                            [l_nDceMaturity])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32(
                                     CCommonConstants.ContractType.Middle))
                                {
                                    if (l_nDceExpiryList.Count > 1)
                                    {
                                        l_nDceMaturity = Convert.ToInt32(l_nDceExpiryList.GetKey(1));
                                        l_szDceSymbol = Encoding.ASCII.GetBytes(((object[])l_nDceExpiryList
                                            [l_nDceMaturity])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32(
                                      CCommonConstants.ContractType.Far))
                                {
                                    if (l_nDceExpiryList.Count > 2)
                                    {
                                        l_nDceMaturity = Convert.ToInt32(l_nDceExpiryList.GetKey(2));
                                        l_szDceSymbol = Encoding.ASCII.GetBytes(((object[])l_nDceExpiryList
                                            [l_nDceMaturity])[0].ToString());
                                    }
                                }
                            }

							CTickerPlantDCEScripInfo l_objDceScrip =new CTickerPlantDCEScripInfo();
							// The possibly rolled symbol identifies the contract; there is no
							// expiry check. A failure is logged and aborts.
							if(-1==m_objDCEDataInfo.GetDCEFAOScripInfo(l_nDceInst,l_szDceSymbol,l_objDceScrip)) 
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetDCEFAOScripInfo() Failed .",1);
								return -1;
							}
							if(l_objDceScrip!=null)
							{
								a_Portfolio.AddNode(l_objDceScrip);
							}
							// Field 4 receives the trimmed, possibly rolled symbol for the return
							// key.
							l_strScripKey[4] = CCommonFunctions.RemoveTrailingNullChar(l_szDceSymbol).ToString();
							break;
							#endregion
						default:
							break;
					}
					break;
				// CSE has a single equity segment.
				case ((int) CCommonConstants.Exchanges.CSE):
					switch(l_nSegment)
					{
						case ((int) CCommonConstants.CSE_Segments.CSE_EQ):
							#region CSE EQ
							// The equity privilege is checked before the instrument switch.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.CSE,(short)CCommonConstants.CSE_Segments.CSE_EQ)==0)
							{
								return -1;
							}
							switch(l_nInstrument)
							{
								case (int) CCommonConstants.CSE_Instruments.CSE_SCRIP :
									int l_nCSEInstrumentId;
									byte[] l_nCSESymbol;
									// Field 3 is the instrument id and field 4 the symbol.
									l_nCSEInstrumentId = Convert.ToInt32(l_strScripKey[3]);
									l_nCSESymbol = System.Text.Encoding.ASCII.GetBytes(l_strScripKey[4]);

									CTickerPlantCSEEQScripInfo a_objCSEEQScripInfo =new CTickerPlantCSEEQScripInfo();
									// The lookup fills l_nReturn and the record in place, but only
									// a non-null record is required for the add. A failure returns
									// -1 unlogged.
									if(-1 == m_objCSEDataInfo.GetCSEEQScrip(l_nCSEInstrumentId, l_nCSESymbol, ref l_nReturn, a_objCSEEQScripInfo))
									{
										return -1;
									}
									if(a_objCSEEQScripInfo != null)
									{
										a_Portfolio.AddNode(a_objCSEEQScripInfo);
									}
									break;
								default:
									break;
							}
							break;
							#endregion
						default:
							break;
					}
					break;
				// ACE dispatches on instrument only, with a single commodity futures branch.
				case (int) CCommonConstants.Exchanges.ACE:
					switch(l_nInstrument)
					{
						case (int) CCommonConstants.ACE_Instruments.ACE_COMMODITY_FUTURES:
							#region ACE COMMODITY FUTURES
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)CCommonConstants.Exchanges.ACE,(short)CCommonConstants.ACE_Segments.ACE_COMMODITY_FUTURES)==0)
							{
								return -1;
							}
							int l_nACEInstId;
							byte[] l_szACESymbol;
							byte[] l_szACESeries;
							// The expiry starts at 0 and is set only by rollover, so without a
							// contract type the check below receives 0.
							int l_nACEExpiry = 0;

							// Field 3 is the instrument id, field 4 the symbol and field 5 the
							// series.
							l_nACEInstId = Convert.ToInt32(l_strScripKey[3]);
							l_szACESymbol = Encoding.ASCII.GetBytes(l_strScripKey[4]);
							short l_nACEIsExpired=0;
							l_szACESeries = Encoding.ASCII.GetBytes(l_strScripKey[5]);

                            if (l_nContractType > 0)
                            {
                                SortedList l_ACEFAOScripPaperSeries = new SortedList();
                                // The list is requested by the series text from field 5. Rollover
                                // sets the expiry and replaces the symbol.
                                m_objfrmPortfolio_m_eventGetExpiry(l_nExchange, l_nSegment,
                                    l_strScripKey[5], ref l_ACEFAOScripPaperSeries);
                                if (l_nContractType == Convert.ToInt32(
                                     CCommonConstants.ContractType.Near))
                                {
                                    if (l_ACEFAOScripPaperSeries.Count > 0)
                                    {
                                        // Near, Middle and Far take keys 0, 1 and 2, and the
                                        // stored array's first element becomes the symbol.
                                        l_nACEExpiry = Convert.ToInt32(l_ACEFAOScripPaperSeries.GetKey(0));
                                        l_szACESymbol = Encoding.ASCII.GetBytes(((object[])
                                            l_ACEFAOScripPaperSeries[l_nACEExpiry])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32(
                                     CCommonConstants.ContractType.Middle))
                                {
                                    if (l_ACEFAOScripPaperSeries.Count > 1)
                                    {
                                        l_nACEExpiry = Convert.ToInt32(l_ACEFAOScripPaperSeries.GetKey(1));
                                        l_szACESymbol = Encoding.ASCII.GetBytes(((object[])
                                        l_ACEFAOScripPaperSeries[l_nACEExpiry])[0].ToString());
                                    }
                                }
                                else if (l_nContractType == Convert.ToInt32(
                                      CCommonConstants.ContractType.Far))
                                {
                                    if (l_ACEFAOScripPaperSeries.Count > 2)
                                    {
                                        l_nACEExpiry = Convert.ToInt32(l_ACEFAOScripPaperSeries.GetKey(2));
                                        l_szACESymbol = Encoding.ASCII.GetBytes(((object[])
                                        l_ACEFAOScripPaperSeries[l_nACEExpiry])[0].ToString());
                                    }
                                }
                            }

							// Unlike SMX, DGCX, GBOT and USE, this check runs even when the expiry
							// is 0. A -1 result is logged and aborts.
							if(-1 == CCommonFunctions.CheckForExpiry((short)CCommonConstants.Exchanges.ACE,m_nTimeStamp,
								l_nACEExpiry,ref l_nACEIsExpired))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","CCommonFunctions.CheckForExpiry() Failed .",1);
								return -1;
							}
							// The record is fetched and listed only for a flag of 1.
							if(l_nACEIsExpired == 1)
							{
								CTickerPlantACEScripInfo a_objACEScripInfo = new CTickerPlantACEScripInfo();
								// The argument order is id, then series, then symbol. A failure is
								// logged and returns -1.
								if(-1 == m_objACEDataInfo.GetACEFAOScripInfo(l_nACEInstId,
									l_szACESeries,l_szACESymbol,a_objACEScripInfo ))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"GetIntradayHistoryProfileData()","GetACEFAOScripInfo() Failed .",1);
									return -1;
								}
								if(a_objACEScripInfo!=null)
								{
									a_Portfolio.AddNode(a_objACEScripInfo);
								}
							}
							break;
							#endregion
						default:
						  break;
					}
					break;
			}
			#endregion
			
			// For crossing 
			for (int l_nLoop=0;l_nLoop<l_strScripKey.Length-1;l_nLoop++)
			{
				// Rejoins the fields with '|' between them, including any field a branch rewrote;
				// the contract-type prefix is not restored. Example: fields "7", "1", "2", "55"
				// give "7|1|2|55".
				f_strReturnKey += l_strScripKey[l_nLoop].ToString()+'|'.ToString();
			}
			// The last field is added without a trailing separator. Split always returns at least
			// one element, so this index is always valid here.
			f_strReturnKey +=l_strScripKey[l_strScripKey.Length-1].ToString();

			// With no form, the rebuilt key still reaches the caller through f_strReturnKey.
			if(f_objIntradayHistory != null)
			{
				// The form receives exchange, segment, the rebuilt key and the list. The list may
				// be empty when a branch added nothing, a privilege denial broke out, or the
				// exchange matched no case.
				f_objIntradayHistory.ProcessProfileSearchInfo(l_nExchange,l_nSegment,f_strReturnKey,a_Portfolio);

			}

			// 0 is returned whether or not a record was added, so the list, not this value, shows
			// whether anything was found.
			return 0;
		}
		#endregion

	}
}
