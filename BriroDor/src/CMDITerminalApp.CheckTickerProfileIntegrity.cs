/*
 * Validates a saved ticker portfolio by loading its .pf XML file and walking the DATA entries
 * under the first element named after the portfolio. It counts the entries the current user holds
 * a privilege for, whose segment matches what their exchange and series branch expects, and, for
 * some series, that pass an expiry lookup. Each DATA entry is an optional contract type followed
 * by "@@", then a pipe-separated record whose first three fields choose the exchange, series and
 * segment branch. A contract type above 0 re-picks the contract from a sorted list filled by
 * m_objfrmPortfolio_m_eventGetExpiry, taking position 0, 1 or 2. The running count is tested
 * against CUIFunctions.MaxSymbolAllowedInTicker after each entry that leaves the switch normally;
 * going over the limit shows a warning and returns -1. A missing file returns 0, while an
 * exception, an over-limit count or a failed scrip lookup in the exchange 10, series 2 branch
 * returns -1.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;
using System.Security.Principal;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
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
using TickerPlant_MCX_SE;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{	
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// This member function is to check validating the all data in ticker with respect to Expiry date and rejecting expired data in ticker
		/// </summary>
		private short CheckTickerProfileIntegrity(String f_strPortfolioName)
		{
			// Exchange, series and segment codes from the first three pipe-separated fields of
			// each DATA entry. They are reassigned for every entry and choose the branch of the
			// nested switch below.
			int nSeries;
			int nExch;
			int nSegment;
			// Running total of accepted entries across all exchanges and series. It is not reset
			// inside the loop, so the ticker limit applies to the whole portfolio rather than to
			// one exchange.
			int nSymbolCount = 0;
			// An XmlException thrown by Load below reaches the general catch, so a malformed file
			// yields -1 rather than the 0 given for a missing one.
			XmlDocument objXmlDocument = new XmlDocument();
			// Set by CCommonFunctions.CheckForExpiry through its ref parameter and shared by all
			// DATA nodes. Every branch that later reads it first sets it to 1, so a 0 left by an
			// earlier entry cannot cause a later entry to be skipped.
			short nExpired = 0;
			
			try
			{
				// The path is the base folder, then Portfolio\Ticker\, then the portfolio name
				// with a .pf extension. For a base of C:\App and a portfolio named Gold, the
				// result is C:\App\Portfolio\Ticker\Gold.pf.
				string strFilePath = m_strPortFolioFilePath + @"\Portfolio\Ticker\" + f_strPortfolioName+ ".pf";

				// A missing profile is logged but returns 0, the same value as a profile that
				// passes. A caller therefore cannot tell the two cases apart from the return value
				// alone.
				if(File.Exists(strFilePath)==false)
				{
					CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","Ticker Profile XML Not Exist.",1);
					return 0;
				}
				// Through a stream: given the path, Load takes it for a URL, in which a backslash is a separator (Mono).
				using (FileStream l_objStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
				{
					objXmlDocument.Load(l_objStream);
				}

				// A document with no child nodes skips every check and falls through to return 0.
				if (objXmlDocument.HasChildNodes == true) 
				{
				
					// GetElementsByTagName searches the whole document in document order, so the
					// portfolio element does not have to be the root. Only the first match is
					// examined, and any later element with the same name is ignored.
					XmlNodeList objxmlnodelist = objXmlDocument.GetElementsByTagName(f_strPortfolioName);
				
					if (objxmlnodelist.Count>0)
					{
						XmlNode item = objxmlnodelist.Item(0);
						// Only the direct children of that element are walked. A portfolio element
						// with no children also falls through to return 0.
						if (item.Name == f_strPortfolioName && item.HasChildNodes)
						{
							// foreach visits every child node, including text and comment nodes.
							// Those have names such as #text, fail the DATA test and are neither
							// counted nor checked against the limit.
							foreach ( XmlNode node in item )
							{
						
								if (node.Name=="DATA")
								{
									// 0 means the record fixes its own contract. A value matching
									// the near, next or far constant makes the branches below
									// replace fields from the file with the contract found at list
									// position 0, 1 or 2.
									int nContractType = 0;
									string strData = node.InnerText;
									// A prefixed entry looks like "2@@3|1|1|...": the text before
									// "@@" becomes nContractType (2) and the text after it,
									// "3|1|1|...", is parsed as the record. A non-numeric prefix
									// makes Convert.ToInt32 throw, which ends the whole check with
									// -1 through the catch.
									if(node.InnerText.Contains("@@".ToString())==true)
									{
										nContractType = Convert.ToInt32(strData.Split(new string[]{"@@"},StringSplitOptions.None)[0]);
										// Element 1 of the split is the text between the first
										// "@@" and any second "@@". Anything after a second "@@"
										// is dropped from the record.
										strData = strData.Split(new string[]{"@@"},StringSplitOptions.None)[1];
									}

									// Every record needs at least three numeric fields. Fewer
									// fields raise IndexOutOfRangeException and a non-number
									// raises FormatException; both are caught below, so one bad
									// entry ends the check with -1 instead of being skipped.
									string[] strToken = strData.Split('|');
									nExch = Convert.ToInt32(strToken[0]);
									nSeries = Convert.ToInt32(strToken[1]);
									nSegment = Convert.ToInt32(strToken[2]);

									// Each case follows the same shape. A privilege result of 0
									// skips the entry with continue, which goes straight to the
									// next DATA node and bypasses the limit test. A segment
									// mismatch uses break, which leaves the switch without
									// counting. Some series then run an expiry test, and the rest
									// end with nSymbolCount++. Series that are not listed fall out
									// of the switch uncounted.
									switch(nExch)
									{
										// Exchange 3 nests a third switch on the segment, so only
										// segments 1 and 3 of series 1 can be counted. The breaks
										// that follow the inner switch unwind the series and
										// exchange switches in turn.
										case 3:
											switch(nSeries)
											{
												case 1:
													switch(nSegment)
													{
														case 1:
															// In C#, continue is not captured by a switch, so it
															// targets the foreach. The entry is dropped before
															// the limit test runs.
															if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3,1) == 0)
															{
																continue;
															}
															nSymbolCount++;
															break;
														case 3:
															// Segment 3 is dropped only when privileges (3,1)
															// and (3,5) are both 0. Either one being granted is
															// enough for the entry to be counted.
															if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3,1) == 0
																&& m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3,5) == 0)
															{
																continue;
															}
															nSymbolCount++;
															break;
													}
													break;
											}
											break;
										case 2:
											switch(nSeries)
											{
												case 1:
													// The privilege is tested before the segment. An
													// unprivileged entry of any segment is skipped with
													// continue, while a privileged entry of another
													// segment leaves by break and still meets the limit
													// test, uncounted.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// Fields 3 to 5 are read only for segment 1 entries,
													// so records of other segments may be shorter
													// without throwing.
													nExpired = 1;
													int nInstrument = Convert.ToInt32(strToken[3]);
													int nExpdate = Convert.ToInt32(strToken[4]);
													int nOptiontype = Convert.ToInt32(strToken[5]);
													// The list filled by
													// m_objfrmPortfolio_m_eventGetExpiry is a
													// SortedList, so GetKey(0) is its smallest key. For
													// integer keys 110, 220 and 330, near picks 110,
													// next picks 220 and far picks 330. The picked key
													// replaces nOptiontype, and element 0 of its
													// object[] value replaces nExpdate. When the list
													// holds fewer entries than the wanted position, the
													// values from the file are kept.
													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														// The lookup is keyed by the record's own nExpdate
														// field converted to text.
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,nExpdate.ToString(),ref objScripList);
														//='1' = Near, '2' 'Mid/Next', '3' 'Far'
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
																// The value stored under each key is cast to
																// object[]. A value of any other type throws
																// InvalidCastException and ends the check with -1.
																nExpdate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
																nExpdate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
																nExpdate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
													}

													// CheckForExpiry receives nOptiontype, which is
													// field 5 or the key picked above. A -1 return or a
													// 0 written back into nExpired skips the entry
													// without counting it or reaching the limit test.
													if(-1 == CCommonFunctions.CheckForExpiry(2,m_nTimeStamp,nOptiontype,ref nExpired) || nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
												// Series 2 of exchange 2 has no expiry lookup: any
												// privileged segment 1 entry is counted as it
												// stands.
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 9:
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// Segment 1 records of exchange 9, series 1 must
													// hold at least ten fields because field 9 is read.
													// A shorter record throws, and the method returns
													// -1.
													nExpired = 1;
													int nTokenNo = Convert.ToInt32(strToken[3]);
													byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strToken[4]);
													int nInstru = Convert.ToInt32(strToken[5]);
													byte[] byteExp= System.Text.Encoding.ASCII.GetBytes(strToken[9]);
													string strExp = (strToken[9]);
													if(nContractType > 0)
													{
														// For a contract type, the lookup text is field 9
														// with its trailing NUL characters removed. The
														// picked key then replaces nInstru, the value later
														// passed to CheckForExpiry.
														string strSym=CCommonFunctions.RemoveTrailingNullChar(byteExp) ;
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,strSym,ref objScripList);
														//='1' = Near, '2' 'Mid/Next', '3' 'Far'
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nInstru = Convert.ToInt32(objScripList.GetKey(0));
																// The ASCII bytes of element 0 of the picked value
																// replace byteExp.
																byteExp = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nInstru])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nInstru = Convert.ToInt32(objScripList.GetKey(1));
																byteExp = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nInstru])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nInstru = Convert.ToInt32(objScripList.GetKey(2));
																byteExp = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nInstru])[0].ToString());
															}
														}
													}

													// nInstru, either field 5 or the picked key, is the
													// value CheckForExpiry judges here with exchange
													// code 9. A -1 return or a 0 written back drops the
													// entry.
													if(-1 == CCommonFunctions.CheckForExpiry(9,m_nTimeStamp,nInstru,ref nExpired) || nExpired == 0)
													{
														continue;
													}
													
													nSymbolCount++;
													break;
												case 2:
													// Series 2 is counted on its privilege and segment 1
													// alone, with no field parsing beyond the first
													// three.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 5://COMEX
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													// nExpDate starts at 0 and is filled either by the
													// contract pick or by
													// m_objCOMEXDataInfo.GetExpiryDate below, which
													// takes it by ref.
													int nExpDate = 0;
													int nInstruCode = Convert.ToInt32(strToken[3]);
													byte[] byteName= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

                                                    // This lookup also passes the instrument code, and
                                                    // the roles differ from exchange 2. The picked key
                                                    // becomes nExpDate, and element 0 of its value
                                                    // becomes the name bytes later handed to
                                                    // GetExpiryDate.
                                                    if (nContractType > 0)
													{
														string strSym=CCommonFunctions.RemoveTrailingNullChar(byteName) ;
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,strSym,nInstruCode,ref objScripList);
														//='1' = Near, '2' 'Mid/Next', '3' 'Far'
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpDate = Convert.ToInt32(objScripList.GetKey(0));
																byteName = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpDate])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpDate = Convert.ToInt32(objScripList.GetKey(1));
																byteName = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpDate])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpDate = Convert.ToInt32(objScripList.GetKey(2));
																byteName = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpDate])[0].ToString());
															}
														}
													}
													

													// GetExpiryDate receives the instrument code and the
													// name, taken from the file or from the picked
													// contract, and may overwrite nExpDate. A -1 result
													// is logged and the entry is skipped without
													// reaching the limit test.
													if(-1==m_objCOMEXDataInfo.GetExpiryDate(nInstruCode,byteName,ref nExpDate))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for COMEX failed.",1);
														continue;
													}

													// When the resolved nExpDate is 0, no expiry test
													// runs and the entry is counted anyway. Only a
													// nonzero date can reject the entry through
													// CheckForExpiry.
													if(nExpDate!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(5,m_nTimeStamp,nExpDate,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 8://NYMEX
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8,1) == 0)
													{
														continue;
													}
													// NYMEX series 1 accepts segment 801 instead of 1.
													// Any other segment leaves the switch uncounted.
													if(nSegment != 801)
													{
														break;
													}
													nExpired = 1;
													// This follows the COMEX sequence, resolving through
													// m_objNYMEXDataInfo and passing exchange code 8 to
													// CheckForExpiry.
													int nExpDateNYMEX = 0;
													int nInstruCodeNYMEX = Convert.ToInt32(strToken[3]);
													byte[] byteNameNYMEX= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

                                                    if (nContractType > 0)
													{
														string strSym=CCommonFunctions.RemoveTrailingNullChar(byteNameNYMEX) ;
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,strSym,nInstruCodeNYMEX,ref objScripList);
														//='1' = Near, '2' 'Mid/Next', '3' 'Far'
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpDateNYMEX = Convert.ToInt32(objScripList.GetKey(0));
																byteNameNYMEX = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpDateNYMEX])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpDateNYMEX = Convert.ToInt32(objScripList.GetKey(1));
																byteNameNYMEX = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpDateNYMEX])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpDateNYMEX = Convert.ToInt32(objScripList.GetKey(2));
																byteNameNYMEX = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpDateNYMEX])[0].ToString());
															}
														}
													}

													// A failed NYMEX lookup is logged and the entry
													// skipped. A zero date after a successful lookup
													// means the entry is counted without an expiry test.
													if(-1==m_objNYMEXDataInfo.GetExpiryDate(nInstruCodeNYMEX,byteNameNYMEX,ref nExpDateNYMEX))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for NYMEX failed.",1);
														continue;
													}

													if(nExpDateNYMEX!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(8,m_nTimeStamp,nExpDateNYMEX,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 4:
											switch(nSeries)
											{
												case 1:
												case 2:
												case 4:
												case 6:
													// Series 1, 2, 4 and 6 share one body, and the
													// privilege is looked up with the series itself; for
													// example, a series 4 record checks (4,4). Any other
													// series of exchange 4 is dropped uncounted.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 13:
											switch(nSeries)
											{
												case 1:
													// Exchange 13 counts privileged series 1 entries in
													// segment 1 only, with no expiry test.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 12:
											switch(nSeries)
											{
												case 1:
												case 2:
													// Exchange 12 counts series 1 and 2 when the
													// privilege for that same series is granted and the
													// segment is 1.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 7:
											switch(nSeries)
										    {
												case 1:
												case 2:
												case 3:
													// Exchange 7 accepts series 1 to 3, each checked
													// against its own privilege pair, such as (7,3) for
													// series 3.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 17:
											switch(nSeries)
											{
												case 1:
												case 2:
												case 3:
												case 4:
												case 5:
												case 6:
													// Exchange 17 accepts series 1 to 6 in segment 1.
													// The privilege pair is (17, series), so each series
													// is granted separately.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 34:
											switch(nSeries)
										    {
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// Fields 3, 4, 6 and 7 are converted and field 5 is
													// encoded, so a segment 1 record needs at least
													// eight fields or the method returns -1 through the
													// catch.
													nExpired = 1;
													int nInstruCode = Convert.ToInt32(strToken[3]);
													int nExpDate = Convert.ToInt32(strToken[4]);
													int nOptiontype = Convert.ToInt32(strToken[6]);
													int nMarketType = Convert.ToInt32(strToken[7]);
													byte[] byteTPSymbol= System.Text.Encoding.ASCII.GetBytes(strToken[5]);
													
													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														// The list is looked up by nExpDate as text. The
														// picked key replaces nOptiontype, and element 0 of
														// its value replaces nExpDate.
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,nExpDate.ToString(),ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
													}
													// No CheckForExpiry call occurs in this branch, so
													// nExpired still holds the 1 set above and the entry
													// is counted.
													if(nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													// Series 2 assigns the locals declared under series
													// 1 without declaring them again. C# scopes a switch
													// section's locals to the whole switch block, and
													// each one is assigned here before it is read.
													nInstruCode = Convert.ToInt32(strToken[3]);
													nExpDate = Convert.ToInt32(strToken[4]);
													nOptiontype = Convert.ToInt32(strToken[6]);
													nMarketType = Convert.ToInt32(strToken[7]);
													byteTPSymbol= System.Text.Encoding.ASCII.GetBytes(strToken[5]);
													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,nExpDate.ToString(),ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
													}
													if(nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
												case 3:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34,3) == 0)
													{
														continue;
													}
													// Series 3 accepts segment 1 or 2 and counts the
													// entry without parsing fields beyond the first
													// three.
													if(nSegment != 1 && nSegment != 2)
													{
														break;
													}
													nExpired = 1;
													nSymbolCount++;
													break;
												case 4:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34,4) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													nInstruCode = Convert.ToInt32(strToken[3]);
													nExpDate = Convert.ToInt32(strToken[4]);
													nOptiontype = Convert.ToInt32(strToken[6]);
													nMarketType = Convert.ToInt32(strToken[7]);
													byteTPSymbol= System.Text.Encoding.ASCII.GetBytes(strToken[5]);
													// Series 4 parses the same fields as series 1 and 2,
													// but the contract pick only replaces nOptiontype;
													// element 0 of the picked value is not read.
													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,nExpDate.ToString(),ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
															}
														}
													}
													if(nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 35:
											switch(nSeries)
											{
												case 1:
												case 2:
													// Series 1 and 2 share this body, with the privilege
													// looked up per series.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													byte[] bytePremiumName = new byte[7];
													bytePremiumName = System.Text.Encoding.ASCII.GetBytes(strToken[4]);
													byte[] bytePremOptiontype = System.Text.Encoding.ASCII.GetBytes(strToken[7]);
													// Segment 1 records here need at least eight fields,
													// since fields 3 to 7 are converted or encoded.
													int nBursaMasterTokenNo = Convert.ToInt32(strToken[3]);
													int nPremInstruCode = Convert.ToInt32(strToken[6]);
													int nPremExpdate = Convert.ToInt32(strToken[5]);
													if(nContractType > 0)
													{
														// This lookup fills an ArrayList instead of a
														// SortedList, so entries keep the order the lookup
														// added them in. The element itself, not a key,
														// becomes nPremExpdate; with a list of 510, 620 and
														// 730, next picks 620.
														ArrayList objBursaScripList = new ArrayList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(bytePremiumName), nBursaMasterTokenNo,ref objBursaScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objBursaScripList.Count > 0)
															{
																nPremExpdate = Convert.ToInt32(objBursaScripList[0]);
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objBursaScripList.Count > 1)
															{
																nPremExpdate = Convert.ToInt32(objBursaScripList[1]);
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objBursaScripList.Count > 2)
															{
																nPremExpdate = Convert.ToInt32(objBursaScripList[2]);
															}
														}
													}
													// A zero nPremExpdate, from field 5 or the pick,
													// skips the expiry test and the entry is counted.
													// Otherwise a -1 return or a 0 written into nExpired
													// drops the entry.
													if(nPremExpdate != 0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(35,m_nTimeStamp,nPremExpdate,ref nExpired))
														{
															continue;
														}
														else
														{
															if(nExpired == 0)
															{
																continue;
															}
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										// Exchange 24 pairs each series with one fixed segment:
										// series 1 with 2, 2 with 6, 3 with 10, 4 with 13, 5 with
										// 15, 7 with 20 and 8 with 25. Series 6 and any unlisted
										// series are not counted.
										case 24:
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,1) == 0)
													{
														continue;
													}
													if(nSegment != 2)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,2) == 0)
													{
														continue;
													}
													if(nSegment != 6)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 3:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,3) == 0)
													{
														continue;
													}
													if(nSegment != 10)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 4:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,4) == 0)
													{
														continue;
													}
													if(nSegment != 13)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 5:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,5) == 0)
													{
														continue;
													}
													if(nSegment != 15)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 7:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,7) == 0)
													{
														continue;
													}
													if(nSegment != 20)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 8:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24,8) == 0)
													{
														continue;
													}
													if(nSegment != 25)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 30:
											switch(nSeries)
											{
												case 1:
													// Exchange 30 counts privileged series 1 entries in
													// segment 1 only.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 41:
											switch(nSeries)
											{
												// Series 1 and 2 need segment 1, series 3 needs
												// segment 2, series 4 needs segment 3 and series 5
												// needs segment 6.
												case 1:
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 3:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41,3) == 0)
													{
														continue;
													}
													if(nSegment != 2)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 4:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41,4) == 0)
													{
														continue;
													}
													if(nSegment != 3)
													{
														break;
													}
													nSymbolCount++;
													break;
												case 5:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41,5) == 0)
													{
														continue;
													}
													if(nSegment != 6)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 26:
											switch(nSeries)
											{
												// Only series 2 in segment 5 is counted for exchange
												// 26; series 1 and all others are dropped.
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26,2) == 0)
													{
														continue;
													}
													if(nSegment != 5)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 42:
											// Exchange 42 has no series switch. Any series is
											// accepted when the privilege for that series is
											// granted, and only segment 1 entries add to the
											// count.
											if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(42,nSeries) == 0)
											{
												continue;
											}
											if(nSegment == 1)
											{
												nSymbolCount++;
											}
											break;
										case 45://SGX
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(45,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// This follows the COMEX sequence, with
													// m_objSGXDataInfo resolving the date and exchange
													// code 45 passed to CheckForExpiry.
													nExpired = 1;
													int nExpdateSGX = 0;
													int nInstruCodeSGX = Convert.ToInt32(strToken[3]);
													byte[] byteNameSGX = System.Text.Encoding.ASCII.GetBytes(strToken[4]);
													
													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameSGX), nInstruCodeSGX, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateSGX = Convert.ToInt32(objScripList.GetKey(0));
																byteNameSGX = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateSGX])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateSGX = Convert.ToInt32(objScripList.GetKey(1));
																byteNameSGX = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateSGX])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateSGX = Convert.ToInt32(objScripList.GetKey(2));
																byteNameSGX = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateSGX])[0].ToString());
															}
														}
													}

													// A failed SGX lookup is logged and skipped. A
													// resolved date of 0 lets the entry be counted
													// without the expiry test.
													if(-1==m_objSGXDataInfo.GetExpiryDate(nInstruCodeSGX,byteNameSGX,ref nExpdateSGX))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for SGX failed.",1);
														continue;
													}

													if(nExpdateSGX!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(45,m_nTimeStamp,nExpdateSGX,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 47:
											switch(nSeries)
											{
												case 4:
												case 5:
												case 8:
													// Exchange 47 accepts series 4, 5 and 8 in segment
													// 1, with the privilege pair taken from the series.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47,nSeries) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										// ICE has four series, and each resolves the date with its
										// own m_objICEDataInfo call: GetExpiryDate,
										// GetExpiryDateForCommodity, GetICEEuropeExpiryDate and
										// GetExpiryDateForEUROPECommodity. All four pass exchange
										// code 46 to CheckForExpiry.
										case 46://ICE
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The name in field 4 has trailing NUL characters
													// trimmed before the lookup, and instrument code
													// field 3 goes with it. The picked key replaces
													// nExpdateICE, and element 0 of its value replaces
													// the name bytes.
													nExpired = 1;
													int nExpdateICE = 0;
													int nInstruCodeICE = Convert.ToInt32(strToken[3]);
													byte[] byteNameICE = System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameICE), nInstruCodeICE, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateICE = Convert.ToInt32(objScripList.GetKey(0));
																byteNameICE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateICE = Convert.ToInt32(objScripList.GetKey(1));
																byteNameICE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateICE = Convert.ToInt32(objScripList.GetKey(2));
																byteNameICE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICE])[0].ToString());
															}
														}
													}

													// GetExpiryDate may overwrite nExpdateICE through
													// ref. A -1 result logs and skips the entry.
													if(-1==m_objICEDataInfo.GetExpiryDate(nInstruCodeICE,byteNameICE,ref nExpdateICE))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for ICE FAO failed.",1);
														continue;
													}

													// Only a nonzero resolved date is tested for expiry;
													// a zero date is counted as it stands.
													if(nExpdateICE!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(46,m_nTimeStamp,nExpdateICE,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The commodity series repeats the series 1 steps
													// with its own locals and resolves through
													// GetExpiryDateForCommodity.
													nExpired = 1;
													int nExpdateICECommodity = 0;
													int nInstruCodeICECommodity = Convert.ToInt32(strToken[3]);
													byte[] byteNameICECommodity= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameICECommodity), nInstruCodeICECommodity, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateICECommodity = Convert.ToInt32(objScripList.GetKey(0));
																byteNameICECommodity = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICECommodity])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateICECommodity = Convert.ToInt32(objScripList.GetKey(1));
																byteNameICECommodity = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICECommodity])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateICECommodity = Convert.ToInt32(objScripList.GetKey(2));
																byteNameICECommodity = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICECommodity])[0].ToString());
															}
														}
													}

													if(-1==m_objICEDataInfo.GetExpiryDateForCommodity(nInstruCodeICECommodity,byteNameICECommodity,ref nExpdateICECommodity))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDateForCommodity() for ICE COMMODITY failed.",1);
														continue;
													}

													// A zero commodity date skips the expiry test and
													// the entry is counted.
													if(nExpdateICECommodity!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(46,m_nTimeStamp,nExpdateICECommodity,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 3:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46,3) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// This series resolves through
													// GetICEEuropeExpiryDate with the instrument code
													// from field 3 and the name from field 4, or with
													// the picked contract.
													nExpired = 1;
													int nExpdateICEEurope = 0;
													int nInstruCodeICEEurope = Convert.ToInt32(strToken[3]);
													byte[] byteNameICEEurope= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameICEEurope), nInstruCodeICEEurope, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateICEEurope = Convert.ToInt32(objScripList.GetKey(0));
																byteNameICEEurope = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICEEurope])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateICEEurope = Convert.ToInt32(objScripList.GetKey(1));
																byteNameICEEurope = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICEEurope])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateICEEurope = Convert.ToInt32(objScripList.GetKey(2));
																byteNameICEEurope = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICEEurope])[0].ToString());
															}
														}
													}

													if(-1==m_objICEDataInfo.GetICEEuropeExpiryDate(nInstruCodeICEEurope,byteNameICEEurope,ref nExpdateICEEurope))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for ICE FAO failed.",1);
														continue;
													}

													if(nExpdateICEEurope!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(46,m_nTimeStamp,nExpdateICEEurope,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 4:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46,4) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// Series 4 repeats the same steps and resolves
													// through GetExpiryDateForEUROPECommodity.
													nExpired = 1;
													int nExpdateICEEUROPE = 0;
													int nInstruCodeICEEUROPE = Convert.ToInt32(strToken[3]);
													byte[] byteNameICEEUROPE= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameICEEUROPE), nInstruCodeICEEUROPE, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateICEEUROPE = Convert.ToInt32(objScripList.GetKey(0));
																byteNameICEEUROPE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICEEUROPE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateICEEUROPE = Convert.ToInt32(objScripList.GetKey(1));
																byteNameICEEUROPE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICEEUROPE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateICEEUROPE = Convert.ToInt32(objScripList.GetKey(2));
																byteNameICEEUROPE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateICEEUROPE])[0].ToString());
															}
														}
													}

													if(-1==m_objICEDataInfo.GetExpiryDateForEUROPECommodity(nInstruCodeICEEUROPE,byteNameICEEUROPE,ref nExpdateICEEUROPE))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDateForCommodity() for ICE COMMODITY failed.",1);
														continue;
													}

													// Only a nonzero date is passed to CheckForExpiry
													// with exchange code 46. A -1 return or a 0 in
													// nExpired drops the entry.
													if(nExpdateICEEUROPE!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(46,m_nTimeStamp,nExpdateICEEUROPE,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										// CBOT series 1 resolves the date with GetExpiryDate, and
										// series 2 resolves it with GetCommodityExpiryDate. Both
										// feed exchange code 48 to CheckForExpiry and count zero
										// dates without testing them.
										case 48://CBOT
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The instrument code is field 3 and the name is
													// field 4. A contract pick replaces both the date
													// and the name before the CBOT lookup.
													nExpired = 1;
													int nExpdateCBOTDER = 0;
													int nInstruCodeCBOT = Convert.ToInt32(strToken[3]);
													byte[] byteNameCBOT= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameCBOT), nInstruCodeCBOT, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateCBOTDER = Convert.ToInt32(objScripList.GetKey(0));
																byteNameCBOT = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCBOTDER])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateCBOTDER = Convert.ToInt32(objScripList.GetKey(1));
																byteNameCBOT = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCBOTDER])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateCBOTDER = Convert.ToInt32(objScripList.GetKey(2));
																byteNameCBOT = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCBOTDER])[0].ToString());
															}
														}
													}

													if(-1==m_objCBOTDataInfo.GetExpiryDate(nInstruCodeCBOT, byteNameCBOT, ref nExpdateCBOTDER))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for CBOT FXIDX failed.",1);
														continue;
													}

													if(nExpdateCBOTDER!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(48,m_nTimeStamp,nExpdateCBOTDER,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The commodity series uses separate locals but the
													// same field layout as series 1.
													nExpired = 1;
													int nExpdateCBOTCommodity = 0;
													int nInstruCodeCBOTCommodity = Convert.ToInt32(strToken[3]);
													byte[] byteNameCBOTCommodity= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameCBOTCommodity), nInstruCodeCBOTCommodity, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateCBOTCommodity = Convert.ToInt32(objScripList.GetKey(0));
																byteNameCBOTCommodity = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCBOTCommodity])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateCBOTCommodity = Convert.ToInt32(objScripList.GetKey(1));
																byteNameCBOTCommodity = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCBOTCommodity])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateCBOTCommodity = Convert.ToInt32(objScripList.GetKey(2));
																byteNameCBOTCommodity = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCBOTCommodity])[0].ToString());
															}
														}
													}

													if(-1==m_objCBOTDataInfo.GetCommodityExpiryDate(nInstruCodeCBOTCommodity, byteNameCBOTCommodity, ref nExpdateCBOTCommodity))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetCommodityExpiryDate() for CBOT Commodity failed.",1);
														continue;
													}

													if(nExpdateCBOTCommodity!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(48,m_nTimeStamp,nExpdateCBOTCommodity,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 15:
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													// Segment 1 records here need at least eleven
													// fields, since field 10 is read.
													int nMasterTokenNo = Convert.ToInt32(strToken[3]);
													int nExpdateM = Convert.ToInt32(strToken[5]);
													int nOptiontypeM = Convert.ToInt32(strToken[7]);
													int nInstruCodeM = Convert.ToInt32(strToken[4]);
													int nField8 = Convert.ToInt32(strToken[8]);
													byte[] byteName1= System.Text.Encoding.ASCII.GetBytes(strToken[6]);
													byte[] byteTPSymbol1= System.Text.Encoding.ASCII.GetBytes(strToken[9]);
													// Convert.ToChar(string) accepts exactly one
													// character, so field 10 must be a single character;
													// for example, "Y" becomes the byte 89. An empty or
													// longer field throws FormatException, a character
													// above 255 throws OverflowException, and either
													// ends the check with -1.
													byte nCDS = System.Convert.ToByte(System.Convert.ToChar(strToken[10]));

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														// The lookup is keyed by the name in field 6. The
														// picked key replaces nOptiontypeM, and elements 0
														// and 1 of its value replace nExpdateM and
														// nInstruCodeM, so each value must hold at least two
														// elements.
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteName1), ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontypeM = Convert.ToInt32(objScripList.GetKey(0));
																nExpdateM = Convert.ToInt32(((object[])objScripList[nOptiontypeM])[0].ToString());
																nInstruCodeM = Convert.ToInt32(((object[])objScripList[nOptiontypeM])[1].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontypeM = Convert.ToInt32(objScripList.GetKey(1));
																nExpdateM = Convert.ToInt32(((object[])objScripList[nOptiontypeM])[0].ToString());
																nInstruCodeM = Convert.ToInt32(((object[])objScripList[nOptiontypeM])[1].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontypeM = Convert.ToInt32(objScripList.GetKey(2));
																nExpdateM = Convert.ToInt32(((object[])objScripList[nOptiontypeM])[0].ToString());
																nInstruCodeM = Convert.ToInt32(((object[])objScripList[nOptiontypeM])[1].ToString());
															}
														}
													}

													// nOptiontypeM is the value tested, with exchange
													// code 15. It is passed even when it is 0, unlike
													// branches that guard the call with a nonzero test.
													if(-1 == CCommonFunctions.CheckForExpiry(15,m_nTimeStamp,nOptiontypeM,ref nExpired) || nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
											}
											break;
										// CME series 1 resolves through GetCMECURFAOExpiryDate and
										// series 2 through GetCMECURIRDExpiryDate. Both pass
										// exchange code 49 to CheckForExpiry for nonzero dates.
										case 49://CME
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The instrument code from field 3 and the trimmed
													// name from field 4 drive the contract lookup. The
													// picked key and the element 0 name feed
													// GetCMECURFAOExpiryDate.
													nExpired = 1;
													int nExpdateCMEFAO = 0;
													int nInstruCodeCMEFAO = Convert.ToInt32(strToken[3]);
													byte[] byteNameCMEFAO= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameCMEFAO), nInstruCodeCMEFAO, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateCMEFAO = Convert.ToInt32(objScripList.GetKey(0));
																byteNameCMEFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCMEFAO])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateCMEFAO = Convert.ToInt32(objScripList.GetKey(1));
																byteNameCMEFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCMEFAO])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateCMEFAO = Convert.ToInt32(objScripList.GetKey(2));
																byteNameCMEFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCMEFAO])[0].ToString());
															}
														}
													}

													if(-1==m_objCMEDataInfo.GetCMECURFAOExpiryDate(nInstruCodeCMEFAO,byteNameCMEFAO,ref nExpdateCMEFAO))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetCMECURFAOExpiryDate() for CME FAO failed.",1);
														continue;
													}

													if(nExpdateCMEFAO!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(49,m_nTimeStamp,nExpdateCMEFAO,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// Series 2 mirrors series 1 with its own locals and
													// resolves through GetCMECURIRDExpiryDate.
													nExpired = 1;
													int nExpdateCMEIRD = 0;
													int nInstruCodeCMEIRD = Convert.ToInt32(strToken[3]);
													byte[] byteNameCMEIRD= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameCMEIRD), nInstruCodeCMEIRD, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateCMEIRD = Convert.ToInt32(objScripList.GetKey(0));
																byteNameCMEIRD = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCMEIRD])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateCMEIRD = Convert.ToInt32(objScripList.GetKey(1));
																byteNameCMEIRD = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCMEIRD])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateCMEIRD = Convert.ToInt32(objScripList.GetKey(2));
																byteNameCMEIRD = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateCMEIRD])[0].ToString());
															}
														}
													}

													if(-1==m_objCMEDataInfo.GetCMECURIRDExpiryDate(nInstruCodeCMEIRD,byteNameCMEIRD,ref nExpdateCMEIRD))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetCMECURIRDExpiryDate() for CME IRD failed.",1);
														continue;
													}

													if(nExpdateCMEIRD!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(49,m_nTimeStamp,nExpdateCMEIRD,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										// Series 1 to 4 each call their own
										// m_objBURSAMALAYSIADataInfo resolver: commodity FAO,
										// commodity spread, financial FAO and financial spread.
										// All four use exchange code 50 for the expiry test.
										case 50://BURSA MALAYSIA futures
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// Fields 3 and 4 give the instrument code and name.
													// A contract pick replaces them with the chosen key
													// and its element 0 before the resolver runs.
													nExpired = 1;
													int nExpdateBursaCommFAO = 0;
													int nInstruCodeBursaCommFAO = Convert.ToInt32(strToken[3]);
													byte[] byteNameBursaCommFAO= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameBursaCommFAO), nInstruCodeBursaCommFAO, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateBursaCommFAO = Convert.ToInt32(objScripList.GetKey(0));
																byteNameBursaCommFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaCommFAO])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateBursaCommFAO = Convert.ToInt32(objScripList.GetKey(1));
																byteNameBursaCommFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaCommFAO])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateBursaCommFAO = Convert.ToInt32(objScripList.GetKey(2));
																byteNameBursaCommFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaCommFAO])[0].ToString());
															}
														}
													}

													if(-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(nInstruCodeBursaCommFAO,byteNameBursaCommFAO,ref nExpdateBursaCommFAO))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetBURSAMALYSIAFAOExpiryDate() for BURSAMALAYSIA COMMODITY FAO failed.",1);
														continue;
													}

													if(nExpdateBursaCommFAO!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(50,m_nTimeStamp,nExpdateBursaCommFAO,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50,2) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The commodity spread series follows the same steps
													// with its own locals.
													nExpired = 1;
													int nExpdateBursaCommSpread = 0;
													int nInstruCodeBursaCommSpread = Convert.ToInt32(strToken[3]);
													byte[] byteNameBursaCommSpread= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameBursaCommSpread), nInstruCodeBursaCommSpread, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateBursaCommSpread = Convert.ToInt32(objScripList.GetKey(0));
																byteNameBursaCommSpread = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaCommSpread])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateBursaCommSpread = Convert.ToInt32(objScripList.GetKey(1));
																byteNameBursaCommSpread = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaCommSpread])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateBursaCommSpread = Convert.ToInt32(objScripList.GetKey(2));
																byteNameBursaCommSpread = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaCommSpread])[0].ToString());
															}
														}
													}

													if(-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(nInstruCodeBursaCommSpread,byteNameBursaCommSpread,ref nExpdateBursaCommSpread))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetBURSAMALYSIASPREADExpiryDate() for BURSAMALAYSIA COMMODITY SPREAD failed.",1);
														continue;
													}

													if(nExpdateBursaCommSpread!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(50,m_nTimeStamp,nExpdateBursaCommSpread,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 3:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50,3) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The financial FAO series follows the same steps
													// and resolves through
													// GetBURSAMALYSIAFINANCIALFAOExpiryDate.
													nExpired = 1;
													int nExpdateBursaFinFAO = 0;
													int nInstruCodeBursaFinFAO = Convert.ToInt32(strToken[3]);
													byte[] byteNameBursaFinFAO= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameBursaFinFAO), nInstruCodeBursaFinFAO, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateBursaFinFAO = Convert.ToInt32(objScripList.GetKey(0));
																byteNameBursaFinFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaFinFAO])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateBursaFinFAO = Convert.ToInt32(objScripList.GetKey(1));
																byteNameBursaFinFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaFinFAO])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateBursaFinFAO = Convert.ToInt32(objScripList.GetKey(2));
																byteNameBursaFinFAO = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaFinFAO])[0].ToString());
															}
														}
													}

													if(-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(nInstruCodeBursaFinFAO,byteNameBursaFinFAO,ref nExpdateBursaFinFAO))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetBURSAMALYSIAFINANCIALFAOExpiryDate() for BURSAMALAYSIA FINANCIAL FAO failed.",1);
														continue;
													}

													if(nExpdateBursaFinFAO!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(50,m_nTimeStamp,nExpdateBursaFinFAO,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
												case 4:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50,4) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// The financial spread series follows the same steps
													// and resolves through
													// GetBURSAMALYSIAFINANCIALSPREADExpiryDate.
													nExpired = 1;
													int nExpdateBursaFinSpread = 0;
													int nInstruCodeBursaFinSpread = Convert.ToInt32(strToken[3]);
													byte[] byteNameBursaFinSpread= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameBursaFinSpread), nInstruCodeBursaFinSpread, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateBursaFinSpread = Convert.ToInt32(objScripList.GetKey(0));
																byteNameBursaFinSpread = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaFinSpread])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateBursaFinSpread = Convert.ToInt32(objScripList.GetKey(1));
																byteNameBursaFinSpread = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaFinSpread])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateBursaFinSpread = Convert.ToInt32(objScripList.GetKey(2));
																byteNameBursaFinSpread = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateBursaFinSpread])[0].ToString());
															}
														}
													}

													if(-1==m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(nInstruCodeBursaFinSpread,byteNameBursaFinSpread,ref nExpdateBursaFinSpread))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetBURSAMALYSIAFINANCIALSPREADExpiryDate() for BURSAMALAYSIA FINANCIAL SPREAD failed.",1);
														continue;
													}

													if(nExpdateBursaFinSpread!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(50,m_nTimeStamp,nExpdateBursaFinSpread,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										// Three exchanges share one body, and nExch itself is used
										// for the privilege check and for CheckForExpiry. A record
										// for exchange 55 checks privilege (55,1) and passes 55 to
										// the expiry test.
										case 52:
										case 55:
										case 56:
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nExch,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													int nInstruCode = Convert.ToInt32(strToken[3]);
													int nExpDate = Convert.ToInt32(strToken[4]);
													int nOptiontype = Convert.ToInt32(strToken[5]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,nExpDate.ToString() ,ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
													}

													// A zero nOptiontype skips the expiry test, so the
													// entry is counted with nExpired still 1.
													if(nOptiontype!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(nExch,m_nTimeStamp,nOptiontype,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 54://LIFFE
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													// LIFFE follows the COMEX sequence with
													// m_objLIFFEDataInfo and exchange code 54.
													nExpired = 1;
													int nExpdateLIFFE = 0;
													int nInstruCodeLIFFE = Convert.ToInt32(strToken[3]);
													byte[] byteNameLIFFE= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameLIFFE), nInstruCodeLIFFE, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateLIFFE = Convert.ToInt32(objScripList.GetKey(0));
																byteNameLIFFE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateLIFFE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateLIFFE = Convert.ToInt32(objScripList.GetKey(1));
																byteNameLIFFE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateLIFFE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateLIFFE = Convert.ToInt32(objScripList.GetKey(2));
																byteNameLIFFE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateLIFFE])[0].ToString());
															}
														}
													}

													if(-1==m_objLIFFEDataInfo.GetExpiryDate(nInstruCodeLIFFE,byteNameLIFFE,ref nExpdateLIFFE))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for COMEX failed.",1);
														continue;
													}

													if(nExpdateLIFFE!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(54,m_nTimeStamp,nExpdateLIFFE,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 10:
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													int nInstruCode = Convert.ToInt32(strToken[3]);
													int nExpDate = Convert.ToInt32(strToken[4]);
													int nOptiontype = Convert.ToInt32(strToken[5]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,nExpDate.ToString() ,ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
													}

													// Here the -1 test runs only for a nonzero
													// nOptiontype, while the nExpired test after it
													// always runs. With nOptiontype 0, nExpired keeps
													// its 1 and the entry is counted.
													if(nOptiontype != 0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(10,m_nTimeStamp,nOptiontype,ref nExpired))
														{
															continue;
														}
													}
													if(nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
												case 2:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10,2) == 0)
													{
														continue;
													}
													// Series 2 of exchange 10 expects segment 7 instead
													// of 1.
													if(nSegment != 7)
													{
														break;
													}
													nExpired = 1;
													int nInstruCode1 = Convert.ToInt32(strToken[3]);
													byte[] byteSymbol1 = System.Text.Encoding.ASCII.GetBytes(strToken[4]);
													int nTokenNo1 = 0;
													byte[] byteExpiryDate= System.Text.Encoding.ASCII.GetBytes(strToken[5]);

													// Scrip details are fetched before any contract
													// pick. A -1 result returns -1 from the whole method
													// at once, abandoning the remaining DATA nodes
													// instead of skipping only this one.
													TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo objInstrumentInfo = new CTickerPlantDGCXFNOScripInfo();
													if(-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nInstruCode1,byteSymbol1,byteExpiryDate,objInstrumentInfo))
													{
														return -1;
													}
													// The fetched detail's m_nExpiryDate is the default
													// value tested, and a contract pick replaces it with
													// the chosen key.
													nTokenNo1 = objInstrumentInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														// The lookup text comes from
														// CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute
														// instead of the plain trailing-NUL trim used by the
														// other branches.
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(byteSymbol1), ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nTokenNo1 = Convert.ToInt32(objScripList.GetKey(0));
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nTokenNo1 = Convert.ToInt32(objScripList.GetKey(1));
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nTokenNo1 = Convert.ToInt32(objScripList.GetKey(2));
															}
														}
													}

													// A zero nTokenNo1 skips CheckForExpiry, and the
													// nExpired test after it then sees the 1 set above
													// and counts the entry.
													if(nTokenNo1!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(10,m_nTimeStamp,nTokenNo1,ref nExpired))
														{
															continue;
														}
													}
													if(nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 36:
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36,1) == 0)
													{
														continue;
													}
													// Exchange 36 series 1 expects segment 4.
													if(nSegment != 4)
													{
														break;
													}
													nExpired = 1;
													// Fields 3 to 9 are read, so a segment 4 record
													// needs at least ten fields.
													int nInstruCode = Convert.ToInt32(strToken[3]);
													int nExpDate = Convert.ToInt32(strToken[4]);
													int nOptiontype = Convert.ToInt32(strToken[7]);
													int nMarketType = Convert.ToInt32(strToken[8]);
													byte[] byteNewsID = System.Text.Encoding.ASCII.GetBytes(strToken[9]);
													byte[] byteTPSymbol = System.Text.Encoding.ASCII.GetBytes(strToken[5]);
													string strTPSymbol = Convert.ToString(strToken[5]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														// The lookup is keyed by the text of field 5. The
														// picked key replaces nOptiontype, and element 0 of
														// its value replaces nExpDate.
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,strTPSymbol,ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(0));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(1));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nOptiontype = Convert.ToInt32(objScripList.GetKey(2));
																nExpDate = Convert.ToInt32(((object[])objScripList[nOptiontype])[0].ToString());
															}
														}
													}
													// No expiry call is made here, so nExpired still
													// holds the 1 set above and the entry is counted.
													if(nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 57://DCE
											switch(nSeries)
											{
												case 1:
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(57,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nExpired = 1;
													int nExpdateDCE = 0;
													int nInstruCodeDCE = Convert.ToInt32(strToken[3]);
													byte[] byteNameDCE= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries, CCommonFunctions.RemoveTrailingNullChar(byteNameDCE), nInstruCodeDCE, ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpdateDCE = Convert.ToInt32(objScripList.GetKey(0));
																byteNameDCE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateDCE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpdateDCE = Convert.ToInt32(objScripList.GetKey(1));
																byteNameDCE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateDCE])[0].ToString());
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpdateDCE = Convert.ToInt32(objScripList.GetKey(2));
																byteNameDCE = System.Text.Encoding.ASCII.GetBytes(((object[])objScripList[nExpdateDCE])[0].ToString());
															}
														}
													}

													if(-1==m_objDCEDataInfo.GetExpiryDate(nInstruCodeDCE,byteNameDCE,ref nExpdateDCE))
													{
														CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()","GetExpiryDate() for DCE failed.",1);
														continue;
													}

													if(nExpdateDCE!=0)
													{
														if(-1 == CCommonFunctions.CheckForExpiry(57,m_nTimeStamp,nExpdateDCE,ref nExpired) || nExpired == 0)
														{
															continue;
														}
													}
													nSymbolCount++;
													break;
											}
											break;
										case 59:
											switch(nSeries)
											{
												case 1:
													// Exchange 59 counts privileged series 1 entries in
													// segment 1 only.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(59,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 60:
											switch(nSeries)
											{
												case 1:
													// The segment does not decide this branch. Every
													// allowed series 1 entry goes straight to the
													// expiry test.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60,1) == 0)
													{
														continue;
													}

													// Fields 3 to 5 are read for every series 1 record,
													// because no segment test guards them. Field 5 is
													// also the lookup text when a contract type is set.
													nExpired = 1;
													int nInstruCode = Convert.ToInt32(strToken[3]);
													int nExpDate = 0;
													byte[] byteSymbol = System.Text.Encoding.ASCII.GetBytes(strToken[5]);
													string strSymbol = strToken[5];
													byte[] byteName= System.Text.Encoding.ASCII.GetBytes(strToken[4]);

													if(nContractType > 0)
													{
														SortedList objScripList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(nExch,nSeries,strSymbol,ref objScripList);
														if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEAR))
														{
															if(objScripList.Count > 0)
															{
																nExpDate = Convert.ToInt32(objScripList.GetKey(0));
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_NEXT))
														{
															if(objScripList.Count > 1)
															{
																nExpDate = Convert.ToInt32(objScripList.GetKey(1));
															}
														}
														else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.CONTRACTTYPE_FAR))
														{
															if(objScripList.Count > 2)
															{
																nExpDate = Convert.ToInt32(objScripList.GetKey(2));
															}
														}
													}

													// CheckForExpiry runs here even when nExpDate is
													// still 0, which happens with no contract type or
													// with a list shorter than the wanted position. A -1
													// return or a 0 in nExpired drops the entry.
													if(-1 == CCommonFunctions.CheckForExpiry(60,m_nTimeStamp,nExpDate,ref nExpired) || nExpired == 0)
													{
														continue;
													}
													nSymbolCount++;
													break;
											}
											break;
										case 40:
											switch(nSeries)
											{
												case 1:
													// Exchange 40 counts privileged series 1 entries in
													// segment 1 only.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40,1) == 0)
													{
														continue;
													}
													if(nSegment != 1)
													{
														break;
													}
													nSymbolCount++;
													break;
											}
											break;
										// Unknown exchange codes are not counted but still reach
										// the limit test below. That test cannot trip on them,
										// because the count is unchanged.
										default:
											break;
									}

									// The limit is tested after each DATA node that leaves the
									// switch normally, so processing stops at the first entry that
									// pushes the count past it. With a limit of 50, the 51st
									// counted entry shows the warning and returns -1, and the
									// remaining nodes are not examined. Entries skipped with
									// continue never reach this test.
									if(nSymbolCount>CUIFunctions.MaxSymbolAllowedInTicker)
									{
										CTopMostMessageBox.Show("Ticker size exceeded.","Ticker MVT™",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										return -1;
									}
								}
							}
						}
					}
				}
			}
			catch(Exception Ex)
			{
				// Any exception from parsing, lookups or casts anywhere in the loop is logged with
				// its message and ends the whole check with -1.
				CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME,"CheckTickerProfileIntegrity()",Ex.Message,1);
				return -1;
			}
			// Reached when every DATA entry was processed without exceeding the limit, when the
			// document is empty, or when no matching portfolio element with children was found.
			return 0;
		}//end of CheckTickerProfileIntegrity
	}
}
