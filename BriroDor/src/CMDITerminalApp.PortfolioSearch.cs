/********** Header File Inclusion **********/
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Net.NetworkInformation;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_BURSAMALAYSIA;

namespace BriroDor
{
	/// <summary>
	/// Summary description for MDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp	: System.Windows.Forms.Form
	{
		/// <summary>
		/// Routes one portfolio search request to the data source for its segment and instrument
		/// type, both read from the request header. Each branch fills a result list, and that list
		/// is handed once to m_objfrmPortfolio.ProcessProfileSearchInfo with the same segment and
		/// instrument ids. Returns -1 when a branch hits a failure it treats as fatal; in that case
		/// the log gets an entry and the form receives nothing. Returns 0 on every other path,
		/// including segments or instrument types that no case matches. Some lookup failures are
		/// only logged, and the form still gets whatever rows the list holds. Exceptions such as
		/// failed casts are not caught here.
		/// </summary>
		private short PortFolioSearch(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
		{
			// Shared result list for every segment, not only BSE equity. Most branches fill it in
			// place, by reference or by appending, and pass it to the form. A few branches build a
			// separate list and show that one instead.
			CLINKLIST l_objBSEEQScripList			= new CLINKLIST();
			// Holds index rows fetched for a segment. Where a branch fetches them, they are
			// appended after the scrip rows, so index rows always follow scrips in what the form
			// shows.
			CLINKLIST l_objBSEEQIndexMasterList		= new CLINKLIST();
			// Holds market breadth rows. The equity branches that fetch them append them last,
			// after scrips and index rows.
			CLINKLIST l_objBSEEQMarketBreadthList	= new CLINKLIST();
			ArrayList l_objUserDetailInfo			= new ArrayList();

			// These two header values select the outer and inner switch cases. A segment id that
			// no case names falls straight through to the final return 0, and the form is not
			// called.
			int l_nSegmentId			= f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			int l_nInstrumentType		= f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

			switch (l_nSegmentId)		
			{
				case CommonConstants.BSE:
					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_EQ:				
							// Trailing null characters are stripped from the fixed-size byte
							// field. A code field holding only nulls becomes "", and the prefix
							// test below is then skipped so every scrip passes it.
							string l_btScripId = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);

							// The search keys are tried in a fixed order: index FT code first,
							// then security code, then series, then a plain lookup. If a request
							// carries both a nonzero index FT code and a nonzero security code,
							// only the index FT code is used.
							if(f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
							{
								CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
								CLINKLIST l_objBSEEQScripTempLinkList		= new CLINKLIST();
	
								// The link master list maps the index FT code to its member FT
								// codes. A -1 return aborts the whole search before anything is
								// shown. The null check that follows covers the case where the
								// call clears the reference instead of failing.
								if(-1==m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode,ref l_objGarnoTecFTCodeLinkMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetGarnoTecFTCodeLinkMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objGarnoTecFTCodeLinkMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objGarnoTecFTCodeLinkMasterList null found .", LOG_PRIORITY_HIGH);									
									return -1;
								}
                         
								int i;
								// Each node must be a CTerminalGarnoTecFTCodeMasterInfo. Any other
								// node type makes the cast throw InvalidCastException, and this
								// method does not catch it. An empty link list yields an empty
								// temp list, which is still sent to the form.
								for (i=0;i<l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes();i++)
								{
									int l_nFTCode = ((TickerPlant_BSE.CTerminalGarnoTecFTCodeMasterInfo) l_objGarnoTecFTCodeLinkMasterList.GetNode(i)).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                            
									short	l_sScripIndex=0;
									TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();

									// If the scrip lookup fails for any single member FT code, the
									// whole search returns -1. Scrips already collected in the
									// temp list are then dropped without being shown.
									if(-1==m_objBSEDataInfo.GetBSEEQScrip(l_nFTCode,ref l_sScripIndex,ref l_objLorvaDexBSEEQScripInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQScrip() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
									// Two-stage filter. If a series was given, the scrip's group
									// name must equal it exactly. Then, if a code was given, the
									// scrip id must start with it. Example: series "A" and code
									// "ABC" keep a scrip with group "A" and id "ABCD". They drop
									// group "B", and they drop id "XABC".
									if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries) != "")
									{
										if (CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName) == CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries))
										{
											if (l_btScripId != "")
											{
												String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);

												// String.StartsWith(string) compares
												// case-sensitively under the current culture. A code
												// "abc" therefore does not match a scrip id "ABCD".
												// An empty code would match everything, but that
												// case never reaches this point because of the check
												// above.
												if (l_stCompareValue.StartsWith(l_btScripId))
												{
													l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
												}
											}
											else
											{
												l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
											}
										}
									}
									else
									{
										if (l_btScripId != "")
										{
											String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);

											if (l_stCompareValue.StartsWith(l_btScripId))
											{
												l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
											}
										}
										else
										{
											l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
										}
									}
								}

								// The form receives the filtered temp list, not
								// l_objBSEEQScripList. The shared list stays empty on this path.
								m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripTempLinkList);
							}
							else if(f_objLorvaDexPortFolioInfo.m_nSecCode != 0)
							{
								CLINKLIST			l_objBSEEQScripTempLinkList			= new CLINKLIST();
								CLINKLIST			l_objCompanyScripMasterList			= new CLINKLIST();

								// A -1 return from the company master lookup aborts the search
								// before any scrip is fetched. A null list after a successful call
								// is treated the same way.
								if(-1==m_objGlobalDataInfo.GetCompanyScripMasterList(f_objLorvaDexPortFolioInfo.m_nSecCode,ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", LOG_PRIORITY_HIGH);									
									return -1;
								}
                         
								int i;
								for (i=0;i<l_objCompanyScripMasterList.GetNoOfNodes();i++)
								{
									// Each company master node supplies one FT code. Nodes that
									// are not CTickerPlantCompanyMaster make the cast throw.
									int l_nFTCode = ((TickerPlant_Global.CTickerPlantCompanyMaster) l_objCompanyScripMasterList.GetNode(i)).m_nFTCode;
                            
									short	l_sScripIndex=0;
									TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();

									// As in the index branch, one failed scrip lookup discards
									// everything gathered so far and returns -1.
									if(-1==m_objBSEDataInfo.GetBSEEQScrip(l_nFTCode,ref l_sScripIndex,ref l_objLorvaDexBSEEQScripInfo))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQScrip() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
									// Same filter as the index branch: exact group match when a
									// series is given, then a code prefix match when a code is
									// given. With both fields empty, every scrip of the company is
									// kept.
									if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries) != "")
									{
										if (CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName) == CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries))
										{
											if (l_btScripId != "")
											{
												String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
												if (l_stCompareValue.StartsWith(l_btScripId))
												{
													l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
												}
											}
											else
											{
												l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
											}
										}
									}
									else
									{
										if (l_btScripId != "")
										{
											String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btScripId);
											if (l_stCompareValue.StartsWith(l_btScripId))
											{
												l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
											}
										}
										else
										{
											l_objBSEEQScripTempLinkList.AddNode(l_objLorvaDexBSEEQScripInfo);
										}
									}
								}

								// The form receives the filtered temp list built in this branch.
								m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripTempLinkList);
							}
							else if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries) != "")
							{
								String l_stSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
								String l_stCodeOrSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);
								CLINKLIST l_objBSEEQScripListMiscOne = new CLINKLIST();

								// Results go into a separate list, l_objBSEEQScripListMiscOne, and
								// that list is what gets displayed. A -1 return aborts without
								// display.
								if(-1==m_objBSEDataInfo.GetBSEEQGroupMasterRecords(l_stSeries,l_stCodeOrSymbol,ref l_objBSEEQScripListMiscOne))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQGroupMasterRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripListMiscOne);
							}
							else
							{
								// Fallback when no FT code, security code or series was supplied.
								// The data object reads the whole request and fills the shared
								// list, which is passed without ref.
								if(-1==m_objBSEDataInfo.GetBSEEQScripInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								// Bulk-deal requests get scrip rows only. Other requests also get
								// index rows and, unless they are ticker profiles, market breadth
								// rows.
								if (!f_objLorvaDexPortFolioInfo.m_bIsBulkDealProfile)
								{
									// A failure here returns -1, which discards the scrip rows
									// already fetched.
									if(-1==m_objBSEDataInfo.GetBSEEQIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQScripInfo() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
					
									int i;

									// Index rows are copied node by node onto the end of the scrip
									// list, so their relative order is kept.
									for (i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
									{
										l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
									}

									// Ticker profiles still get index rows but skip market
									// breadth. Only requests that are neither bulk-deal nor ticker
									// profiles get all three kinds of row.
									if(!f_objLorvaDexPortFolioInfo.m_bIsTickerProfile) 
									{
										if(-1==m_objBSEDataInfo.GetBSEEQMarketBreadthMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQMarketBreadthList))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQMarketBreadthMasterInfo() Failed .", LOG_PRIORITY_HIGH);
											return -1;
										}

										int j;
										for (j=0;j<l_objBSEEQMarketBreadthList.GetNoOfNodes();j++)
										{
											l_objBSEEQScripList.AddNode(l_objBSEEQMarketBreadthList.GetNode(j));
										}
									}
								}

								// Sends scrips, then indices, then breadth, in that order, as one
								// list.
								m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							}
							break;
						
						// An unsupported BSE instrument type is logged at high priority. It still
						// breaks normally, so the method returns 0 and nothing is shown.
						default:
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, " PortFolioSearch()","Failed to process BSE Instrument Type Search .", LOG_PRIORITY_HIGH);
							break;
					}
					break;
				
				
				case CommonConstants.MCX:
				
					TickerPlant_MCX.CTickerPlantMCXScripInfo l_objLorvaDexMCXScripInfo = new TickerPlant_MCX.CTickerPlantMCXScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_FUT:
							// A negative contract type means a plain scrip search. Zero or any
							// positive value goes to GetContractTypeRecords instead. So a contract
							// type of 0 takes the contract-type path here, unlike branches further
							// down that test for greater than 0.
							if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCX FAO GetMCXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								// The instrument name is upper-cased before the comparison, so
								// "futidx" and "FUTIDX" both skip the index lookup. Any other
								// instrument name, including an empty one, fetches MCX index rows.
								if(CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument).ToUpper() != "FUTIDX")
								{
									if (-1 == m_objMCXDataInfo.GetMCXIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}

								int i;

								// On the FUTIDX path the index list was never filled, so this loop
								// adds nothing. On other instruments it appends the index rows
								// after the scrips.
								for (i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
								{
									l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
								}
							}
							else
							{
								// The same shared list is passed by reference, and the
								// contract-type lookup produces its contents. A -1 return aborts
								// with nothing shown.
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.INSTRUMENT_TYPE_SPOT:

							// Spot requests fetch spot scrips and then always fetch MCX index
							// rows. A failure of either call aborts with -1.
							if (-1 == m_objMCXDataInfo.GetMCXSpotScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCX SPOT GetMCXSpotScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							if (-1 == m_objMCXDataInfo.GetMCXIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							int j;

							// Appends the index rows behind the spot scrips before display.
							for (j=0;j<l_objBSEEQIndexMasterList.GetNoOfNodes();j++)
							{
								l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(j));
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						// Unhandled MCX instrument types are logged, and the method returns 0
						// without calling the form.
						default:
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","Failed to process MCX Segment Id Search .", LOG_PRIORITY_HIGH);
							break;
					}
					break;
				
				case CommonConstants.ICEX:
				
					TickerPlant_ICEX.CTickerPlantICEXScripInfo l_objLorvaDexICEXScripInfo = new TickerPlant_ICEX.CTickerPlantICEXScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_FUT:
							// Negative contract type uses the ICEX scrip lookup. Zero or above
							// uses GetContractTypeRecords. Either failure returns -1.
							if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objICEXDataInfo.GetICEXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCX FAO GetMCXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								int i;

								for (i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
								{
									l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							// The form is called for both contract-type paths of ICEX futures.
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.INSTRUMENT_TYPE_SPOT:

							// Spot follows the same sign rule: below 0 searches ICEX spot scrips,
							// otherwise contract-type records.
							if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								ArrayList l_objGarnoTecMasterList		= new ArrayList();

								if (-1 == m_objICEXDataInfo.GetICEXSpotScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCX FAO GetICEXSpotScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						default:
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","Failed to process MCX Segment Id Search .", LOG_PRIORITY_HIGH);
							break;
					}
					break;

				case CommonConstants.NCDEX:
				
					TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo l_objLorvaDexNCDEXScripInfo = new TickerPlant_NCDEX.CTickerPlantNCDEXScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_FUT:
							// NCDEX futures follow the MCX pattern. Negative contract type gets
							// scrips plus NCDEX index rows; any other value gets contract-type
							// records.
							if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NCDEX FAO SearchData() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								// The index lookup runs for every negative-contract-type request,
								// with no instrument-name exception like the MCX FUTIDX check.
								if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetNCDEXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								int i;

								for (i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
								{
									l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.INSTRUMENT_TYPE_SPOT:

							// Spot requests always fetch both spot scrips and NCDEX index rows.
							// Either failure aborts with -1.
							if (-1 == m_objNCDEXDataInfo.GetNCDEXSpotScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NCDEX SPOT GetNCDEXSpotScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							if (-1 == m_objNCDEXDataInfo.GetNCDEXIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetNCDEXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							int j;

							for (j=0;j<l_objBSEEQIndexMasterList.GetNoOfNodes();j++)
							{
								l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(j));
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						default:
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","Failed to process NCDEX Segment Id Search .", LOG_PRIORITY_HIGH);
							break;
					}
					break;

				case CommonConstants.COMEX:
					
					TickerPlant_COMEX.CTickerPlantCOMEXScripInfo l_objLorvaDexCOMEXScripInfo = new TickerPlant_COMEX.CTickerPlantCOMEXScripInfo();
					
					// This switch has no default. An instrument type other than futures leaves the
					// form uncalled and returns 0.
					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_FUT:
							
							// The COMEX scrip search always runs first. Unlike the MCX and NCDEX
							// branches, a positive contract type adds a contract-type lookup
							// afterwards instead of replacing the search.
							if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","COMEX FAO GetCOMEXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							// Strictly greater than 0. A contract type of 0 or below shows only
							// the scrip search results, and -1 is never passed on to
							// GetContractTypeRecords here.
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break;

				case CommonConstants.NYMEX:
					
					TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo l_objLorvaDexNYMEXScripInfo = new TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo();
					
					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_FUT:
							
							// NYMEX behaves like COMEX: scrip search always, then contract-type
							// records on the same list only when the contract type is positive.
							if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NYMEX FAO GetNYMEXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break;

				case CommonConstants.NSE:
				
					// For NSE, each inner case only fills the list. The form is called once after
					// the switch, so an NSE instrument type that no case names still displays the
					// empty list.
					switch (l_nInstrumentType)
					{
						case CommonConstants.INSTRUMENT_TYPE_EQ:				

							// Used as a symbol prefix filter in the index path, and handed to the
							// sector lookup in the security-code path.
							string l_stCodeOrSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);

							if(f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
							{
								CLINKLIST		l_objNSEIndexFTCodeLinkMasterList		= new CLINKLIST();
								// A fresh list replaces the one created at entry. That one is
								// still empty at this point, so no rows are lost.
								l_objBSEEQScripList										= new CLINKLIST();

								if(-1==m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode,ref l_objNSEIndexFTCodeLinkMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEIndexFTCodeLinkMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objNSEIndexFTCodeLinkMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objNSEIndexFTCodeLinkMasterList null found .", LOG_PRIORITY_HIGH);
									return -1;
								}

								// Each member of the NSE index is looked up one at a time. Unlike
								// the BSE path, a failed member lookup does not abort the search.
								for (int i=0;i<l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes();i++)
								{
									int l_nFTCode = ((TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo) l_objNSEIndexFTCodeLinkMasterList.GetNode(i)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
									// The series is re-read from the request for every member. An
									// empty series is resolved per FT code, so members can be
									// matched under different series.
									string l_stSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
									byte[] l_btArraySeries = new byte[3];

									if(l_stSeries == "")
									{
										// The return value is ignored. If the series lookup fails,
										// l_stSeries keeps whatever the call left in it, and the
										// scrip lookup below decides whether the member is found.
										if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(l_nFTCode, ref l_stSeries))
										{
										}
									}

									// The null check guards against the lookup setting the ref
									// string to null. Otherwise the series text becomes ASCII
									// bytes whose length equals the text length, e.g. two bytes
									// for a two-letter series. If it is null, the three-byte array
									// allocated above is passed as is.
									if(l_stSeries != null)
									{
										l_btArraySeries = System.Text.Encoding.ASCII.GetBytes(l_stSeries);										
									}

									TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();

									// The -1 result is ignored. Success is judged by the check
									// below instead: a member counts as found only when the
									// returned scrip carries a nonzero FT code.
									if (-1 == m_objNSEDataInfo.GetNSEEQScrip(l_nFTCode, l_btArraySeries, 0,ref l_objNSEEQScripInfo))
									{
									}

									// A scrip whose detail FT code is still 0 after the lookup is
									// skipped silently, so missing members just shrink the result.
									if(l_objNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
									{
										// Both arms apply the same symbol prefix test. With a code
										// such as "AB", a symbol "ABC" is kept and "XAB" is
										// dropped, whether or not the scrip's own series is empty.
										if (CCommonFunctions.RemoveTrailingNullChar(l_objNSEEQScripInfo.m_objScripDetail.m_btSeries) != "")
										{
											if (l_stCodeOrSymbol != "")
											{
												String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objNSEEQScripInfo.m_objScripDetail.m_btSymbol);

												if (l_stCompareValue.StartsWith(l_stCodeOrSymbol))
												{
													l_objBSEEQScripList.AddNode(l_objNSEEQScripInfo);
												}
											}
											else
											{
												l_objBSEEQScripList.AddNode(l_objNSEEQScripInfo);
											}
										}
										else
										{
											if (l_stCodeOrSymbol != "")
											{
												String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objNSEEQScripInfo.m_objScripDetail.m_btSymbol);

												if (l_stCompareValue.StartsWith(l_stCodeOrSymbol))
												{
													l_objBSEEQScripList.AddNode(l_objNSEEQScripInfo);
												}
											}
											else
											{
												l_objBSEEQScripList.AddNode(l_objNSEEQScripInfo);
											}
										}
									}
								}
							}
							else if (f_objLorvaDexPortFolioInfo.m_nSecCode != 0)
							{
								// Security-code path for NSE equity. The company's FT codes are
								// collected into a plain ArrayList, and the sector lookup does the
								// matching in one call.
								l_objBSEEQScripList									= new CLINKLIST();
								ArrayList		l_arlNSEEQScripListMiscOne			= new ArrayList();
								CLINKLIST		l_objCompanyScripMasterList			= new CLINKLIST();

								int l_nFTCode									    = 0;

								if(-1==m_objGlobalDataInfo.GetCompanyScripMasterList(f_objLorvaDexPortFolioInfo.m_nSecCode,ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", LOG_PRIORITY_HIGH);
									return -1;
								}
						
								// Adds each company FT code in list order. l_nFTCode is left
								// holding the last one.
								for (int i=0;i<l_objCompanyScripMasterList.GetNoOfNodes();i++)
								{
									l_nFTCode = ((TickerPlant_Global.CTickerPlantCompanyMaster) l_objCompanyScripMasterList.GetNode(i)).m_nFTCode;
									l_arlNSEEQScripListMiscOne.Add(l_nFTCode);
								}

								string	l_stSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
								byte[] l_btArraySeries = new byte[3];

								if(l_stSeries == "")
								{
									// When the request gave no series, the series is looked up
									// from l_nFTCode. At this point that is the last company FT
									// code, or 0 if the company list was empty. The return value
									// is ignored.
									if (-1 == m_objNSEDataInfo.GetNSEEquitySeries(l_nFTCode, ref l_stSeries))
									{
									}
								}

								if(l_stSeries != null)
								{
									l_btArraySeries = System.Text.Encoding.ASCII.GetBytes(l_stSeries);										
								}

								// A failure here is only logged. The form is still called with
								// whatever the list holds.
								if(-1==m_objNSEDataInfo.GetNSEEQSectorInfoLinkList(l_arlNSEEQScripListMiscOne,l_btArraySeries,l_stCodeOrSymbol,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEEQSectorInfoLinkList() Failed .", LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								// Plain NSE equity search when no FT code or security code is
								// given. Failure is only logged, and the index and breadth steps
								// still run.
								if(-1==m_objNSEDataInfo.GetNSEEQAllInfoLinkList(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","NSE EQUITY GetNSEEQScrip() Failed .", LOG_PRIORITY_HIGH);
								}

								// Same profile rules as BSE. Bulk deals skip indices and breadth,
								// ticker profiles skip breadth only. A failure in either extra
								// lookup returns -1 and shows nothing.
								if (!f_objLorvaDexPortFolioInfo.m_bIsBulkDealProfile)
								{
									if(-1==m_objNSEDataInfo.GetNSEIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
					
									int i;

									for (i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
									{
										l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
									}

									if(!f_objLorvaDexPortFolioInfo.m_bIsTickerProfile) 
									{
										if(-1==m_objNSEDataInfo.GetNSEEQMarketBreadthMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQMarketBreadthList))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEEQMarketBreadthMasterInfo() Failed .", LOG_PRIORITY_HIGH);
											return -1;
										}

										int j;
										for (j=0;j<l_objBSEEQMarketBreadthList.GetNoOfNodes();j++)
										{
											l_objBSEEQScripList.AddNode(l_objBSEEQMarketBreadthList.GetNode(j));
										}
									}
								}
							}
							break;

						// This instrument type is handled with NSE FAO lookups. Here the code
						// field is treated as the instrument symbol, and the instrument field as
						// the derivative type compared below.
						case 2:
							
							string l_stInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);
							string l_stDerivativeType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);

							if(f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
							{
								l_objBSEEQScripList										= new CLINKLIST();
								CLINKLIST		l_objNSEIndexFTCodeLinkMasterList		= new CLINKLIST();
								ArrayList		l_arlNSEIndexFTCodeLinkMasterList		= new ArrayList();

								// Stock futures and options are searched across the index's member
								// FT codes. Any other derivative type searches the index FT code
								// itself as a single-element list.
								if(l_stDerivativeType == "FUTSTK" || l_stDerivativeType == "OPTSTK")
								{
									if(-1==m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode,ref l_objNSEIndexFTCodeLinkMasterList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEIndexFTCodeLinkMasterList() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
									if(null == l_objNSEIndexFTCodeLinkMasterList)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objNSEIndexFTCodeLinkMasterList null found .", LOG_PRIORITY_HIGH);
										return -1;
									}

									for (int i=0;i<l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes();i++)
									{
										int l_nFTCode = ((TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo) l_objNSEIndexFTCodeLinkMasterList.GetNode(i)).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
										l_arlNSEIndexFTCodeLinkMasterList.Add(l_nFTCode);
									}
								}
								else
								{
									l_arlNSEIndexFTCodeLinkMasterList.Add(f_objLorvaDexPortFolioInfo.m_nIndexFTCode);
								}

								TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();

								if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
								{
									// A negative contract type filters by the request's expiry
									// date. A failed lookup is only logged.
									if(-1 == m_objNSEDataInfo.GetNSEFAOIndexRecordLinkList(l_arlNSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,f_objLorvaDexPortFolioInfo.m_nExpiryDate,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEFAOIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}
								}
								else
								{
									// For zero or positive contract types, the lookup runs without
									// the expiry date. Then GetContractTypeRecords works on the
									// same list, and a failure there returns -1.
									if(-1 == m_objNSEDataInfo.GetNSEFAOIndexRecordLinkList(l_arlNSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEFAOIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}

									if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}

							}
							else if (f_objLorvaDexPortFolioInfo.m_nSecCode != 0)
							{
								// Same derivative search, keyed by the company's FT codes instead
								// of an index's members. The sign of the contract type again picks
								// between the expiry-date lookup and the lookup followed by
								// contract-type records.
								l_objBSEEQScripList									= new CLINKLIST();
								ArrayList		l_arlNSEIndexFTCodeLinkMasterList	= new ArrayList();

								CLINKLIST		l_objCompanyScripMasterList			= new CLINKLIST();

								if(-1==m_objGlobalDataInfo.GetCompanyScripMasterList(f_objLorvaDexPortFolioInfo.m_nSecCode,ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", LOG_PRIORITY_HIGH);
									return -1;
								}
						
								for (int i=0;i<l_objCompanyScripMasterList.GetNoOfNodes();i++)
								{
									int l_nFTCode = ((TickerPlant_Global.CTickerPlantCompanyMaster) l_objCompanyScripMasterList.GetNode(i)).m_nFTCode;
									l_arlNSEIndexFTCodeLinkMasterList.Add(l_nFTCode);
								}

								TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objLorvaDexNSEFAOScripInfo = new TickerPlant_NSE.CTickerPlantNSEFAOScripInfo();

								if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
								{
									if(-1 == m_objNSEDataInfo.GetNSEFAOIndexRecordLinkList(l_arlNSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,f_objLorvaDexPortFolioInfo.m_nExpiryDate,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEFAOIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}
								}
								else
								{
									if(-1 == m_objNSEDataInfo.GetNSEFAOIndexRecordLinkList(l_arlNSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEFAOIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}

									if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}
							}
							else
							{
								// Plain FAO search when neither FT code nor security code is set;
								// its failure is only logged. Contract-type records are added only
								// for a strictly positive contract type, so 0 keeps just the FAO
								// rows.
								if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(f_objLorvaDexPortFolioInfo, ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", LOG_PRIORITY_HIGH);
								}

								if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
								{
									if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}
							}
							break;
						
						case CommonConstants.INSTRUMENT_TYPE_SPREAD:
							
							string l_stSpreadInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);
							string l_stSpreadDerivativeType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);

							// Spread search failures are only logged. The two strings read above
							// are not passed to it; the whole request object is.
							if (-1 == m_objNSEDataInfo.GetNSEFAOSpreadScrip(f_objLorvaDexPortFolioInfo, ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", LOG_PRIORITY_HIGH);
							}

							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;

						case CommonConstants.NSE_INSTRUMENT_TYPE_COM :

							// A failure on this or the next two instrument types returns -1 and so
							// skips the shared display call after the switch.
							if (-1 == m_objNSEDataInfo.GetNSEWDMScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCX SPOT GetMCXSpotScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
							
							break;

							#region Instrument Types CORPBOND 4,5,6

						case CommonConstants.INSTRUMENT_TYPE_CORPBOND :

							if (-1 == m_objNSEDataInfo.GetNSECORPBONDScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCX SPOT GetMCXSpotScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							break;

						case CommonConstants.INSTRUMENT_TYPE_DEBT:

							if (-1 == m_objNSEDataInfo.GetNSEDEBTScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NSE DEBT GetNSEDEBTScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							break;



						#endregion  
					}
					// Runs for every NSE instrument type that did not return early, including
					// those with no case of their own.
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
				break;

				case CommonConstants.NCX:
				
					switch (l_nInstrumentType)
					{
						case CommonConstants.NCX_FUT_INSTRUMENT_TYPE:

							// NCX futures and IRD use the same sign rule. Below 0 runs the NCX
							// scrip lookup, whose failure is only logged; zero or above runs
							// contract-type records, whose failure returns -1.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if(-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NCX DERIVATIVE GetNCXFAOScrip() Failed .", LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;

						case CommonConstants.NCX_IRD_INSTRUMENT_TYPE:

							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if(-1 == m_objNCXDataInfo.GetNCXIRDScrip(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NCX DERIVATIVE GetNCXIRDScrip() Failed .", LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;

					}
					// Called after the inner switch, so an NCX instrument type with no case still
					// shows an empty list.
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.TP_CONTRIBUTERS:

					// Only instrument type 5 is searched, and only when the privilege check
					// returns exactly 1. Any other result skips the lookup, yet the form is still
					// called below, with an empty list.
					switch (l_nInstrumentType)
					{
						case 5:
							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,5))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXMIOISScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","INTl FOREX  GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;
					}
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.INTL_FOREX:
					CLINKLIST l_objIntlFOREXScripList = new CLINKLIST();

					// Each forex instrument type can merge several sources into the same list.
					// Each source has its own privilege check and is queried only when that check
					// returns exactly 1.
					switch (l_nInstrumentType)
					{
						case CommonConstants.FOREX_FWD_INSTRUMENT_TYPE:
							// Forward requests draw on up to three sources, in this order:
							// contributor forwards, international forex forwards, contributor
							// MIFOR. The rows appear in that order. A failure in any one returns
							// -1 and discards rows from the earlier ones.
							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,CommonConstants.TPC_FORWARD_INSTRUMENT_TYPE))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","TP Contributor Fwd GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.INTL_FOREX,CommonConstants.INTL_FOREX_FWD_INSTRUMENT_TYPE))
							{
								if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXFwdScrip(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","INTl FOREX  GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,CommonConstants.TPC_MIFOR_INSTRUMENT_TYPE))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXMIFORScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","TP Contributor FOREX MIFOR GetTPContributorFOREXMIFORScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;

						// Spot requests merge contributor spot, international forex spot and
						// contributor cross-currency rows, each gated separately. A user holding
						// none of the privileges gets an empty list shown.
						case CommonConstants.FOREX_SPOT_INSTRUMENT_TYPE:
							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,CommonConstants.TPC_SPOT_INSTRUMENT_TYPE))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","TP Contributor Spot GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.INTL_FOREX,CommonConstants.INTL_FOREX_SPOT_INSTRUMENT_TYPE))
							{
								if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScrip(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","INTl FOREX GetIntlFOREXSpotScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,CommonConstants.TPC_CROSS_CURRENCY_INSTRUMENT_TYPE))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","TP Contributor Cross Currency GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;

						// Cross-currency requests consult only the contributor source, under the
						// same privilege used for cross-currency within the spot case.
						case CommonConstants.FOREX_CROSS_CURRENCY_INSTRUMENT_TYPE:
							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,CommonConstants.TPC_CROSS_CURRENCY_INSTRUMENT_TYPE))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","TP Contributor Cross Currency GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;

						case CommonConstants.INDIAN_DATA_TDR_INSTRUMENT_TYPE:

							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.TP_CONTRIBUTERS,CommonConstants.TPC_TDR_INSTRUMENT_TYPE))
							{
								if (-1 == m_objTPContributorsDataInfo.GetTPContributorsFOREXTDRScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","TP Contributor TDR GetTPContributorsFOREXTDRScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;
						
						// This instrument type is served from the general feed data object and
						// checked against a general feed privilege, even though it arrives under
						// the international forex segment.
						case CommonConstants.GENERAL_FEED_RBI_REF_RATE:
							if(1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CommonConstants.GENERAL_FEED,CommonConstants.GENERAL_FEED_RBI_REF_RATE))
							{
								if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GeneralFeed RBI Ref Rate GetIntlFOREXFwdScrip() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;
					}
					// One display call for every instrument type of this segment. Types that no
					// case names, or whose privileges were all refused, show an empty list.
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.PRECIOUS_METAL:
					
					switch (l_nInstrumentType)
					{
						case CommonConstants.PRECIOUS_METAL_INSTRUMENT_TYPE:
							// A failure returns -1. Otherwise the rows are shown straight away
							// inside the case, so other precious metal instrument types show
							// nothing.
							if (-1 == m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NSE DERIVATIVE GetNSEFAOScrip() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

					}
					break;

				case CommonConstants.LME:

					// All three LME instrument types use the same GetLMEScripInfo call. The
					// request object alone must tell them apart, and failures are only logged.
					switch (l_nInstrumentType)
					{
						case CommonConstants.LME_Metal:

							if (-1 == m_objLMEDataInfo.GetLMEScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","LME GetLMEMetalScripInfo() Failed",LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.LME_Plastic:
							if (-1 == m_objLMEDataInfo.GetLMEScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","LME GetLMEPlasticScripInfo() Failed",LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.LME_Steel:
							if (-1 == m_objLMEDataInfo.GetLMEScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","LME GetLMESteelScripInfo() Failed",LOG_PRIORITY_HIGH);
							}
							break;
					}
					// Called after the switch, so unknown LME instrument types still display an
					// empty list.
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.MCX_SX:
				
					switch (l_nInstrumentType)
					{
						case CommonConstants.MCXSX_EQ_INSTRUMENT_TYPE:

							string l_stCodeOrSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);

							// MCX-SX equity follows the NSE equity logic: index FT code first,
							// then security code, then a plain search. The code field acts as an
							// instrument code prefix filter.
							if(f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
							{
								CLINKLIST		l_objMCXSEIndexFTCodeLinkMasterList		= new CLINKLIST();

								if(-1==m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode,ref l_objMCXSEIndexFTCodeLinkMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEIndexFTCodeLinkMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objMCXSEIndexFTCodeLinkMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objMCXSEIndexFTCodeLinkMasterList null found .", LOG_PRIORITY_HIGH);
									return -1;
								}

								for (int i=0;i<l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes();i++)
								{
									// The FT code is read directly from the index master node
									// here, not from a nested detail object as on NSE.
									int l_nFTCode = ((TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo) l_objMCXSEIndexFTCodeLinkMasterList.GetNode(i)).m_nFTCode;
									string l_stSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
									byte[] l_btArraySeries = new byte[3];

									if(l_stSeries == "")
									{
										// An empty series is resolved per member with this lookup.
										// Its result is ignored, as on NSE.
										if (-1 == m_objMCXSEDataInfo.GetMCXSEEquitySeriesForEQ_BE_DR(l_nFTCode, ref l_stSeries))
										{
										}
									}

									if(l_stSeries != null)
									{
										l_btArraySeries = System.Text.Encoding.ASCII.GetBytes(l_stSeries);										
									}

									TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();

									// Passes 2 where the NSE path passes 0. The return value is
									// ignored, and the FT code check below decides whether the
									// member counts as found.
									if (-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nFTCode, l_btArraySeries, 2,ref l_objMCXSEEQScripInfo))
									{
									}

									// Only scrips whose detail FT code is nonzero are considered.
									// Both inner arms then apply the same instrument code prefix
									// test.
									if(l_objMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
									{
										if (CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries) != "")
										{
											if (l_stCodeOrSymbol != "")
											{
												String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode);
												if (l_stCompareValue.StartsWith(l_stCodeOrSymbol))
												{
													l_objBSEEQScripList.AddNode(l_objMCXSEEQScripInfo);
												}
											}
											else
											{
												l_objBSEEQScripList.AddNode(l_objMCXSEEQScripInfo);
											}
										}
										else
										{
											if (l_stCodeOrSymbol != "")
											{
												String l_stCompareValue = CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentCode);
												if (l_stCompareValue.StartsWith(l_stCodeOrSymbol))
												{
													l_objBSEEQScripList.AddNode(l_objMCXSEEQScripInfo);
												}
											}
											else
											{
												l_objBSEEQScripList.AddNode(l_objMCXSEEQScripInfo);
											}
										}
									}
								}
							}
							else if (f_objLorvaDexPortFolioInfo.m_nSecCode != 0)
							{
								
								CLINKLIST		l_objCompanyScripMasterList			= new CLINKLIST();
								ArrayList		l_arlCompanyScripMasterList			= new ArrayList();

								// After the loop this holds the last company FT code, or 0 for an
								// empty company list. The series fallback below is looked up from
								// it, through a different lookup than the index path uses.
								int l_nFTCode									    = 0;

								if(-1==m_objGlobalDataInfo.GetCompanyScripMasterList(f_objLorvaDexPortFolioInfo.m_nSecCode,ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", LOG_PRIORITY_HIGH);
									return -1;
								}
						
								for (int i=0;i<l_objCompanyScripMasterList.GetNoOfNodes();i++)
								{
									l_nFTCode = ((TickerPlant_Global.CTickerPlantCompanyMaster) l_objCompanyScripMasterList.GetNode(i)).m_nFTCode;
									l_arlCompanyScripMasterList.Add(l_nFTCode);
								}

								string	l_stSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
								byte[] l_btArraySeries = new byte[3];

								if(l_stSeries == "")
								{
									if (-1 == m_objMCXSEDataInfo.GetMCXSEEquitySeries(l_nFTCode, ref l_stSeries))
									{
									}
								}

								if(l_stSeries != null)
								{
									l_btArraySeries = System.Text.Encoding.ASCII.GetBytes(l_stSeries);										
								}

								// Sector lookup across all company FT codes in one call. Failure
								// is only logged, and display still follows.
								if(-1==m_objMCXSEDataInfo.GetMCXSEEQSectorInfoLinkList(l_arlCompanyScripMasterList,l_btArraySeries,l_stCodeOrSymbol,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEEQSectorInfoLinkList() Failed .", LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								// Plain MCX-SX equity search. Its failure is only logged, while
								// failures in the index and breadth lookups return -1.
								if (-1 == m_objMCXSEDataInfo.GetMCXSEEQAllInfoLinkList(f_objLorvaDexPortFolioInfo, ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "MCXSE EQUITY GetMCXSEEQScrip() Failed .", LOG_PRIORITY_HIGH);
								}

								// Bulk deals get scrips only, ticker profiles get scrips and
								// indices, and other requests also get market breadth, appended in
								// that order.
								if (!f_objLorvaDexPortFolioInfo.m_bIsBulkDealProfile)
								{
									if(-1==m_objMCXSEDataInfo.GetMCXSEIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
					
									int i;

									for (i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
									{
										l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
									}

									if(!f_objLorvaDexPortFolioInfo.m_bIsTickerProfile) 
									{
										if(-1==m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQMarketBreadthList))
										{
											CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEEQMarketBreadthMasterInfo() Failed .", LOG_PRIORITY_HIGH);
											return -1;
										}

										int j;
										for (j=0;j<l_objBSEEQMarketBreadthList.GetNoOfNodes();j++)
										{
											l_objBSEEQScripList.AddNode(l_objBSEEQMarketBreadthList.GetNode(j));
										}
									}
								}
							}
							// One display call covers all three key paths of MCX-SX equity.
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.MCXSX_IRD_INSTRUMENT_TYPE:

							// IRD and currency both use GetMCXSEScripInfo for negative contract
							// types, with failure only logged. Zero or above uses contract-type
							// records, with failure returning -1.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if(-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCXSE GetMCXSEScripInfo() Failed",LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.MCXSX_CURRENCY_INSTRUMENT_TYPE:

							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if(-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","MCXSE GetMCXSEIRDScripInfo() Failed",LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.MCXSX_DER_INSTRUMENT_TYPE:

							string l_stInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);
							string l_stDerivativeType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);

							if(f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
							{
								CLINKLIST		l_objMCXSEIndexFTCodeLinkMasterList		= new CLINKLIST();
								ArrayList		l_arlMCXSEIndexFTCodeLinkMasterList		= new ArrayList();

								// As on NSE, stock futures and options expand the index into its
								// member FT codes. Other derivative types search on the index FT
								// code alone.
								if(l_stDerivativeType == "FUTSTK" || l_stDerivativeType == "OPTSTK")
								{
									if(-1==m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode,ref l_objMCXSEIndexFTCodeLinkMasterList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEIndexFTCodeLinkMasterList() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
									if(null == l_objMCXSEIndexFTCodeLinkMasterList)
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEIndexFTCodeLinkMasterList null found .", LOG_PRIORITY_HIGH);
										return -1;
									}

									for (int i=0;i<l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes();i++)
									{
										int l_nFTCode = ((TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo) l_objMCXSEIndexFTCodeLinkMasterList.GetNode(i)).m_nFTCode;
										l_arlMCXSEIndexFTCodeLinkMasterList.Add(l_nFTCode);
									}
								}
								else
								{
									l_arlMCXSEIndexFTCodeLinkMasterList.Add(f_objLorvaDexPortFolioInfo.m_nIndexFTCode);
								}

								TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objLorvaDexNSEFAOScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();

								if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
								{
									// A negative contract type searches with the request's expiry
									// date. Failure is only logged.
									if(-1 == m_objMCXSEDataInfo.GetMCXSEDERIndexRecordLinkList(l_arlMCXSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,f_objLorvaDexPortFolioInfo.m_nExpiryDate,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEFAOIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}
								}
								else
								{
									// Otherwise the search runs without expiry, followed by
									// contract-type records on the same list. Only the latter
									// failure aborts.
									if(-1 == m_objMCXSEDataInfo.GetMCXSEDERIndexRecordLinkList(l_arlMCXSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEFAOIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}

									if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}

							}
							else if (f_objLorvaDexPortFolioInfo.m_nSecCode != 0)
							{
								ArrayList		l_arlMCXSEIndexFTCodeLinkMasterList	= new ArrayList();
								CLINKLIST		l_objCompanyScripMasterList			= new CLINKLIST();

								if(-1==m_objGlobalDataInfo.GetCompanyScripMasterList(f_objLorvaDexPortFolioInfo.m_nSecCode,ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", LOG_PRIORITY_HIGH);
									return -1;
								}
						
								// The ArrayList is sorted again after every Add. The company FT
								// codes therefore reach the derivative lookup in ascending order,
								// e.g. adds of 30, 10, 20 end as 10, 20, 30.
								for (int i=0;i<l_objCompanyScripMasterList.GetNoOfNodes();i++)
								{
									int l_nFTCode = ((TickerPlant_Global.CTickerPlantCompanyMaster) l_objCompanyScripMasterList.GetNode(i)).m_nFTCode;
									l_arlMCXSEIndexFTCodeLinkMasterList.Add(l_nFTCode);
									l_arlMCXSEIndexFTCodeLinkMasterList.Sort();
								}

								TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objLorvaDexNSEFAOScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo();

								if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
								{
									if(-1 == m_objMCXSEDataInfo.GetMCXSEDERIndexRecordLinkList(l_arlMCXSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,f_objLorvaDexPortFolioInfo.m_nExpiryDate,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEDERIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}
								}
								else
								{
									if(-1 == m_objMCXSEDataInfo.GetMCXSEDERIndexRecordLinkList(l_arlMCXSEIndexFTCodeLinkMasterList,f_objLorvaDexPortFolioInfo.m_btInstrument,f_objLorvaDexPortFolioInfo.m_btOptionType,l_stInstrument,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEDERIndexRecordLinkList() Failed .", LOG_PRIORITY_HIGH);
									}

									if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}
							}
							else
							{
								// Plain derivative search with no FT code or security code.
								// Contract-type records are added only when the contract type is
								// above 0.
								if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(f_objLorvaDexPortFolioInfo, ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "MCXSE DERIVATIVE GetNSEFAOScrip() Failed .", LOG_PRIORITY_HIGH);
								}

								if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
								{
									if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
										return -1;
									}
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.MCXSX_DEBT_INSTRUMENT_TYPE:

							string l_stDebtInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);
							
							// Debt search takes the whole request. Failure is only logged, and the
							// list is displayed regardless.
							if(-1 == m_objMCXSEDataInfo.GetMCXSEDEBTAllInfoLinkList(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","MCXSE DEBT GetMCXSEDEBTScrip() Failed .", LOG_PRIORITY_HIGH);
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break;

				case CommonConstants.CCIL:
					
					// Each CCIL instrument type maps to its own lookup. Every failure is only
					// logged, and one display call after the switch shows the result, or an empty
					// list for unnamed types.
					switch (l_nInstrumentType)
					{
						case CommonConstants.CCILDATA_RBI_NDS_OM_INSTRUMENT_TYPE:
							if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CCIL GetCCILRBINDSOMScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.CCILDATA_RBI_NDS_CALLMONEY_INSTRUMENT_TYPE:
							if (-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CCIL GetCCILRBINDSOMScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.CCILDATA_CBO_INSTRUMENT_TYPE:
							if (-1 == m_objCCILDataInfo.GetCCILCBLOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CCIL GetCCILCBLOScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.CCILDATA_REPO_INSTRUMENT_TYPE:
							if (-1 == m_objCCILDataInfo.GetCCILREPOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CCIL GetCCILRBINDSOMScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.CCILDATA_FOREX_INSTRUMENT_TYPE:
							if (-1 == m_objCCILDataInfo.GetCCILFOREXScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CCIL GetCCILFOREXScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.CCILDATA_CALL_INSTRUMENT_TYPE:  
							if (-1 == m_objCCILDataInfo.GetCCILCALLScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","LME GetCCILCALLScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;

						case CommonConstants.CCILDATA_CROMS_INSTRUMENT_TYPE :
							if (-1 == m_objCCILDataInfo.GetCCILCROMSScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CCIL GetCCILCROMSScripInfo() Failed", LOG_PRIORITY_HIGH);
							}
							break;
					}
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.MONEY_MARKET:
					
					switch (l_nInstrumentType)
					{
						// Only this one money market instrument type is searched and displayed.
						// Any other type returns 0 without calling the form.
						case CommonConstants.MONEYMARKET_MONEY_MARKET_INSTRUMENT_TYPE:
							if (-1 == m_objMoneyMarketDataInfo.GetMoneyMarketScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMoneyMarketScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break;

				case CommonConstants.TULLETT:

					// Each Tullett case displays its own result, even after a logged lookup
					// failure. Instrument types with no case show nothing.
					switch (l_nInstrumentType)
					{
						case CommonConstants.TULLETT_BOND:
							if (-1 == m_objTullettDataInfo.GetTulletBondScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletBondScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.TULLETT_FOREX_FWD:
							if (-1 == m_objTullettDataInfo.GetTulletFOREXFWDScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletFOREXFWDScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.TULLETT_FOREX_SPOT:
							if (-1 == m_objTullettDataInfo.GetTulletFOREXSpotScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletFOREXSpotScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.TULLETT_MM:
							if (-1 == m_objTullettDataInfo.GetTulletMMScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletMMScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.TULLETT_FOREX_OPTION:
							if (-1 == m_objTullettDataInfo.GetTulletFXOptionScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletFXOptionScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}

					break;


				case CommonConstants.FIMMDA:

					switch (l_nInstrumentType)
					{
						// This instrument type is accepted but neither searched nor displayed. The
						// method returns 0.
						case CommonConstants.FIMMDA_INSTRUMENT_TYPE :

							break;
						
						case CommonConstants.FIMMDA_BENCHMARK_INSTRUMENT_TYPE:

							// A benchmark lookup failure is only logged, and the list is still
							// displayed.
							if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletFOREXFWDScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						default:
							break;
					}

					break;

				case CommonConstants.FBIL:

					switch (l_nInstrumentType)
					{
						// FBIL handles only the benchmark type, with logged-only failure and
						// display. Every other type is ignored.
						case CommonConstants.FBIL_BENCHMARK_INSTRUMENT_TYPE:

							if (-1 == m_objFBILDataInfo.GetFBILBenchmarkIndexScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetTulletFOREXFWDScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						default:
							break;
					}

					break;


				case CommonConstants.GLOBALINDICES:

					// No inner switch: the instrument type is passed through to the data object,
					// which must handle or reject it. Failure is only logged, and display always
					// follows.
					if (-1 == m_objGlobalIndicesDataInfo.GetGlobalIndicesScripInfo(f_objLorvaDexPortFolioInfo,l_nInstrumentType,ref l_objBSEEQScripList))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetGlobalIndicesScripInfo() Failed" ,LOG_PRIORITY_HIGH);
					}
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.GENERAL_FEED:

					// The instrument text is trimmed of trailing nulls once and passed to both
					// general feed lookups ahead of the request object.
					string l_stInstrumentType = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);

					switch (l_nInstrumentType)
					{
						case CommonConstants.GENERAL_FEED_MONEY_MARKET:
							// Money market and commodity each display their own result, with
							// failures only logged. Other general feed instrument types return 0
							// without display.
							if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsScripInfo(l_stInstrumentType,f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetGeneralFeedMoneyMarketsScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.GENERAL_FEED_COMMODITY:
							if (-1 == m_objGeneralFeedDataInfo.GetGeneralFeedCommodityScripInfo(l_stInstrumentType,f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetGeneralFeedCommodityScripInfo() Failed" ,LOG_PRIORITY_HIGH);
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						default:
							break;
					}
					break;

				case CommonConstants.SGX:

					TickerPlant_SGX.CTickerPlantSGXScripInfo l_objLorvaDexSGXScripInfo = new TickerPlant_SGX.CTickerPlantSGXScripInfo();
					
					switch (l_nInstrumentType)
					{
						// Only instrument type 1 is handled for SGX. The scrip search runs first,
						// then contract-type records are added for a positive contract type;
						// either failure returns -1.
						case 1:
							
							if (-1 == m_objSGXDataInfo.GetSGXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","SGX FAO GetSGXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break;

				case CommonConstants.ICE:
				
					
					TickerPlant_ICE.CTickerPlantICEFutureScripInfo l_objLorvaDexICEScripInfo = new TickerPlant_ICE.CTickerPlantICEFutureScripInfo();

					switch (l_nInstrumentType)
					{
						// Every ICE instrument type below runs its own scrip search first. Then,
						// when the contract type is above 0, it adds contract-type records on the
						// same list.
						case CommonConstants.ICE_FAO_INSTRUMENT_TYPE:

							if (-1 == m_objICEDataInfo.GetICEFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","ICE FAO GetICEFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.ICE_COMMODITY_INSTRUMENT_TYPE:

							if (-1 == m_objICEDataInfo.GetICECommodityScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","ICE COMMODITY GetICECommodityScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.ICE_EUROPE_FAO_INSTRUMENT_TYPE:

							if (-1 == m_objICEDataInfo.GetICEEUROPEFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","ICE FAO GetICEEUROPEFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.ICE_EUROPE_COMMODITY_INSTRUMENT_TYPE:

							// The caller's request object is changed here. m_bExactStatus stays
							// true after this method returns, so any later use of the same object
							// sees it set.
							f_objLorvaDexPortFolioInfo.m_bExactStatus = true;

							if (-1 == m_objICEDataInfo.GetICEEUROPECommodityScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","ICE COMMODITY GetICEEUROPECommodityScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of ICE

				case CommonConstants.NMCE:
				
					TickerPlant_NMCE.CTickerPlantNMCEScripInfo l_objLorvaDexNMCEScripInfo = new TickerPlant_NMCE.CTickerPlantNMCEScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.NMCE_FAO_INSTRUMENT_TYPE:

							// NMCE uses the either-or rule. Below 0 runs the scrip search, zero or
							// above runs contract-type records, and either failure returns -1.
							if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objNMCEDataInfo.GetNMCEFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NMCE FAO GetNMCEFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
					}

				break; //end of NMCE

				case CommonConstants.CBOT:
				
					TickerPlant_CBOT.CTickerPlantCBOTScripInfo l_objLorvaDexCBOTScripInfo = new TickerPlant_CBOT.CTickerPlantCBOTScripInfo();
					switch (l_nInstrumentType)
					{
						// Both CBOT types search scrips first and add contract-type records only
						// for a positive contract type. A CBOT type with no case shows nothing.
						case CommonConstants.CBOT_FXIDX_INSTRUMENT_TYPE:

							if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CBOT FXIDX GetCBOTFXIDXScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.CBOT_COMMODITY_INSTRUMENT_TYPE:

							if (-1 == m_objCBOTDataInfo.GetCBOTCommodityScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CBOT FXIDX GetCBOTCommodityScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of CBOT

				case CommonConstants.CME:
				
					TickerPlant_CME.CTickerPlantCMEScripInfo l_objLorvaDexCMEScripInfo = new TickerPlant_CME.CTickerPlantCMEScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.CME_CURFAO_INSTRUMENT_TYPE:
							// CME reverses the test. A positive contract type uses contract-type
							// records alone. Zero or a negative value uses the CME scrip search,
							// e.g. 0 here goes to the scrip search, whereas in the MCX branch it
							// goes to contract-type records.
							if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == m_objCMEDataInfo.GetCMECURFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CME CURFAO GetCMECURFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
						
						case CommonConstants.CME_CURIRD_INSTRUMENT_TYPE:

							if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == m_objCMEDataInfo.GetCMECURIRDScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","CME CURIRD GetCMECURIRDScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of CME

				case CommonConstants.BURSAMALAYSIA:
				
					TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo l_objLorvaDexBURSAMALAYSIAScripInfo = new TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIAScripInfo();
					
					switch (l_nInstrumentType)
					{
						case CommonConstants.BURSAMALAYSIAFAO:

							// All four Bursa Malaysia types share the rule of the CME branch.
							// Positive contract type uses contract-type records, anything else
							// uses the type's own lookup, and either failure returns -1.
							if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","BURSAMALAYSIA COMMODITYFAO GetBURSAMALYSIAFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}	
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.BURSAMALAYSIASPREAD:

							if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","BURSAMALAYSIA COMMODITYSPREAD GetBURSAMALYSIASPREADScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}	
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);

							break;

						case CommonConstants.BURSAMALAYSIAFINANCIALFAO:

							if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","BURSAMALAYSIA FINANCIALFAO GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}	
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);

							break;

						case CommonConstants.BURSAMALAYSIAFINANCIALSPREAD:

							if (f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","BURSAMALAYSIA FINANCIALSPREAD GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}	
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);

							break;
					}
					break; //end of BURSAMALAYSIA

				case CommonConstants.LIFFE:
				
					TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo l_objLorvaDexLIFFEScripInfo = new TickerPlant_LIFFE.CTickerPlantLIFFEScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.LIFFE_FAO_INSTRUMENT_TYPE:

							// LIFFE searches scrips first and adds contract-type records only for
							// a positive contract type. Either failure aborts.
							if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","LIFFE FAO GetLIFFEFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of LIFFE
			
				case CommonConstants.SMX:
					TickerPlant_SMX.CTickerPlantSMXScripInfo l_objLorvaDexSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
					
					switch (l_nInstrumentType)
					{
						case CommonConstants.SMX_FAO_INSTRUMENT_TYPE:
							
							// SMX is either-or. Negative contract type runs the scrip search, zero
							// or above runs contract-type records.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","SMX FAO GetSMXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of SMX

				case 10:

					TickerPlant_DGCX.CTickerPlantDGCXScripInfo l_objLorvaDexDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
					TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo l_objLorvaDexDGCXFNOScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXFNOScripInfo();

					switch (l_nInstrumentType)
					{
						// Segment 10 is served by m_objDGCXDataInfo. Instrument types 1 and 2 each
						// use their own lookup for negative contract types, and contract-type
						// records otherwise.
						case 1:

							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","DGCX FAO GetDGCXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case 2:

							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","DGCX FNO GetDGCXFNOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of DGCX

				case CommonConstants.GBOT:
				
					TickerPlant_GBOT.CTickerPlantGBOTScripInfo l_objLorvaDexGBOTScripInfo = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.GBOT_FAO_INSTRUMENT_TYPE:

							// For a negative contract type, GBOT fetches scrips and then index
							// rows, appending the index rows after them. Otherwise it uses
							// contract-type records. Any failure returns -1.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GBOT FAO GetGBOTFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								if (-1 == m_objGBOTDataInfo.GetGBOTIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								for (int i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
								{
									l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);

							break;
					}
					break; //end of GBOT

				case CommonConstants.BFX:
				
					TickerPlant_BFX.CTickerPlantBFXScripInfo l_objLorvaDexBFXScripInfo = new TickerPlant_BFX.CTickerPlantBFXScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.BFX_FAO_INSTRUMENT_TYPE:

							// BFX follows the same pattern as GBOT: scrips plus appended index
							// rows below 0, contract-type records otherwise.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","BFX FAO GetBFXFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								if (-1 == m_objBFXDataInfo.GetBFXIndexMasterInfo(f_objLorvaDexPortFolioInfo,l_objBSEEQIndexMasterList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}

								for (int i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
								{
									l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of BFX
					
				case CommonConstants.USE:
				
					switch (l_nInstrumentType)
					{
						case CommonConstants.BCX_FAO_INSTRUMENT_TYPE:

							// The negative-contract-type search failure is only logged. A
							// contract-type failure returns -1. Other instrument types in this
							// segment return 0 without display.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","USE GetBCXFAOScripInfo() Failed",LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of BCX

				case CommonConstants.BSEINX:

					// No instrument switch here, so every BSEINX instrument type follows this path
					// and is displayed.
					if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
					{
						if (-1 == m_objBSEINXDataInfo.GetBSEINXScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","USE GetBCXFAOScripInfo() Failed",LOG_PRIORITY_HIGH);
						}
					}
					else
					{
						if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
							return -1;
						}
					}

					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break;

				case CommonConstants.ECOIND:

					// Initialised to empty so each economic indicator case fills only the fields
					// it needs.
					string l_stCountryName			= "";
					string l_stFreqName			= "";
					string l_stEventName		= "";
					string l_stAreaName		= "";

					switch (l_nInstrumentType)
					{
						case CommonConstants.ECOIND_INDIA:

							l_stFreqName		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btFrequencyName);
							l_stEventName		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo);
							// For India the request's country name field is passed as the area
							// name. The argument order is area, frequency, event.
							l_stAreaName		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCountryName);

							if (-1 == m_objECOINDDataInfo.GetECOINDIndiaScripInfo(l_stAreaName,l_stFreqName,l_stEventName,l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetECOINDWorldScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;

						case CommonConstants.ECOIND_WORLD:

							// For the world case the same country name field is passed as the
							// country. The argument order is country, frequency, event.
							l_stCountryName		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCountryName);
							l_stFreqName		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btFrequencyName);
							l_stEventName		= CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo);

							if (-1 == m_objECOINDDataInfo.GetECOINDWorldScripInfo(l_stCountryName,l_stFreqName,l_stEventName,l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetECOINDWorldScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of ECOIND

				case CommonConstants.DCE:

					TickerPlant_DCE.CTickerPlantDCEScripInfo l_objLorvaDexDCEScripInfo = new TickerPlant_DCE.CTickerPlantDCEScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.DCE_FAO_INSTRUMENT_TYPE:
							// DCE searches scrips first and adds contract-type records only for a
							// positive contract type. Either failure returns -1.
							if (-1 == m_objDCEDataInfo.GetDCEFAOScripInfo(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","DCE FAO GetDCEFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}
						
							if(f_objLorvaDexPortFolioInfo.m_nContractType > 0)
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "GetContractTypeRecords()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of DCE

				case CommonConstants.CSE:

					TickerPlant_CSE.CTickerPlantCSEEQScripInfo l_objLorvaDexCSEScripInfo = new TickerPlant_CSE.CTickerPlantCSEEQScripInfo();

					switch (l_nInstrumentType)
					{
						case CommonConstants.CSE_EQ_INSTRUMENT_TYPE:

							// CSE equity always fetches scrips and then index rows, and appends
							// the index rows. Either failure returns -1 with nothing shown.
							if (-1 == m_objCSEDataInfo.GetCSEEQScripInfo(f_objLorvaDexPortFolioInfo, ref l_objBSEEQScripList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "CSE FAO GetCSEEQScripInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							if (-1 == m_objCSEDataInfo.GetCSEEQIndexMasterInfo(f_objLorvaDexPortFolioInfo, l_objBSEEQIndexMasterList))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "GetCSEEQIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
								return -1;
							}

							for (int i = 0; i < l_objBSEEQIndexMasterList.GetNoOfNodes(); i++)
							{
								l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
							}
							m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
							break;
					}
					break; //end of Cse

				#region ACE
				case CommonConstants.ACE:

					TickerPlant_ACE.CTickerPlantACEScripInfo l_objLorvaDexACEScripInfo = new TickerPlant_ACE.CTickerPlantACEScripInfo();
					
					// The search key is built from the portfolio form's symbol text box and
					// instrument type combo at call time, not from the request's byte fields.
					string l_stTempSymbol			= m_objfrmPortfolio.m_TxtBoxSymbol.Text;
					string l_stTempInstrumentSymbol	= "";
					string l_stTempInstrumentType	= m_objfrmPortfolio.m_ComboInstrumentType.Text;
					
					if(l_stTempSymbol == "")
					{
						l_stTempInstrumentSymbol = l_stTempInstrumentType;
					}
					else
					{
						// The key joins type and symbol with a pipe. Type "X" with symbol "Y"
						// gives "X|Y", and an empty symbol gives just "X".
						l_stTempInstrumentSymbol = l_stTempInstrumentType + "|" + l_stTempSymbol;
					}

					// A negative contract type searches ACE scrips with the composed key. Zero or
					// above uses contract-type records. Either failure returns -1.
					if(f_objLorvaDexPortFolioInfo.m_nContractType < 0)
					{
						if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(l_stTempInstrumentSymbol,f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","ACE FAO GetACEFAOScripInfo() Failed .", LOG_PRIORITY_HIGH);
							return -1;
						}
					}
					else
					{
						if(-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetContractTypeRecords() Failed .", LOG_PRIORITY_HIGH);
							return -1; 
						}
					}
					
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break; //end of ACE

				#endregion
 
				#region NSEL

				case CommonConstants.NSEL:
					
					TickerPlant_NSEL.CTickerPlantNSELScripInfo l_objLorvaDexNSELScripInfo = new TickerPlant_NSEL.CTickerPlantNSELScripInfo();
					
					// NSEL builds the same pipe-joined key from the form's controls as ACE does,
					// then runs a spot search with it.
					string l_stNSELTempSymbol			= m_objfrmPortfolio.m_TxtBoxSymbol.Text;
					string l_stNSELTempInstrumentSymbol	= "";
					string l_stNSELTempInstrumentType	= m_objfrmPortfolio.m_ComboInstrumentType.Text;
					
					if(l_stNSELTempSymbol == "")
					{
						l_stNSELTempInstrumentSymbol = l_stNSELTempInstrumentType;
					}
					else
					{
						l_stNSELTempInstrumentSymbol = l_stNSELTempInstrumentType + "|" + l_stNSELTempSymbol;
					}

					if(-1 == m_objNSELDataInfo.GetNSELSPOTScripInfo(l_stNSELTempInstrumentSymbol,f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NSEL SPOT GetNSELSPOTScripInfo() Failed .", LOG_PRIORITY_HIGH);
						return -1;
					}

					// The index list is not filled in this segment, so this loop adds nothing and
					// the list holds only the spot rows.
					for (int i=0;i<l_objBSEEQIndexMasterList.GetNoOfNodes();i++)
					{
						l_objBSEEQScripList.AddNode(l_objBSEEQIndexMasterList.GetNode(i));
					}
					
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break; //end of NSEL

				#endregion

				#region TUIInsurance and InsuranceDB
				case CommonConstants.INSURANCE:

					// Only the matching instrument type is searched and displayed. Any other
					// instrument type in this segment returns 0 without calling the form.
					if(l_nInstrumentType == CommonConstants.INSURANCE_INSTRUMENT_TYPE)
					{
						string l_stOldSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo);
						string l_stCode = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);

						// Passes the symbol detail field and the code field, both null-trimmed,
						// and fills the shared list in place. A -1 return aborts.
						if(-1 == m_objInsuranceDataInfo.GetInsuranceScripInfoRecords(l_stOldSymbol,l_stCode,l_objBSEEQScripList))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","INSURANCE GetInsuranceScripInfoRecords() Failed .", LOG_PRIORITY_HIGH);
							return -1; 
						}
						m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					}
					break; //end of INSURANCE

				case CommonConstants.MUTUALFUNDNSE:

					// Same shape as insurance: the symbol detail and code are trimmed and passed
					// to the fund lookup, and display happens only on success.
					if(l_nInstrumentType == CommonConstants.MUTUALFUNDNSE_INSTRUMENT_TYPE)
					{
						string l_stOldSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo);
						string l_stCode = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btCodeSymbol);

						if(-1 == m_objMutualFundDataInfo.GetMFScripInfoRecords(l_stOldSymbol,l_stCode,l_objBSEEQScripList))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","MF GetMFScripInfoRecords() Failed .", LOG_PRIORITY_HIGH);
							return -1; 
						}
						m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					}
					break; //end of MUTUALFUNDNSE

				#endregion

				case 68:

					switch (l_nInstrumentType)
					{
						case 1:

							// Segment 68 is served by m_objNSECOMDataInfo for instrument type 1. A
							// failed full-list lookup is only logged, while a failed contract-type
							// lookup returns -1. Display after the switch covers other instrument
							// types too.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if(-1 == m_objNSECOMDataInfo.GetNSECOMFAOAllInfoLinkList(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","NCX DERIVATIVE GetNCXFAOScrip() Failed .", LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;
					}
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break; //end of NSECOM

				case 69:

					switch (l_nInstrumentType)
					{
						case 1:

							// Segment 69 mirrors segment 68, using m_objBSECOMDataInfo with the
							// same sign rule and the same display after the switch.
							if (f_objLorvaDexPortFolioInfo.m_nContractType < 0)
							{
								if(-1 == m_objBSECOMDataInfo.GetBSECOMFAOAllInfoLinkList(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","BSECOM DERIVATIVE GetBSECOMFAOScrip() Failed .", LOG_PRIORITY_HIGH);
								}
							}
							else
							{
								if (-1 == GetContractTypeRecords(f_objLorvaDexPortFolioInfo,ref l_objBSEEQScripList))
								{
									CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()","GetMCXIndexMasterInfo() Failed .", LOG_PRIORITY_HIGH);
									return -1;
								}
							}
							break;
					}
					m_objfrmPortfolio.ProcessProfileSearchInfo(f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId,f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,l_objBSEEQScripList);
					break; //end of BSECOM
			}
			// Reached by every path that did not return -1, whether or not anything was displayed.
			return 0;
		}
	}
}
