/*
 * Reads a saved portfolio file, which is XML with a .pf extension, and fills a profile form's
 * hashtable with one broadcast key per usable row, so the form knows which instruments to track.
 * Each of the three methods follows the same path: build the file path from
 * m_strPortFolioFilePath, load the XML, take the first element named after the portfolio, and walk
 * its DATA children. Each row's pipe-separated fields are split and routed by exchange, segment
 * and instrument type through privilege, delay and expiry checks to a per-instrument CreateKey.
 * The key is then stored with the row text, unless it is already present. Each method zeroes the
 * shared m_nBCast counters before reading rows and returns SUCCESS whenever it returns normally.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using System.IO;
using System.Xml;
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Covers the market eye form across BSE, MCXFO, NCDEXFO, NSECM, NCX and MCXSX rows,
		/// writing into f_objFrmProfileBasedMarketEye.m_objEventBCastHash. Rows for other
		/// exchanges, segments or instrument types fall through without a key.
		/// </summary>
		public short ProcessMarketEyePortfolioInfo(CFrmProfileBasedMarketEye f_objFrmProfileBasedMarketEye,string f_strPortfolioName)
		{
			int lcExchange = 0, lcSegment = 0, lcInstrumentType = 0;
			string strPortfolioFileName = "";
			XmlDocument objXmlDocument;

			objXmlDocument = new XmlDocument();
			// With no resolver, external resources the XML refers to, such as DTDs or external
			// entities, are not fetched while the document loads.
			objXmlDocument.XmlResolver = null;

			// The Market Eye folder is tried first; the Market Watch folder below is the fallback
			// for a portfolio saved there instead.
			strPortfolioFileName =m_strPortFolioFilePath  + @"\Portfolio\Market Eye\" + f_strPortfolioName + ".pf";

			// The existence checks and the fallback path run only for a non-empty name; with an
			// empty name the first path is read as it stands.
			if (f_strPortfolioName!="" )
			{
				if(File.Exists(strPortfolioFileName) == false)
				{
					//this method selects hashtable containing information for second type of portfolio
					strPortfolioFileName = m_strPortFolioFilePath  + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
					if(File.Exists(strPortfolioFileName) == false)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketEyePortfolioInfo()", "Profile XML Not Exist .", (short)EnumErrorLogType.ERROR_LOG);					
						// A missing file is only logged, and the method still returns SUCCESS, so
						// callers cannot tell it apart from a loaded portfolio by the return code.
						return (short)EnumErrorCodes.SUCCESS;
					}
				}
			}
			
			// Any I/O error or malformed XML raises an exception from here that this method does
			// not catch, so it reaches the caller.
			objXmlDocument.LoadXml(File.ReadAllText(strPortfolioFileName));
			
			if(objXmlDocument.HasChildNodes == true)
			{
				// GetElementsByTagName searches the whole document, so the portfolio element may
				// sit at any depth; only the first match in document order is used.
				XmlNodeList lonodes = objXmlDocument.GetElementsByTagName(f_strPortfolioName);

				if(lonodes.Count > 0)
				{
					// Returns the XmlNode from passing the string as a node 
					XmlNode lonode = lonodes.Item(0);
				
					//Checking whether the profile name matches with the node name
					if(f_strPortfolioName == lonode.Name)
					{
						if(f_objFrmProfileBasedMarketEye != null)
						{
							// These shared counters are set to zero before any row is read, and
							// nothing in this method increments them afterward.
							m_nBCastTotalItemsToBeProcess=0;
							m_nBCastProcessedItems=0;
							m_nBCastSentItems=0;
							// Count for Blank row  in market Eye 
							int intBlankRowCount=0;
						
							// Checking the child nodes presence
							if(lonode.HasChildNodes == true)
							{
								int lnContractType =0;
								string	strKey="";
								string	strData;   
								string strPortfolioMarketEyeData;
							
								// Only the direct children of the portfolio element are visited,
								// and any child not named DATA is ignored.
								foreach(XmlNode n in lonode)
								{
									if(n.Name == "DATA")
									{
										// Both values are cleared for every row, so a row without
										// an @@ prefix never reuses the previous row's contract
										// selector or key.
										strKey="";
										lnContractType = 0;
										strData = n.InnerText;
										// Placeholder rows whose text begins with Blank are
										// counted and produce no key.
										if(strData.StartsWith("Blank") == true)
										{
											intBlankRowCount = intBlankRowCount + 1;
										}
										else
										{
											// The untouched text, including any @@ prefix, is kept
											// because most branches store it as the hashtable
											// value.
											strPortfolioMarketEyeData = strData;
											if(n.InnerText.Contains("@@".ToString()) == true)
											{
												// For a row of the form N@@A|B|C|..., N becomes the
												// relative contract selector and A|B|C|... is what
												// gets split below; a non-numeric N throws
												// FormatException.
												lnContractType = Convert.ToInt32(strData.Split(new string[] { "@@" },StringSplitOptions.None)[0]);
												strData = strData.Split(new string[] { "@@" },StringSplitOptions.None)[1];
											}
											// Fields 0, 1 and 2 are always exchange, segment and
											// instrument type; the meaning of field 3 onward
											// depends on the branch taken below.
											string[] strDataArray = strData.Split('|');
	
											lcExchange = Convert.ToInt32(strDataArray[0]);
											lcSegment = Convert.ToInt32(strDataArray[1]);
											lcInstrumentType = Convert.ToInt32(strDataArray[2]);
										
											switch(lcExchange)
											{
												case (int)EnumExchange.BSE:
												{
													// BSE rows are used only for the EQ segment, and
													// only when CCommonFunctions.IsDelayExists does not
													// report a delay for it.
													if(lcSegment != (int)EnumBSESegment.EQ
														|| 1 == CCommonFunctions.IsDelayExists((short)EnumExchange.BSE, (short)EnumBSESegment.EQ))
														break;

													if(lcInstrumentType == (int)EnumEQSeriesCode.EQ)
													{	
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.BSE, (short)EnumBSESegment.EQ) == 0)
															break;

														// Field 3 holds the scrip code for BSE equity rows.
														int lnScripCode = Convert.ToInt32(strDataArray[3]);

														// A return of -1 from CreateKey drops the row; the
														// break leaves the switch, and the loop moves on to
														// the next DATA node.
														if(-1 == CBSEEQMarketPictureInfo.CreateKey(lcExchange, lcSegment, lnScripCode, ref strKey))
														{
															break;
														}
											
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															// The Contains check makes the first row with a
															// given key win, so a later duplicate never replaces
															// the stored text and never causes Add to throw.
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);;
														}
													}
													else if(lcInstrumentType == (int)EnumEQSeriesCode.IN)
													{
														// An index row is skipped only when both the EQ
														// privilege and the BILLIONAIRE privilege are
														// absent; either one is enough to keep it.
														if( (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.BSE, (short)EnumBSESegment.EQ) == 0)
															&& (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.BSE, (short)EnumBSESegment.BILLIONAIRE) == 0) )
															break;

														int lnIndexCode = Convert.ToInt32(strDataArray[3]);
									
														if(-1 == CBSEEQIndexInfo.CreateKey(lcExchange, lcSegment, lnIndexCode, ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															// Index rows store strData, the text after any @@
															// prefix, rather than the full row text that the
															// other branches store.
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strData);;
														}

													}
													

													break;
												}
												case (int)EnumExchange.MCXFO:
												{
													// MCXFO rows are matched on the literal segment
													// value 1 and instrument type 1.
													if(lcSegment == 1 
														&& lcInstrumentType == 1)
													{	
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.MCXFO, (short)EnumMCXSegment.FO) == 0)
															break;

														short	ResultOfCheck = 1;
														// Field layout here: 3 token, 4 expiry date, 5
														// contract type, 6 strike price, 7 option type as
														// ASCII bytes.
														int		lnToken			= Convert.ToInt32(strDataArray[3]);
														int		lnExpiryDate	= Convert.ToInt32(strDataArray[4]);
														int		lcContractType	= Convert.ToInt32(strDataArray[5]);
														int		lnStrikePrice	= Convert.ToInt32(strDataArray[6]);
														byte[]	lcOptionType	= Encoding.ASCII.GetBytes(strDataArray[7]);

														// A positive selector from the @@ prefix means the
														// row tracks a relative month, so the stored expiry
														// and contract type are replaced from the current
														// expiry list.
														if(lnContractType > 0)
														{
															SortedList objSortedList = new SortedList();
															// The expiry list is requested with the stored
															// expiry date as text, and the handler fills
															// objSortedList by reference.
															m_objfrmPortfolio_m_eventGetExpiry(lcExchange, lcSegment, lnExpiryDate.ToString(), ref objSortedList);

															if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYCurrentMonth))
															{
																if(objSortedList.Count > 0)
																{
																	// SortedList keeps its keys in ascending order, so
																	// with three entries the current, next and far
																	// selectors take positions 0, 1 and 2. Here the key
																	// becomes the contract type and element 0 of its
																	// object array becomes the expiry date.
																	lcContractType = Convert.ToInt32(objSortedList.GetKey(0));
																	lnExpiryDate = Convert.ToInt32(((object[])objSortedList[lcContractType])[0].ToString());
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYNextMonth))
															{
																// If the list is too short for the chosen month, the
																// values stored in the row are kept unchanged.
																if(objSortedList.Count > 1)
																{
																	lcContractType = Convert.ToInt32(objSortedList.GetKey(1));
																	lnExpiryDate = Convert.ToInt32(((object[])objSortedList[lcContractType])[0].ToString());
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYFarMonth))
															{
																if(objSortedList.Count > 2)
																{
																	lcContractType = Convert.ToInt32(objSortedList.GetKey(2));
																	lnExpiryDate = Convert.ToInt32(((object[])objSortedList[lcContractType])[0].ToString());
																}
															}
														}

														// The row is dropped if the expiry check fails with
														// -1 or sets ResultOfCheck to 0; ResultOfCheck
														// starts at 1 so that it only changes when the call
														// writes it.
														if( (-1 == CCommonFunctions.CheckForExpiry((short)EnumExchange.MCXFO, m_nTimeStamp, lnExpiryDate, ref ResultOfCheck))
															|| (ResultOfCheck == 0) )
														{
															break;
														}

														// The option type is passed as the raw ASCII bytes
														// of field 7.
														if(-1 == CMCXFAOTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lnExpiryDate, lcContractType, lnStrikePrice, (byte[])lcOptionType, ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
														}
													}
					

													break;
												}
											case (int)EnumExchange.NCDEXFO:
											{
												// NCDEXFO rows, also matched on literal segment 1
												// and instrument type 1, go to the expiry handling
												// without a privilege call in this branch.
												if( 
													lcSegment == 1
													&& lcInstrumentType == 1
													)
												{	
													short	ResultOfCheck = 1;
													int		lnToken			= Convert.ToInt32(strDataArray[3]);
													byte[]	lcSymbol		= Encoding.ASCII.GetBytes(strDataArray[4]);
													// Field layout here: 3 token, 4 symbol, 5 expiry
													// date, 6 contract type, 7 strike price, 9 option
													// type; field 8 is not read.
													int		lnExpiryDate	= Convert.ToInt32(strDataArray[5]);
													int		lcContractType	= Convert.ToInt32(strDataArray[6]);
													byte[]	lcStrikePrice	= Encoding.ASCII.GetBytes(strDataArray[7]);
													byte[]	lcOptionType	= Encoding.ASCII.GetBytes(strDataArray[9]);

													if(lnContractType > 0)
													{
														// The option type is passed to the expiry lookup as
														// a string, after trailing null characters are
														// removed from its bytes.
														string strOptionType = CCommonFunctions.RemoveTrailingNullChar(lcOptionType);
														SortedList objSortedList = new SortedList();
														m_objfrmPortfolio_m_eventGetExpiry(lcExchange, lcSegment, strOptionType, ref objSortedList);

														if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYCurrentMonth))
														{
															if(objSortedList.Count > 0)
															{
																// In this list the sorted key is the expiry date,
																// and element 0 of its object array replaces the
																// option type bytes.
																lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(0));
																lcOptionType = Encoding.ASCII.GetBytes(((object[])objSortedList[lnExpiryDate])[0].ToString());
															}
														}
														else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYNextMonth))
														{
															if(objSortedList.Count > 1)
															{
																lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(1));
																lcOptionType = Encoding.ASCII.GetBytes(((object[])objSortedList[lnExpiryDate])[0].ToString());
															}
														}
														else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYFarMonth))
														{
															if(objSortedList.Count > 2)
															{
																lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(2));
																lcOptionType = Encoding.ASCII.GetBytes(((object[])objSortedList[lnExpiryDate])[0].ToString());
															}
														}
													}

													if( (-1 == CCommonFunctions.CheckForExpiry((short)EnumExchange.NCDEXFO, m_nTimeStamp, lnExpiryDate, ref ResultOfCheck))
														|| (ResultOfCheck == 0) )
													{
														break;
													}

													// The literal byte 'N' is passed as a fixed argument
													// between the strike price and the option type.
													if(-1 == CNCDEXFAOTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lcSymbol, lnExpiryDate, lcContractType, lcStrikePrice, (byte)('N'), lcOptionType, ref strKey))
													{
														break;
													}
										
													if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
													{
														f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
													}
												}
					

												break;
											}
											case (int)EnumExchange.NSECM:
											{
												// NSECM splits by segment: EQ rows are checked for
												// delay before the instrument type is looked at,
												// while FO rows check privilege and delay together.
												if(lcSegment == (int)EnumNSECMSegment.EQ)
												{
													if(1 == CCommonFunctions.IsDelayExists((short)EnumExchange.NSECM, (short)EnumNSECMSegment.EQ))
														break;

													if(lcInstrumentType == 1)
													{	
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.NSECM, (short)EnumNSECMSegment.EQ) == 0)
															break;

														int lnToken		 = Convert.ToInt32(strDataArray[3]);
														byte[] lcSymbol = Encoding.ASCII.GetBytes(strDataArray[4]);
														// Field 3 is the token and field 4 the symbol; 'N'
														// is passed as a fixed byte argument to the key
														// builder.
														if(-1 == CNSEEQTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, (byte[])lcSymbol, (byte)'N', ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
														}
													}
													else if(lcInstrumentType == 2
														&& (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.NSECM, (short)EnumNSECMSegment.EQ) != 0
														|| m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.NSECM, (short)EnumNSECMSegment.IDX) != 0))
													{
														// Index rows (instrument type 2) need either the EQ
														// or the IDX privilege, and like the BSE index
														// branch they store the text after the @@ prefix.
														int lnIndexCode = Convert.ToInt32(strDataArray[3]);
									
														if(-1 == CNSEEQIndexInfo.CreateKey(lcExchange, lcSegment, lnIndexCode, ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strData);
														}

													}
												}
												else if(lcSegment == (int)EnumNSECMSegment.FO)
												{
													// The FO privilege and delay checks apply to every
													// FO row before the instrument type is examined.
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.NSECM, (short)EnumNSECMSegment.FO) == 0
														|| 1 == CCommonFunctions.IsDelayExists((short)EnumExchange.NSECM, (short)EnumNSECMSegment.FO))
														break;

													if(lcInstrumentType == 1)
													{
														int lnToken			= Convert.ToInt32(strDataArray[3]);
														byte[] lcSymbol		= Encoding.ASCII.GetBytes(strDataArray[4]);
														// Field layout here: 3 token, 4 symbol, 5 expiry
														// date, 6 contract type, 7 strike price.
														int lnExpiryDate	= Convert.ToInt32(strDataArray[5]);
														int lcContractType	= Convert.ToInt32(strDataArray[6]);
														byte[] lcStrikePrice	= Encoding.ASCII.GetBytes(strDataArray[7]);
														string strSymbol	= strDataArray[4].ToString();

														if(lnContractType > 0)
														{
															ArrayList objArrayList = new ArrayList();
															// This overload takes symbol and token and fills an
															// ArrayList of expiry dates, so only the expiry
															// changes here and the contract type stays as
															// stored.
															m_objfrmPortfolio_m_eventGetExpiry(lcExchange, lcSegment, strSymbol, lnToken, ref objArrayList);

															if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYCurrentMonth))
															{
																if(objArrayList.Count > 0)
																{
																	// For example, with a list of two dates the
																	// next-month selector takes element 1, but the
																	// far-month selector finds Count not above 2 and
																	// keeps the stored date.
																	lnExpiryDate = Convert.ToInt32(objArrayList[0]);
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYNextMonth))
															{
																if(objArrayList.Count > 1)
																{
																	lnExpiryDate = Convert.ToInt32(objArrayList[1]);
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYFarMonth))
															{
																if(objArrayList.Count > 2)
																{
																	lnExpiryDate = Convert.ToInt32(objArrayList[2]);
																}
															}
														}

														short ResultOfCheck = 1;

														if( (-1 == CCommonFunctions.CheckForExpiry((short)EnumExchange.NSECM, m_nTimeStamp, lnExpiryDate, ref ResultOfCheck))
															|| (ResultOfCheck == 0) )
														{
															break;
														}

														if(-1 == CNSEFAOTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lcSymbol, lnExpiryDate, lcContractType, lcStrikePrice, ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
														}
													}
												}
											

												break;
											}
											case (int)EnumExchange.NCX:
											{
												// NCX rows need segment 1, instrument type 1 and the
												// NCX FO privilege; no delay check is made in this
												// branch.
												if(lcSegment == 1
													&& lcInstrumentType == 1)
												{	
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.NCX, (short)EnumNCXSegment.FO) == 0)
														break;


													short	ResultOfCheck = 1;
													int		lnToken			= Convert.ToInt32(strDataArray[3]);
													byte[]	lcSymbol		= Encoding.ASCII.GetBytes(strDataArray[4]);
													int		lnExpiryDate	= Convert.ToInt32(strDataArray[5]);
													int		lcContractType	= Convert.ToInt32(strDataArray[6]);
													byte[]	lcStrikePrice	= Encoding.ASCII.GetBytes(strDataArray[7]);

													if(lnContractType > 0)
													{
														ArrayList objArrayList = new ArrayList();
														// The symbol bytes have trailing nulls removed for
														// the lookup, while the untrimmed bytes are still
														// the ones passed to CreateKey.
														m_objfrmPortfolio_m_eventGetExpiry(lcExchange, lcSegment, CCommonFunctions.RemoveTrailingNullChar(lcSymbol), lnToken, ref objArrayList);

														if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYCurrentMonth))
														{
															if(objArrayList.Count > 0)
															{
																lnExpiryDate = Convert.ToInt32(objArrayList[0]);
															}
														}
														else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYNextMonth))
														{
															if(objArrayList.Count > 1)
															{
																lnExpiryDate = Convert.ToInt32(objArrayList[1]);
															}
														}
														else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYFarMonth))
														{
															if(objArrayList.Count > 2)
															{
																lnExpiryDate = Convert.ToInt32(objArrayList[2]);
															}
														}
													}

													if( (-1 == CCommonFunctions.CheckForExpiry((short)EnumExchange.NCX, m_nTimeStamp, lnExpiryDate, ref ResultOfCheck))
														|| (ResultOfCheck == 0) )
													{
														break;
													}
										

													// The key is built from the resolved expiry date and
													// the contract type as stored in the row.
													if(-1 == CNCXFAOTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lcSymbol, lnExpiryDate, lcContractType, lcStrikePrice, ref strKey))
													{
														break;
													}
										
													if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
													{
														f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
													}
												}
					

												break;
											}
											case (int)EnumExchange.MCXSX:
											{
												// MCXSX has three segment branches, and the EQ and
												// FO branches each gate on both privilege and delay
												// before the instrument type is checked.
												if(lcSegment == (int)EnumMCXSXSegment.EQ)
												{
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.MCXSX, (short)EnumMCXSXSegment.EQ) == 0
														|| 1 == CCommonFunctions.IsDelayExists((short)EnumExchange.MCXSX, (short)EnumMCXSXSegment.EQ))
														break;

													if(lcInstrumentType == 1)
													{
														int		lnScripCode		= Convert.ToInt32(strDataArray[3]);
														byte[]	lcISIN			= Encoding.ASCII.GetBytes(strDataArray[5]);
														// Field 4 is the series code and field 5 the ISIN,
														// so they are read out of order relative to the
														// CreateKey argument list.
														Int16	lcSeriesCode	= Convert.ToInt16(strDataArray[4]);

														if(-1 == CMCXSEEQTouchlineDetail.CreateKey(lcExchange, lcSegment, lnScripCode, lcISIN, lcSeriesCode, ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);;
														}
													}
													else if(lcInstrumentType == 2)
													{
														// Index rows need no extra privilege beyond the EQ
														// check above and store the text after the @@
														// prefix.
														int lnIndexCode = Convert.ToInt32(strDataArray[3]);
									
														if(-1 == CMCXSXIndexInfo.CreateKey(lcExchange, lcSegment, lnIndexCode, ref strKey))
														{
															break;
														}
										
														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strData);;
														}
													}
												}
												else if(lcSegment == (int)EnumMCXSXSegment.FO)
												{
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.MCXSX, (short)EnumMCXSXSegment.FO) == 0
														|| 1 == CCommonFunctions.IsDelayExists((short)EnumExchange.MCXSX, (short)EnumMCXSXSegment.FO))
														break;

													if(lcInstrumentType == 1)
													{
														int		lnToken			= Convert.ToInt32(strDataArray[3]);
														// Field layout here: 3 token, 4 numeric symbol, 5
														// symbol bytes, 6 expiry date, 7 contract type.
														int		lnSymbol		= Convert.ToInt32(strDataArray[4]);
														byte[]	lcSymbol;
														lcSymbol = new byte[3];
														// GetBytes returns a new array, so the three-byte
														// array allocated just above is replaced and the
														// length follows the field text.
														lcSymbol = Encoding.ASCII.GetBytes(strDataArray[5]);
														int		lcContractType	= Convert.ToInt32(strDataArray[7]);
														int		lnExpiryDate	= Convert.ToInt32(strDataArray[6]);
														SortedList objSortedList;
														objSortedList = new SortedList();

														if(lnContractType > 0)
														{
															// The numeric symbol, as text, selects the expiry
															// list; its sorted keys are expiry dates, taken at
															// position 0, 1 or 2.
															m_objfrmPortfolio_m_eventGetExpiry(lcExchange, lcSegment, lnSymbol.ToString(), ref objSortedList);

															if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYCurrentMonth))
															{
																if(objSortedList.Count > 0)
																{
																	lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(0));
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYNextMonth))
															{
																if(objSortedList.Count > 1)
																{
																	lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(1));
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYFarMonth))
															{
																if(objSortedList.Count > 2)
																{
																	lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(2));
																}
															}
														}

														short ResultOfCheck = 1;
														if(-1 == CCommonFunctions.CheckForExpiry((short)EnumExchange.MCXSX, m_nTimeStamp, lnExpiryDate, ref ResultOfCheck)
															|| ResultOfCheck == 0)
															break;

														if(-1 == CMCXSEDERVTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lnSymbol, lcSymbol, lnExpiryDate, lcContractType, ref strKey))
														{
															break;
														}

														if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
														{
															f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
														}
													}
												}
												else if(lcSegment == (int)EnumMCXSXSegment.CD)
												{
													// CD rows need instrument type 1 and the CD
													// privilege; no delay check is made in this branch.
													if(lcInstrumentType == 1	
														&& m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.MCXSX, (short)EnumMCXSXSegment.CD) != 0)
													{	
														int		lnToken			= Convert.ToInt32(strDataArray[3]);
														int		lnSymbol		= Convert.ToInt32(strDataArray[4]);
														int		lnExpiryDate	= Convert.ToInt32(strDataArray[6]);
														int		lcContractType	= Convert.ToInt32(strDataArray[7]);
														byte[]	lcSymbol		= Encoding.ASCII.GetBytes(strDataArray[5]);
														// This flag starts at 0, unlike the other branches,
														// but it is only tested after CheckForExpiry has
														// been called.
														Int16 ResultOfCheck = 0;

														if(lnContractType > 0)
														{
															SortedList objSortedList = new SortedList();
															m_objfrmPortfolio_m_eventGetExpiry(lcExchange, lcSegment, lnSymbol.ToString(), ref objSortedList);

															if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYCurrentMonth))
															{
																if(objSortedList.Count > 0)
																{
																	lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(0));
																	// A relative month here replaces both the expiry
																	// date, taken from the sorted key, and the numeric
																	// symbol, taken from element 0 of that key's object
																	// array.
																	lnSymbol = Convert.ToInt32(((object[])objSortedList[lnExpiryDate])[0].ToString());
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYNextMonth))
															{
																if(objSortedList.Count > 1)
																{
																	lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(1));
																	lnSymbol = Convert.ToInt32(((object[])objSortedList[lnExpiryDate])[0].ToString());
																}
															}
															else if(lnContractType == Convert.ToInt32(CCommonConstants.ContractType.KEYFarMonth))
															{
																if(objSortedList.Count > 2)
																{
																	lnExpiryDate = Convert.ToInt32(objSortedList.GetKey(2));
																	lnSymbol = Convert.ToInt32(((object[])objSortedList[lnExpiryDate])[0].ToString());
																}
															}
														}

														// A zero expiry date skips the expiry check
														// entirely, so such a row goes straight on to key
														// creation.
														if(lnExpiryDate != 0)
														{
															if(-1 == CCommonFunctions.CheckForExpiry((short)EnumExchange.MCXSX, m_nTimeStamp, lnExpiryDate, ref ResultOfCheck)
																|| ResultOfCheck == 0)
																break;
														}

														if(-1 == CMCXSEFAOTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lnSymbol, lcSymbol, lnExpiryDate, lcContractType, ref strKey))
														{
															// Unlike the other branches, a failed CreateKey is
															// written to the error log, with a method and class
															// name that differ from this one; the row still gets
															// no key.
															CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", (short)EnumErrorLogType.ERROR_LOG);
														}
														else
														{
															if(f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Contains(strKey) == false) 
															{
																f_objFrmProfileBasedMarketEye.m_objEventBCastHash.Add(strKey, strPortfolioMarketEyeData);
															}
														}
													}
												}

												break;
											}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return (short)EnumErrorCodes.SUCCESS;
		}

		//++================++//
		// INSURANCE SEG 
		//++================++//
		
		public short ProcessInsurancePortfolioInfo(TordaVia.CFrmProfileBasedInsurance f_objFrmProfileBasedInsurance,string f_strPortfolioName)
		{
			// The insurance variant walks the same structure as the market eye method but only
			// handles NICEX insurance rows, writing into m_objHashTableInsurancePortfolio on the
			// form.
			int lcExchange = 0, lcSegment = 0,lcInstrumentType=0;
			string strPortfolioFileName = "";
			XmlDocument objXmlDocument;

			objXmlDocument = new XmlDocument();
			objXmlDocument.XmlResolver = null;

			// Both the first path and the fallback below point at the Market Watch folder, so a
			// missing file is logged after the same check runs twice.
			strPortfolioFileName = m_strPortFolioFilePath + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
			
			if (f_strPortfolioName!="" )
			{
				if(File.Exists(strPortfolioFileName) == false)
				{
					strPortfolioFileName = m_strPortFolioFilePath + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
					if(File.Exists(strPortfolioFileName) == false)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessInsurancePortfolioInfo()", "Profile File Not Exist .", (short)EnumErrorLogType.ERROR_LOG);					
						return (short)EnumErrorCodes.SUCCESS;
					}
				}
			}
			
			objXmlDocument.LoadXml(File.ReadAllText(strPortfolioFileName));
			
			if(objXmlDocument.HasChildNodes == true)
			{
				XmlNodeList lonodes = objXmlDocument.GetElementsByTagName(f_strPortfolioName);

				if(lonodes.Count > 0)
				{
					// Returns the XmlNode from passing the string as a node 
					XmlNode lonode = lonodes.Item(0);
				
					//Checking whether the profile name matches with the node name
					if(f_strPortfolioName == lonode.Name)
					{
						if(f_objFrmProfileBasedInsurance != null)
						{
							m_nBCastTotalItemsToBeProcess=0;
							m_nBCastProcessedItems=0;
							m_nBCastSentItems=0;
							// Count for Blank row  in market Eye 
							int intBlankRowCount=0;
							
						
							// Checking the child nodes presence
							if(lonode.HasChildNodes == true)
							{
								string	strKey="";
								string	strData,strPortfoliCommodityData ;   
							
								foreach(XmlNode n in lonode)
								{
									if(n.Name == "DATA")
									{
										strKey="";
										strData = n.InnerText;
										if(strData.StartsWith("Blank") == true)
										{
											intBlankRowCount = intBlankRowCount + 1;
										}
										else
										{
											strPortfoliCommodityData = strData;
											
											if(n.InnerText.Contains("@@".ToString()) == true)
											{
												// The numeric prefix before @@ is converted but its
												// value is discarded; the conversion still throws on
												// non-numeric text, and only the remainder is split.
												Convert.ToInt32(strData.Split(new string[] { "@@" },StringSplitOptions.None)[0]);
												strData = strData.Split(new string[] { "@@" },StringSplitOptions.None)[1];
											}

											string[] strDataArray = strData.Split('|');

											lcExchange = Convert.ToInt32(strDataArray[0]);
											lcSegment = Convert.ToInt32(strDataArray[1]);
											lcInstrumentType = Convert.ToInt32(strDataArray[2]);
										
											switch(lcExchange)
											{
													
												// Only NICEX rows are considered; a row for any
												// other exchange passes through the switch without a
												// key.
												case (int)EnumExchange.NICEX:
													{
														// The row must be in the OI segment and the user
														// must hold the NICEX OI privilege before the
														// instrument type is checked.
														if(lcSegment == (int)EnumNICEXSegment.OI 
															&& 
															(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.NICEX, (short)EnumNICEXSegment.OI)!= 0)
															)
														{
															if(lcInstrumentType == (int)EnumInsuranceInstrument.INSURANCE )
															{	

																int lnToken = Convert.ToInt32(strDataArray[3]);
																byte[] lcScripId = new byte[151];

																// Field 3 is the token and field 4 the scrip id;
																// GetBytes replaces the 151-byte array, so the
																// length follows the text.
																lcScripId = Encoding.ASCII.GetBytes(strDataArray[4]);

																if(-1 == CInsuranceTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lcScripId, ref strKey))
																{
																	break;
																}
										
																if(f_objFrmProfileBasedInsurance.m_objHashTableInsurancePortfolio.Contains(strKey) == false) 
																{
																	// As in the market eye method, the first row for a
																	// key is kept and the full row text, including any
																	// @@ prefix, is stored.
																	f_objFrmProfileBasedInsurance.m_objHashTableInsurancePortfolio.Add(strKey, strPortfoliCommodityData);
																}
															}
														}
														break;
													}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// SUCCESS is returned whether or not any row produced a key.
			return (short)EnumErrorCodes.SUCCESS;
		}
		//++===================================++//
		// MUTUAL FUND PORTFOLIO -----  5 OCTOBER 2007
		//++===================================++//
		public short ProcessMutualFundPortfolioInfo(TorveZo.CFrmProfileBasedMutualFund f_objFrmProfileBasedMutualFund,string f_strPortfolioName)
		{
			// The mutual fund variant shares the insurance layout, handling only MF rows and
			// writing into m_objHashTableMutualFundPortfolio on the form.
			int lcExchange = 0, lcSegment = 0,lcInstrumentType=0;
			string strPortfolioFileName = "";
			XmlDocument objXmlDocument;
			objXmlDocument = new XmlDocument();
			objXmlDocument.XmlResolver = null;
			// As with insurance, the primary path and the fallback are the same Market Watch path.
			strPortfolioFileName = m_strPortFolioFilePath + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";

			if (f_strPortfolioName!="" )
			{
				if(File.Exists(strPortfolioFileName) == false)
				{
					strPortfolioFileName = m_strPortFolioFilePath + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
					if(File.Exists(strPortfolioFileName) == false)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMutualFundPortfolioInfo()", "Portfolio File Not Exist .", (short)EnumErrorLogType.ERROR_LOG);					
						return (short)EnumErrorCodes.SUCCESS;
					}
				}
			}

			objXmlDocument.LoadXml(File.ReadAllText(strPortfolioFileName));
			
			if(objXmlDocument.HasChildNodes == true)
			{
				XmlNodeList lonodes = objXmlDocument.GetElementsByTagName(f_strPortfolioName);

				if(lonodes.Count > 0)
				{
					// Returns the XmlNode from passing the string as a node 
					XmlNode lonode = lonodes.Item(0);
				
					//Checking whether the profile name matches with the node name
					if(f_strPortfolioName == lonode.Name)
					{
						if(f_objFrmProfileBasedMutualFund != null)
						{
							m_nBCastTotalItemsToBeProcess=0;
							m_nBCastProcessedItems=0;
							m_nBCastSentItems=0;
							// Count for Blank row  in portfolio
							int intBlankRowCount=0;
							
						
							// Checking the child nodes presence
							if(lonode.HasChildNodes == true)
							{
								string	strKey="";
								string	strData,strPortfoliCommodityData ;   
							
								foreach(XmlNode n in lonode)
								{
									if(n.Name == "DATA")
									{
										strKey="";
										strData = n.InnerText;
										if(strData.StartsWith("Blank") == true)
										{
											intBlankRowCount = intBlankRowCount + 1;
										}
										else
										{
											strPortfoliCommodityData = strData;
											
											if(n.InnerText.Contains("@@".ToString()) == true)
											{
												// The @@ prefix is parsed and dropped, so a relative
												// selector has no effect on mutual fund rows.
												Convert.ToInt32(strData.Split(new string[] { "@@" },StringSplitOptions.None)[0]);
												strData = strData.Split(new string[] { "@@" },StringSplitOptions.None)[1];
											}

											string[] strDataArray = strData.Split('|');

											lcExchange = Convert.ToInt32(strDataArray[0]);
											lcSegment = Convert.ToInt32(strDataArray[1]);
											lcInstrumentType = Convert.ToInt32(strDataArray[2]);
										
											switch(lcExchange)
											{
												case (int)EnumExchange.MF:
												{
													// Rows need the MF segment, the MF privilege and the
													// MF instrument type before field 3 (token) and
													// field 4 (scheme bytes) are read.
													if(lcSegment == (int)EnumMFSegment.MF 
														&& 
														(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)EnumExchange.MF, (short)EnumMFSegment.MF)!= 0)
														)
													{
														if(lcInstrumentType == (int)EnumMFInstrument.MF)
														{

															int lnToken = Convert.ToInt32(strDataArray[3]);
															// The eight-byte array is replaced by the GetBytes
															// result below, so the scheme length follows the
															// field text.
															byte[] lcRTAScheme = new byte[8];

															lcRTAScheme = Encoding.ASCII.GetBytes(strDataArray[4]);

															if(-1 == CMFTouchlineDetail.CreateKey(lcExchange, lcSegment, lnToken, lcRTAScheme, ref strKey))
															{
																break;
															}
										
															// Duplicate keys keep the first row, and the stored
															// value is the full row text.
															if(f_objFrmProfileBasedMutualFund.m_objHashTableMutualFundPortfolio.Contains(strKey) == false) 
															{
																f_objFrmProfileBasedMutualFund.m_objHashTableMutualFundPortfolio.Add(strKey, strPortfoliCommodityData);
															}
														}
													}
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Every normal exit returns SUCCESS, including when the portfolio element or the form
			// is missing.
			return (short)EnumErrorCodes.SUCCESS;
		}
	}
}
