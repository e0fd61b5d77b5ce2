/*
 * Exports market data to CSV files on background workers. The portfolio job takes a '~'-separated
 * list of portfolio names and reads each one's saved .pf XML. It turns the DATA records the user
 * is entitled to into per-segment filter strings and sends one BHAV request per segment/category
 * pair through GetMessageFromWebServiceInterface. It then merges the replies, restores the file's
 * row order, reorders and renames columns from a column profile, and writes a CSV under
 * EXCELDUMP\PORTFOLIO for each portfolio that yields rows. The report job sends one forex spot
 * BHAV report request for USDINRCOMP, copies nine fields into a new table under display names, and
 * writes it under EXCELDUMP\REPORTS with a timestamped header. Both jobs take the output folder
 * from m_strExcelDumpFolderPathValue, hand the table to CreateCSVFile, and log failures instead of
 * raising them.
 */
using System;
using System.IO;
using System.Timers;
using System.Text;
using System.Data;
using System.Xml;
using System.Resources;
using System.Collections;
using System.Drawing.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_NMCE;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_Global;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using VelviNor;
using NorviNor;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CMOTSNews;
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
using SelveLor;
using DalvaRix;
using TorveZo;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region <<Methods>>
		/// <summary>
		/// Runs on the worker thread and handles each portfolio name independently. A missing .pf
		/// file is skipped, and an exception inside one portfolio is logged before the loop moves
		/// on, so one bad file does not stop the rest. The per-portfolio hashtables and builders
		/// are created anew on each pass, so filters and row order never carry over between
		/// portfolios.
		/// </summary>
		private void m_objBackGroundWorkerPortfolioExcelDumpAsync_DoWork(object sender, DoWorkEventArgs e)
		{

			string l_strMarketIndicesFundResMsg = "";
			string l_strNiftyBankIndexResMsg = "";
			// Sets the shared field m_strCSVFilePath to the per-user folder under the startup
			// path. RemoveTrailingNullChar strips trailing null characters from the logon user id
			// so it can serve as a folder name.
			m_strCSVFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\"+ CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId);
			string l_strExcelFilePath = "";
			XmlDocument l_xmlPortfolioCSVData = new XmlDocument();
			string l_strData = "";
			string l_strPortfolioTeamName = "";
			string l_strPortfolioRefFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +("\\Portfolio\\Market Watch");
			string l_strColumnProfileRefFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) +("\\COLUMNPROFILE");
			// l_strData first holds the '~'-separated portfolio names and is later reused for each
			// DATA node's text. That reuse works only because the names are split into
			// l_arrRecordSplitter before any node is read.
			l_strData = m_strExcelDumpMarketWatchValue;
			tagInfoFeedRequestStructure l_stInfoFeedRequestStructure;
			l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
			DataGridView l_objDataGridViewProfileInfo = new DataGridView();
			// For example, a value of "Metals~Banks" gives two passes that look for Metals.pf and
			// Banks.pf. An empty value gives one empty name and a lookup of ".pf".
			string[] l_arrRecordSplitter= l_strData.Split('~');
			for(int nCnt=0; nCnt < l_arrRecordSplitter.Length;nCnt++)
			{		
				// Maps a 1-based position to the row key of each accepted record, in the order the
				// records appear in the file. It later decides the order of the output rows.
				Hashtable htPortfolioRecKeyToFilter = new Hashtable();
				l_strPortfolioTeamName = "";
				// htPortfolioColumnOrderInfo (target ordinal to column name) and
				// htPortfolioColumnInfo (reply column name to display name) are filled by the
				// column-profile readers once data has arrived.
				Hashtable htPortfolioColumnOrderInfo = new Hashtable();
				Hashtable htPortfolioColumnInfo = new Hashtable();
				// Holds one entry per "segment|category" pair seen in the file. Each value starts
				// as null and is replaced, after all DATA nodes are read, by the joined filter
				// string sent for that pair.
				Hashtable htPortfolioFilterSeqKey = new Hashtable();
				// Each builder collects '~'-terminated record keys for one request bucket; the
				// trailing '~' is removed before the string is used.
				StringBuilder sbdFilterKeyGlobalIndices = new StringBuilder();
				StringBuilder sbdFilterKeyGIF = new StringBuilder();
				StringBuilder sbdFilterKeyForexForward = new StringBuilder();
				StringBuilder sbdFilterKeyForex = new StringBuilder();
				StringBuilder sbdFilterKeyForexCross = new StringBuilder();
				StringBuilder sbdFilterKeyNDF = new StringBuilder();
				StringBuilder sbdFilterKeyMF = new StringBuilder();
				StringBuilder sbdFilterKeyEQ = new StringBuilder();
				StringBuilder sbdFilterKeyEQDepth = new StringBuilder();
				StringBuilder sbdFilterKeyINCOMM = new StringBuilder();
				
				// l_objEquityDataSet receives each single reply, and l_objResponseDataSet
				// accumulates every reply for this portfolio.
				DataSet l_objEquityDataSet = new DataSet();
				DataSet l_objResponseDataSet = new DataSet();

				string l_strPortfolioRecFile = l_strPortfolioRefFilePath + "\\" + l_arrRecordSplitter[nCnt] + ".pf";

				// A name with no matching .pf file in the Market Watch folder is skipped without
				// logging.
				if(File.Exists(l_strPortfolioRecFile))
				{
					try
					{
						// The same XmlDocument serves every portfolio, and LoadXml replaces its
						// previous content. Malformed XML throws, and the outer catch logs it.
						l_xmlPortfolioCSVData.LoadXml(File.ReadAllText(l_strPortfolioRecFile));
						XmlElement xmlnode = l_xmlPortfolioCSVData.DocumentElement;
						if(xmlnode.ChildNodes.Count > 0)
						{
							foreach (XmlNode childNode in xmlnode.ChildNodes)
							{
								if(childNode.Name.ToString().Equals("ColumnProfile"))
								{
									// l_strPortfolioTeamName is declared outside the loop and is
									// reset for each portfolio, so a portfolio without a
									// ColumnProfile node uses the default profile.
									l_strPortfolioTeamName = childNode.Attributes[WORKSPACE_XML_PROFILENAME].Value.ToString();
								}
								// Each DATA node is one watch line, stored as a '|'-separated
								// record: market type, market category, transaction type, token
								// and, for most segments, a symbol.
								if(childNode.Name.ToString().Equals("DATA"))
								{									
									l_strData = childNode.InnerText;
									string[] arrSymbolSplitter = l_strData.Split('|');
									// Lines containing "@@" or starting with "Blank" are not
									// instruments and are skipped, so they take no position in the
									// output order.
									if (!(l_strData.Contains("@@") || l_strData.StartsWith("Blank")))
									{
										// A non-numeric field makes Convert.ToInt32 throw, which
										// abandons the whole portfolio through the outer catch.
										Int32 l_nTradeInfo = Convert.ToInt32(arrSymbolSplitter[0]);
										Int32 l_nMarketCategory = Convert.ToInt32(arrSymbolSplitter[1]);

										// Each accepted record does three things. It appends its
										// key to its bucket's builder, takes the next position in
										// htPortfolioRecKeyToFilter, and registers its
										// "type|category" pair once. Records that fail the
										// privilege check, or carry a type, category or
										// transaction type not handled here, are dropped without
										// notice.
										switch(l_nTradeInfo)
										{
											case (Int32)CApplicationConstants.MARKET_TYPE.MT_NSE_CM:
											{
												Int32 l_nEQTransType = Convert.ToInt32(arrSymbolSplitter[2]);
												Int32 l_nCompCodeToken = Convert.ToInt32(arrSymbolSplitter[3]);
												// The short key selects the request, while the long
												// key identifies the row and must match the
												// portfolioRowKey column in the reply. For example,
												// type T, category C and token 500 give "T|C" and
												// "T|C|500".
												String l_strFilterKeyEQ = l_nTradeInfo + "|" + l_nMarketCategory;
												String l_strFilterKeyEQseq = l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nCompCodeToken;
												switch(l_nEQTransType)
												{
													case (Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH:
													{
														// Both watch and depth lines are checked against the
														// NSE CM equity privilege, whatever category the
														// record carries.
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_NSE_CM), Convert.ToInt16(CApplicationConstants.NSE_CM_MARKET_CATEGORY.MC_EQ_EQ)) != 0)
														{
															sbdFilterKeyEQ.Append(l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nCompCodeToken + "~");
															// Count + 1 hands out positions 1, 2, 3 and so on in
															// file order. The output loop reads them back with
															// the same 1-based numbering.
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyEQseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyEQ))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyEQ, null);
															}
														}
													}
														break;
													case (Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETDEPTH:
													{
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_NSE_CM), Convert.ToInt16(CApplicationConstants.NSE_CM_MARKET_CATEGORY.MC_EQ_EQ)) != 0)
														{
															// Depth lines go to a separate builder, so the
															// request can carry watch keys and depth keys as two
															// '@'-separated parts.
															sbdFilterKeyEQDepth.Append(l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nCompCodeToken + "~");
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyEQseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyEQ))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyEQ, null);
															}
														}
													}
														break;
												}
											}
												break;
											case (Int32)CApplicationConstants.MARKET_TYPE.MT_FUTURES:
											{
												Int32 l_nFutureTransType = Convert.ToInt32(arrSymbolSplitter[2]);
												Int32 l_nFutureSymbolToken = Convert.ToInt32(arrSymbolSplitter[3]);
												String l_strSymbol = "";
												// The fifth field is optional for futures. When it
												// is absent, the row key ends at the token.
												if(arrSymbolSplitter.Length > 4)
												{
													l_strSymbol = arrSymbolSplitter[4].ToString();
												}
												String l_strFilterKeyNDF = l_nTradeInfo + "|" + l_nMarketCategory;
												String l_strFilterKeyNDFseq;
												if(arrSymbolSplitter.Length > 4)
												{
													l_strFilterKeyNDFseq = l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nFutureSymbolToken + "|" + l_strSymbol;
												}
												else
												{
													l_strFilterKeyNDFseq = l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nFutureSymbolToken;
												}

												// Only the futures instrument category is handled;
												// any other category under this market type adds
												// nothing.
												if(l_nMarketCategory == (Int32)CApplicationConstants.INSTRUMENTTYPE_FUTURE)
												{
													switch(l_nFutureTransType)
													{
														case (Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH:
														{
															if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_FUTURES), Convert.ToInt16(CApplicationConstants.INSTRUMENTTYPE_FUTURE)) != 0)
															{
																sbdFilterKeyNDF.Append(l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nFutureSymbolToken + "|" + 
																	l_strSymbol + "~");
																htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyNDFseq);
																if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyNDF))
																{
																	htPortfolioFilterSeqKey.Add(l_strFilterKeyNDF, null);
																}
															}
														}
															break;
														case (Int32)CApplicationConstants.TRANS_TYPE.TT_SNAPQUOTE:
														{
															if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_FUTURES), Convert.ToInt16(CApplicationConstants.INSTRUMENTTYPE_FUTURE)) != 0)
															{
																// Snap-quote keys carry no symbol and go to their
																// own builder. They are sent after the watch keys,
																// separated by '@'.
																sbdFilterKeyMF.Append(l_nTradeInfo + "|" + l_nMarketCategory + "|" + l_nFutureSymbolToken + "~");
																htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyNDFseq);
																if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyNDF))
																{
																	htPortfolioFilterSeqKey.Add(l_strFilterKeyNDF, null);
																}
															}
														}
															break;
													}
												}
											}
												break;
											case (Int32)CApplicationConstants.MARKET_TYPE.MT_GLOBAL_INDICES:
											{
												Int32 l_nIndexTransType = Convert.ToInt32(arrSymbolSplitter[2]);
												Int32 l_nSymbolToken = Convert.ToInt32(arrSymbolSplitter[3]);
												// Global indices, forex and INCOMM records need a
												// fifth field. A shorter record throws
												// IndexOutOfRangeException, and the portfolio is
												// abandoned.
												String l_nSymbol = arrSymbolSplitter[4].ToString();
												String l_strFilterKeyGIF = l_nTradeInfo + "|" + l_nMarketCategory;
												String l_strFilterKeyGIFseq = l_nTradeInfo + "|" + l_nMarketCategory + "|" + 
													l_nSymbolToken + "|" + l_nSymbol;

												switch(l_nMarketCategory)
												{
													case (Int32)CApplicationConstants.GLOBAL_INDICES_MARKET_CATEGORY.MC_GLOBAL_INDICES:
													{
														// Only market-watch lines are accepted for global
														// indices, and both the privilege for the exact
														// category and the transaction type must match.
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_GLOBAL_INDICES), Convert.ToInt16(CApplicationConstants.GLOBAL_INDICES_MARKET_CATEGORY.MC_GLOBAL_INDICES)) != 0 &&
															(Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH == l_nIndexTransType)
														{
															sbdFilterKeyGlobalIndices.Append(l_strFilterKeyGIFseq + "~");
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyGIFseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyGIF))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyGIF, null);
															}
														}
													}
														break;
													case (Int32)CApplicationConstants.GLOBAL_INDICES_MARKET_CATEGORY.MC_GLOBAL_INDICES_FUTURES:
													{
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_GLOBAL_INDICES), Convert.ToInt16(CApplicationConstants.GLOBAL_INDICES_MARKET_CATEGORY.MC_GLOBAL_INDICES_FUTURES)) != 0 &&
															(Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH == l_nIndexTransType)
														{
															sbdFilterKeyGIF.Append(l_strFilterKeyGIFseq + "~");
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyGIFseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyGIF))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyGIF, null);
															}
														}
													}
														break;
												}
											}
												break;
											case (Int32)CApplicationConstants.MARKET_TYPE.MT_FOREX:
											{
												Int32 l_nForexTransType = Convert.ToInt32(arrSymbolSplitter[2]);
												Int32 l_nForexSymbolToken = Convert.ToInt32(arrSymbolSplitter[3]);
												String l_strForexSymbol = arrSymbolSplitter[4].ToString();
												String l_strFilterKeyForex = l_nTradeInfo + "|" + l_nMarketCategory;
												String l_strFilterKeyFXseq = l_nTradeInfo + "|" + l_nMarketCategory + "|" + 
													l_nForexSymbolToken + "|" + l_strForexSymbol;

												switch(l_nMarketCategory)
												{
													case (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_FORWARD:
													{
														// Forward, spot and cross lines each get their own
														// builder and are checked against their own category
														// privilege.
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_FOREX), Convert.ToInt16(CApplicationConstants.FOREX_MARKET_CATEGORY.MC_FORWARD)) != 0 &&
															(Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH == l_nForexTransType)
														{
															sbdFilterKeyForexForward.Append(l_strFilterKeyFXseq + "~");
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyFXseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyForex))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyForex, null);
															}
														}
													}
														break;
													case (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_SPOT:
													{
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_FOREX), Convert.ToInt16(CApplicationConstants.FOREX_MARKET_CATEGORY.MC_SPOT)) != 0 &&
															(Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH == l_nForexTransType)
														{
															sbdFilterKeyForex.Append(l_strFilterKeyFXseq + "~");
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyFXseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyForex))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyForex, null);
															}
														}
													}
														break;
													case (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_CROSS:
													{
														if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_FOREX), Convert.ToInt16(CApplicationConstants.FOREX_MARKET_CATEGORY.MC_CROSS)) != 0 &&
															(Int32)CApplicationConstants.TRANS_TYPE.TT_MARKETWATCH == l_nForexTransType)
														{
															sbdFilterKeyForexCross.Append(l_strFilterKeyFXseq + "~");
															htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyFXseq);
															if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyForex))
															{
																htPortfolioFilterSeqKey.Add(l_strFilterKeyForex, null);
															}
														}
													}
														break;
												}
											}
												break;
											case (Int32)CApplicationConstants.MARKET_TYPE.MT_INCOMM:
											{
												Int32 l_nINCOMMTransType = Convert.ToInt32(arrSymbolSplitter[2]);
												Int32 l_nINCOMMSymbolToken = Convert.ToInt32(arrSymbolSplitter[3]);
												String l_strINCOMMSymbol = arrSymbolSplitter[4].ToString();
												String l_strFilterKeyINCOMM = l_nTradeInfo + "|" + l_nMarketCategory;
												String l_strFilterKeyINCOMMseq = l_nTradeInfo + "|" + l_nMarketCategory + "|" + 
													l_nINCOMMSymbolToken + "|" + l_strINCOMMSymbol;
												// INCOMM records are accepted only under the
												// MC_INCOMM category, whatever their transaction
												// type.
												if((Int32)CApplicationConstants.MARKET_CATEGORY.MC_INCOMM == l_nMarketCategory)
												{
													if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(Convert.ToInt16(CApplicationConstants.MARKET_TYPE.MT_INCOMM), Convert.ToInt16(CApplicationConstants.MARKET_CATEGORY.MC_INCOMM)) != 0)
													{
														sbdFilterKeyINCOMM.Append(l_strFilterKeyINCOMMseq + "~");
														htPortfolioRecKeyToFilter.Add(htPortfolioRecKeyToFilter.Count + 1, l_strFilterKeyINCOMMseq);
														if(!htPortfolioFilterSeqKey.ContainsKey(l_strFilterKeyINCOMM))
														{
															htPortfolioFilterSeqKey.Add(l_strFilterKeyINCOMM, null);
														}
													}
												}
											}
												break;
										}
									}
								}
							}
							// Runs only when the builder has content. It drops the final '~' and
							// stores the list as the request filter for that bucket; for example,
							// "a~b~" becomes "a~b".
							if(!sbdFilterKeyGlobalIndices.Equals("") && sbdFilterKeyGlobalIndices.Length > 0)
							{
								sbdFilterKeyGlobalIndices.Remove(sbdFilterKeyGlobalIndices.Length - 1, 1);								
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_GLOBAL_INDICES + "|" + (Int32)CApplicationConstants.GLOBAL_INDICES_MARKET_CATEGORY.MC_GLOBAL_INDICES] = sbdFilterKeyGlobalIndices.ToString();
							}
							if(!sbdFilterKeyGIF.Equals("") && sbdFilterKeyGIF.Length > 0)
							{
								sbdFilterKeyGIF.Remove(sbdFilterKeyGIF.Length - 1, 1);
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_GLOBAL_INDICES + "|" + (Int32)CApplicationConstants.GLOBAL_INDICES_MARKET_CATEGORY.MC_GLOBAL_INDICES_FUTURES] = sbdFilterKeyGIF.ToString();
							}
							if(!sbdFilterKeyForexForward.Equals("") && sbdFilterKeyForexForward.Length > 0)
							{
								sbdFilterKeyForexForward.Remove(sbdFilterKeyForexForward.Length - 1, 1);
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_FOREX + "|" + (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_FORWARD] = sbdFilterKeyForexForward.ToString();
							}
							if(!sbdFilterKeyForex.Equals("") && sbdFilterKeyForex.Length > 0)
							{
								sbdFilterKeyForex.Remove(sbdFilterKeyForex.Length - 1, 1);
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_FOREX + "|" + (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_SPOT] = sbdFilterKeyForex.ToString();
							}
							if(!sbdFilterKeyForexCross.Equals("") && sbdFilterKeyForexCross.Length > 0)
							{
								sbdFilterKeyForexCross.Remove(sbdFilterKeyForexCross.Length - 1, 1);
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_FOREX + "|" + (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_CROSS] = sbdFilterKeyForexCross.ToString();
							}
							if(!sbdFilterKeyNDF.Equals("") && sbdFilterKeyNDF.Length > 0)
							{
								sbdFilterKeyNDF.Remove(sbdFilterKeyNDF.Length - 1, 1);
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_FUTURES + "|" + (Int32)CApplicationConstants.INSTRUMENTTYPE_FUTURE] = sbdFilterKeyNDF.ToString();
							}
							if(!sbdFilterKeyMF.Equals("") && sbdFilterKeyMF.Length > 0)
							{
								sbdFilterKeyMF.Remove(sbdFilterKeyMF.Length - 1, 1);
								// Futures watch and snap-quote keys share one request, so the
								// value becomes "<watch keys>@<snap keys>" and overwrites the
								// watch-only value set just above. With no watch lines, the value
								// starts with '@'.
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_FUTURES + "|" + (Int32)CApplicationConstants.INSTRUMENTTYPE_FUTURE] = sbdFilterKeyNDF.ToString() + "@" + sbdFilterKeyMF.ToString();
							}
							if(!sbdFilterKeyEQ.Equals("") && sbdFilterKeyEQ.Length > 0)
							{
								sbdFilterKeyEQ.Remove(sbdFilterKeyEQ.Length - 1, 1);								
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_NSE_CM + "|" + (Int32)CApplicationConstants.NSE_CM_MARKET_CATEGORY.MC_EQ_EQ] = sbdFilterKeyEQ.ToString();
							}
							if(!sbdFilterKeyEQDepth.Equals("") && sbdFilterKeyEQDepth.Length > 0)
							{
								sbdFilterKeyEQDepth.Remove(sbdFilterKeyEQDepth.Length - 1, 1);								
								// Equity watch and depth keys share one request, stored as "<watch
								// keys>@<depth keys>" under the same pair as the watch-only value.
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_NSE_CM + "|" + (Int32)CApplicationConstants.NSE_CM_MARKET_CATEGORY.MC_EQ_EQ] = sbdFilterKeyEQ.ToString() + "@" + sbdFilterKeyEQDepth.ToString();
							}
							if(!sbdFilterKeyINCOMM.Equals("") && sbdFilterKeyINCOMM.Length > 0)
							{
								sbdFilterKeyINCOMM.Remove(sbdFilterKeyINCOMM.Length - 1, 1);								
								htPortfolioFilterSeqKey[(Int32)CApplicationConstants.MARKET_TYPE.MT_INCOMM + "|" + (Int32)CApplicationConstants.MARKET_CATEGORY.MC_INCOMM] = sbdFilterKeyINCOMM.ToString();
							}
							
							
							// Sends one request per registered pair. Hashtable enumeration does
							// not follow file order; the row order is restored later from
							// htPortfolioRecKeyToFilter.
							foreach (string key in htPortfolioFilterSeqKey.Keys)
							{
								// The key is "segment|category", so its two parts become the
								// segment id and instrument type of the request.
								Int32 nSegmentId = Convert.ToInt32(key.Split('|')[0]);
								Int32 nInstrumentType = Convert.ToInt32(key.Split('|')[1]);
								// The same request struct is refilled on each pass. User id and
								// key are cleared, and only the message code, segment, instrument
								// type and filter change.
								l_stInfoFeedRequestStructure.l_btUserId = null;
								l_stInfoFeedRequestStructure.l_btUserKey = null;
								l_stInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.WEB_SERVICE_DATA_REQUEST_BHAV);
								l_stInfoFeedRequestStructure.l_nSegmentId = nSegmentId;
								l_stInfoFeedRequestStructure.l_nInstrumentType = nInstrumentType;
								// For INCOMM, the instrument type sent is MC_EQ rather than the
								// stored category.
								if(nSegmentId == (Int32) CApplicationConstants.MARKET_TYPE.MT_INCOMM)
									l_stInfoFeedRequestStructure.l_nInstrumentType =  (Int32)CApplicationConstants.MARKET_CATEGORY.MC_EQ;
								// The filter travels as ASCII bytes, so any non-ASCII character in
								// a symbol is sent as '?'.
								l_stInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(htPortfolioFilterSeqKey[key].ToString());
								GetMessageFromWebServiceInterface(this, l_stInfoFeedRequestStructure, ref l_objEquityDataSet);
								// The first non-empty reply is merged with
								// MissingSchemaAction.Add, so its tables and columns set the
								// schema. Later replies merge with Ignore, so any extra columns
								// they bring are dropped. preserveChanges is true in both calls.
								if(l_objResponseDataSet.Tables.Count == 0)
								{
									if(l_objEquityDataSet.Tables.Count > 0)
									{
										l_objResponseDataSet.Merge(l_objEquityDataSet, true,
											MissingSchemaAction.Add);
									}
								}
								else
								{
									if(l_objEquityDataSet.Tables.Count > 0)
									{
										l_objResponseDataSet.Merge(l_objEquityDataSet, true,
											MissingSchemaAction.Ignore);
									}
								}
							}
						}
						// If a portfolio gets no response tables, the job moves on to the next
						// portfolio.
						if(l_objResponseDataSet.Tables.Count > 0)
						{
							DataTable l_dtbExcelDump = new DataTable();
							// The output table takes the schema of the first merged table but none
							// of its rows.
							l_dtbExcelDump = l_objResponseDataSet.Tables[0].Clone();
							DataRow l_drwExcelDump = null;
							// Rebuilds the rows in file order by looking up position n through its
							// row key in portfolioRowKey. Single quotes are doubled so the Select
							// expression stays valid.
							for(int nCount=1; nCount<= htPortfolioRecKeyToFilter.Keys.Count; nCount++)
							{
								l_drwExcelDump = l_dtbExcelDump.NewRow();
								try
								{
									// When no row matches, indexing [0] throws and the exception
									// is swallowed. If a key appears twice, the first match is
									// copied both times.
									l_drwExcelDump.ItemArray = l_objResponseDataSet.Tables[0].Select("portfolioRowKey = '" + Convert.ToString(htPortfolioRecKeyToFilter[nCount]).Replace("'", "''") + "'")[0].ItemArray;
								}
								catch (System.Exception)
								{
									// ignore if value not found
								}
								// NewRow never returns null, so every position gets a row. A row
								// whose lookup failed stays blank, and that line keeps its place.
								if (l_drwExcelDump != null)
								{
									// Inserting at nCount - 1 lines up the 1-based positions with
									// the 0-based row index.
									l_dtbExcelDump.Rows.InsertAt(l_drwExcelDump, nCount - 1);
								}
							}
							// Marks the inserted rows as unchanged before the columns are
							// reshaped.
							l_dtbExcelDump.AcceptChanges();
							ArrayList htColumnInfo = new ArrayList();
							// A portfolio with a ColumnProfile node uses that named profile;
							// otherwise the default profile is loaded. In both cases the two
							// hashtables are filled by reference.
							if(!l_strPortfolioTeamName.Equals(""))
							{
								ReadColumnProfileToExcelDump(l_strPortfolioTeamName, ref htPortfolioColumnInfo, ref htPortfolioColumnOrderInfo);
							}
							else
							{
								DefaultColumnProfileToExcelDump(ref htPortfolioColumnInfo, ref htPortfolioColumnOrderInfo);
							}

							// Moves each profile column to its stored ordinal. Columns missing
							// from the reply are skipped, and an ordinal the table cannot take
							// throws, is ignored, and leaves that column in place. Each move
							// shifts other columns, so the final order depends on the order in
							// which keys come out of the Hashtable.
							foreach (int key in htPortfolioColumnOrderInfo.Keys)
							{
								string strColumnName = "";
								if (htPortfolioColumnOrderInfo.Contains(key))
								{
									try
									{
										strColumnName = htPortfolioColumnOrderInfo[key].ToString();
										if (l_dtbExcelDump.Columns.Contains(strColumnName) && key <= l_dtbExcelDump.Columns.Count)
										{
											l_dtbExcelDump.Columns[strColumnName].SetOrdinal(key);
										}
									}
									catch (System.Exception)
									{
										// ignore if value not found
									}
								}
							}

							// Columns are renamed and pruned, and a file is written, only when the
							// profile maps at least one column and the table has rows. Otherwise
							// this portfolio produces no CSV.
							if (htPortfolioColumnInfo.Count > 0 && l_dtbExcelDump.Rows.Count > 0)
							{
								// Columns found in the profile map are renamed to their display
								// names, and every other column is queued for removal. Removal
								// waits until after this loop so the indexes stay valid while
								// iterating. The loop bound uses the reply table's column count,
								// which equals the clone's.
								for(int nCount = 0; nCount < l_objResponseDataSet.Tables[0].Columns.Count; nCount++)
								{
									if(htPortfolioColumnInfo.ContainsKey(l_dtbExcelDump.Columns[nCount].ColumnName))
									{
										l_dtbExcelDump.Columns[nCount].ColumnName = htPortfolioColumnInfo[l_dtbExcelDump.Columns[nCount].ColumnName].ToString();
									}
									else
									{
										htColumnInfo.Add(l_dtbExcelDump.Columns[nCount].ColumnName.Trim());
									}
								}
								for (int nDelClmCnt = 0; nDelClmCnt < htColumnInfo.Count; nDelClmCnt++)
								{
									l_dtbExcelDump.Columns.Remove(htColumnInfo[nDelClmCnt].ToString());
									l_dtbExcelDump.AcceptChanges();
								}
								// Output goes to <dump folder>\EXCELDUMP\PORTFOLIO, which is
								// created if missing.
								l_strExcelFilePath = m_strExcelDumpFolderPathValue + "\\EXCELDUMP\\PORTFOLIO\\";
								if(!Directory.Exists(l_strExcelFilePath))
								{
									Directory.CreateDirectory(l_strExcelFilePath);
								}

								// The file name is the portfolio name plus local time as
								// dd-MMM-yyyy HH-mm, with '-' in place of ':' so the name is
								// valid. A second export of the same portfolio within the same
								// minute targets the same name.
								String l_strDateTimeStr = l_arrRecordSplitter[nCnt] + " "+ System.DateTime.Now.ToString("dd-MMM-yyyy HH-mm");
								l_strExcelFilePath = l_strExcelFilePath + l_strDateTimeStr +".CSV";
								// The two empty strings go in the slots where the report job
								// passes its header text.
								CreateCSVFile(l_dtbExcelDump, l_strMarketIndicesFundResMsg, l_strNiftyBankIndexResMsg, l_strExcelFilePath);
							}
						}
						else
						{
							continue;
						}
					}
					catch(System.Exception objException)
					{
						// Logs the message with the method name and moves to the next portfolio.
						// The worker itself does not fail, so the exception never reaches the
						// completed handler.
						CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " m_objBackGroundWorkerPortfolioExcelDumpAsync_DoWork()", objException.Message, Convert.ToInt16(CErrorLog.LOGSEVERITY.ERROR));
						continue;
					}
				}
			}
		}

		private void m_objBackGroundWorkerPortfolioExcelDumpAsync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		
		/// <summary>
		/// Produces a single forex spot report for USDINRCOMP. Unlike the portfolio job, it sends
		/// one fixed request, builds its own nine-column table, and writes a header carrying the
		/// reply's timestamp. Any failure, including a reply without the expected tables, rows or
		/// columns, is logged and the method returns.
		/// </summary>
		private void m_objBackGroundWorkerReportExcelDumpAsync_DoWork(object sender, DoWorkEventArgs e)
		{

			String l_strHeader = "";
			String l_strNiftyBankIndexData = "";			
			string l_strTimeStamp = "";
			String l_strFilePath = "";
			String l_strCurrentDate;
			tagInfoFeedRequestStructure l_stInfoFeedRequestStructure;			

			l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();
			DataSet l_objDataSet = new DataSet();
			String l_strFilterKeyForex="";
			DataTable l_objDataTable= null;
			try
			{
				l_stInfoFeedRequestStructure.l_btUserId = null;
				l_stInfoFeedRequestStructure.l_btUserKey = null;
				// Uses the BHAV report message code, not the BHAV code of the portfolio job.
				l_stInfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.WEB_SERVICE_DATA_REQUEST_BHAV_REPORT);
				l_stInfoFeedRequestStructure.l_nSegmentId = (Int32)CApplicationConstants.MARKET_TYPE.MT_FOREX;
				l_stInfoFeedRequestStructure.l_nInstrumentType = (Int32)CApplicationConstants.FOREX_MARKET_CATEGORY.MC_SPOT;
				// The filter is a '|'-delimited list of column=value pairs: the source column set
				// to -1 and the symbol column set to USDINRCOMP. The enum members appear as their
				// numeric values.
				l_strFilterKeyForex = "|" + (Int32)CApplicationConstants.FOREX_SPOT_MARKET_WATCH_COLUMNS.COL_SOURCE + "=-1" 
						+ "|" + (Int32)CApplicationConstants.FOREX_SPOT_MARKET_WATCH_COLUMNS.COL_SYMBOL + "=USDINRCOMP" + "|";
				l_stInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterKeyForex);
				GetMessageFromWebServiceInterface(this,l_stInfoFeedRequestStructure,ref l_objDataSet);
				
				l_objDataTable = new DataTable();
				// Row 0 of Tables[1] carries the message timestamp, and Tables[0] carries the data
				// rows. A reply with fewer than two tables or no row there throws and is logged.
				// An empty timestamp leaves l_strTimeStamp empty.
				if(l_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"]!=null &&l_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()!= "")
				{
					DateTime l_lcdatetime = Convert.ToDateTime(l_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString());
					// The server time is shifted by LORVADEX_TIME_ZONE_OFFSET seconds. The " IST"
					// suffix is added only when that offset is zero, meaning the time is shown
					// without any shift.
					DateTime l_datetime = l_lcdatetime.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
					// Uses the full month name and 24-hour time with a colon, since this text goes
					// inside the file rather than into its name.
					l_strTimeStamp = l_datetime.ToString("dd-MMMM-yyyy HH:mm");
					if(TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
					{
						l_strTimeStamp= l_strTimeStamp + " IST";		
					}	
				}
	
				// Only these nine reply columns are copied, and their order here becomes the
				// column order of the CSV.
				string[] l_strColumnList = new string[]{"nMsgTimeStamp", "sSource", "nBidRate", "nAskRate", "nLTP", "nNetChange", "%Change", "nHighRate", "nLowRate"};

				foreach (string strCol in l_strColumnList)
				{
					// Adding a column by name alone creates a string column, so the copied values
					// are held as strings.
					l_objDataTable.Columns.Add(strCol);
				}

				foreach (DataRow drow in l_objDataSet.Tables[0].Rows)
				{
					DataRow row = l_objDataTable.NewRow();
					foreach (string strCol in l_strColumnList) 
					{
						// A reply row that lacks any listed column throws ArgumentException, and
						// the report is abandoned.
						row[strCol] = drow[strCol];
					}

					l_objDataTable.Rows.Add(row);
				}

				// The renaming comes after the copy because the copy loop indexes both tables by
				// the raw reply names.
				l_objDataTable.Columns["nMsgTimeStamp"].ColumnName = "Time";
				l_objDataTable.Columns["sSource"].ColumnName = WORKSPACE_XML_ATTRIBUTE_RSS_SOURCE;
				l_objDataTable.Columns["nBidRate"].ColumnName = "BidPrice";
				l_objDataTable.Columns["nAskRate"].ColumnName = "AskPrice";
				l_objDataTable.Columns["nLTP"].ColumnName = "Price";
				l_objDataTable.Columns["nNetChange"].ColumnName = "NetChg";
				l_objDataTable.Columns["%Change"].ColumnName = "%Chg";
				l_objDataTable.Columns["nHighRate"].ColumnName = "High";
				l_objDataTable.Columns["nLowRate"].ColumnName = "Low";
				


				// Reports go to <dump folder>\EXCELDUMP\REPORTS, which is created if missing.
				l_strFilePath = m_strExcelDumpFolderPathValue + "\\EXCELDUMP\\REPORTS\\";

				if(!Directory.Exists(l_strFilePath))
				{
					Directory.CreateDirectory(l_strFilePath);
				}
			{
				// The file name is "Forex Report " plus local time as dd-MMM-yyyy HH-mm.
				// l_strFilePath grows here from folder path to full file path.
				l_strCurrentDate = System.DateTime.Now.ToString("dd-MMM-yyyy HH-mm");
				String strExcelDumpFileName = "Forex Report " + l_strCurrentDate;
				l_strFilePath = l_strFilePath + strExcelDumpFileName +".CSV";
				// The header is a fixed breadcrumb followed by the formatted timestamp, or by
				// nothing when the reply had none.
				l_strHeader = "Forex >>Forex Report >>SPOT>> SourceList>> ALL>> USDINRCOMP " + l_strTimeStamp;
				// l_strNiftyBankIndexData is still empty here, so only the header and the table
				// carry content.
				CreateCSVFile(l_objDataTable, l_strHeader, l_strNiftyBankIndexData,l_strFilePath);
			}
			}
			catch(System.Exception objException)
			{
				CErrorLog.WriteLog(TERMINAL_EXCEL_DUMP_FILENAME, " m_objBackGroundWorkerReportExcelDumpAsync_DoWork()", objException.Message, Convert.ToInt16(CErrorLog.LOGSEVERITY.ERROR));
			}

		}

		
		#endregion
	}
}
