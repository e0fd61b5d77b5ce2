/*
 * Answers custom-index portfolio search requests for the main form. The first
 * PortFolioCustomIndexSearch overload reads the segment and instrument from the request header. It
 * then picks a lookup route: by index FT code, by company sector code, or by series or general
 * criteria. It gathers scrip objects from the BSE, NSE or MCX-SX data-info members, filters them
 * by series and code prefix, and passes the list to
 * m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo. The second overload fetches a single
 * scrip by FT code into a caller's DataSet and key string. Both overloads log and return -1 when a
 * checked lookup fails, and return 0 otherwise.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.Configuration.Install;
using Microsoft.Win32;
using System.Resources;
using TickerPlant_Common;

using TickerPlant_UI;

namespace BriroDor
{
	/// <summary>
	/// Main Application form.
	/// </summary>
	public partial class CMDITerminalApp:System.Windows.Forms.Form
	{
		#region Business Logic : Custom Index 
		/// <summary>
		/// This API will search the portfolio 
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Custom Index Portfolio structure</param>
		/// <returns>
		/// -1 failure 
		///		0 success	
		/// </returns>
		private Int16 PortFolioCustomIndexSearch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
		{
			CLINKLIST			l_objScripListInfo				= new CLINKLIST();
			CLINKLIST			l_objScripFilteredListInfo		= new CLINKLIST();
			// Created up front because the NSE branch passes this list to the form after its inner
			// switch even when the instrument isn't EQUITY; in that case the form receives this
			// list still empty.
			CLINKLIST			l_objNSEIndexFTCodeLinkMasterList= new CLINKLIST();
			CLINKLIST			l_objMCXSEIndexFTCodeLinkMasterList= new CLINKLIST();
			// Given a fresh list only in the sector-code routes, where GetCompanyScripMasterList
			// fills it through a ref argument.
			CLINKLIST			l_objCompanyScripMasterList		= null;
			ArrayList           l_localFTCodeList               = new ArrayList();

			// Segment and instrument from the message header pick the exchange and lookup route. A
			// segment value not listed in the switch skips every case, and the method returns 0
			// without calling the form.
			Int32 l_nSegmentId	= f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			Int32 l_nInstrument	= f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

			switch (l_nSegmentId)
			{
				// BSE equity tries its routes in this order: a non-zero index FT code, then a
				// non-zero m_nSecCode, then a non-empty series, and otherwise the general search.
				// Only the first route that applies runs.
				case (int)TickerPlant_Common.CProtocolTP.SEGMENTS.BSEEQ :
					switch (l_nInstrument)
					{
						case (int)TickerPlant_Common.CProtocolTP.INSTRUMENT.EQUITY :
                            // The requested code or symbol with trailing null padding removed. An
                            // empty string means no prefix filter. Otherwise a scrip id must start
                            // with it: for example, "AB" matches "ABCD" but not "XAB".
                            String l_strCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

							if( f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
							{	
								// The first list receives the index constituents. The second
								// collects the BSE scrip objects that pass the filters, and it is
								// the one handed to the form.
								CLINKLIST l_objGarnoTecFTCodeLinkMasterList  = new CLINKLIST();
								CLINKLIST l_objRequriedGarnoTecFTCodeLinkMasterList = new CLINKLIST();

								int		   l_nRows = 0;
								TickerPlant_BSE.CTerminalGarnoTecFTCodeMasterInfo l_objTerminalGarnoTecFTCodeMasterInfo = null;

								// Loads the FT codes linked to the custom index. A -1 ends the
								// whole search with -1 before anything reaches the form.
								if(-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList((int)f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetGarnoTecFTCodeLinkMasterList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								// Guards against the ref argument having been replaced with null
								// by the lookup, since the loop below calls GetNoOfNodes on it.
								if(null == l_objGarnoTecFTCodeLinkMasterList)
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objGarnoTecFTCodeLinkMasterList null found .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								// Each constituent row gives an FT code, which is resolved to its
								// BSE equity scrip and then kept or dropped by the series and code
								// rules.
								for ( l_nRows = 0; l_nRows < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes ( );l_nRows++)
								{
									int l_nFTCode = 0;
									l_objTerminalGarnoTecFTCodeMasterInfo = (TickerPlant_BSE.CTerminalGarnoTecFTCodeMasterInfo)l_objGarnoTecFTCodeLinkMasterList.GetNode ( l_nRows );
									l_nFTCode = l_objTerminalGarnoTecFTCodeMasterInfo.m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;

                                    // A new scrip object for each row, filled by GetBSEEQScrip
                                    // through the ref argument before it may be added to the
                                    // result list.
                                    TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objBSEEQDummyScrip = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                    #region GetBSEEQScrip()
                                    // The market type returned by ref is not used afterwards. One
                                    // constituent that can't be resolved aborts the whole search
                                    // with -1, so the form is not called.
                                    Int16 l_nDummyMarketType = 0;
                                    if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nFTCode, ref l_nDummyMarketType, ref l_objBSEEQDummyScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "GetBSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
                                        return -1;
                                    }
                                    #endregion

                                    // Group name of the resolved scrip. It is compared against the
                                    // requested series, and against MB and IV when no series was
                                    // requested.
                                    String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btGroupName);

                                    // With a series requested, the group name must equal it
                                    // exactly. If a code was also given, the scrip id must start
                                    // with it too. For example, series "A" with code "" keeps
                                    // every group-A constituent.
                                    if(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries)!="")
                                    {
                                        if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btGroupName) == TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries))
                                        {
                                            if (l_strCode != "")
                                            {
                                                String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                                if (l_strScripMasterId.StartsWith(l_strCode))
                                                {
                                                    l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                                }
                                            }
                                            else
                                            {
                                                l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No series requested: scrips in the MB and IV groups are
                                        // left out, and the code prefix still applies when given.
                                        // For example, group "IV" with code "" is dropped, and
                                        // group "A" with code "" is kept.
                                        if (l_strCode != "")
                                        {
                                            String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                            if(l_strScripMasterId.StartsWith(l_strCode)  && (l_strSeriesWithNull != "MB" && l_strSeriesWithNull != "IV"))
                                            {
                                                l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                            }
                                        }
                                        else if (l_strSeriesWithNull != "MB" && l_strSeriesWithNull != "IV")
                                        {
                                            l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                        }
                                    }
								}
							
								// Hands the filtered BSE list to the custom index portfolio form,
								// together with the request's own segment and instrument values.
								m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo ( f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objRequriedGarnoTecFTCodeLinkMasterList);
							}
							else if( f_objTickerPlantPortFolioInfo.m_nSecCode != 0 )
							{
								// Sector route. The company scrip master for m_nSecCode supplies
								// the FT codes to resolve, and each is checked like an index
								// constituent.
								l_objCompanyScripMasterList  = new CLINKLIST();
								CLINKLIST l_objRequriedGarnoTecFTCodeLinkMasterList = new CLINKLIST();

								// A failed or null company lookup ends the search with -1 before
								// any scrip is resolved.
								if(-1 == m_objGlobalDataInfo.GetCompanyScripMasterList((int) f_objTickerPlantPortFolioInfo.m_nSecCode, ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								// Same per-FT-code resolution and series rule as the index route.
								// The difference is that when no series is requested, MB and IV
								// groups are not excluded here.
								for (int l_nRows = 0; l_nRows < l_objCompanyScripMasterList.GetNoOfNodes ( );l_nRows++)
								{
									int l_nFTCode = 0;
									TickerPlant_Global.CTickerPlantCompanyMaster l_objTickerPlantCompanyMaster = (TickerPlant_Global.CTickerPlantCompanyMaster)l_objCompanyScripMasterList.GetNode ( l_nRows );
									l_nFTCode = l_objTickerPlantCompanyMaster.m_nFTCode;

                                    TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objBSEEQDummyScrip = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();

                                    #region GetBSEEQScrip()
                                    Int16 l_nDummyMarketType = 0;
                                    // As in the index route, one unresolvable FT code aborts the
                                    // search with -1.
                                    if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nFTCode, ref l_nDummyMarketType, ref l_objBSEEQDummyScrip))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "GetBSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
                                        return -1;
                                    }
                                    #endregion

                                    // A requested series must equal the scrip's group name
                                    // exactly, and the code prefix applies on top when one was
                                    // given.
                                    if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries) != "")
                                    {
                                        if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btGroupName) == TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries))
                                        {
                                            if (l_strCode != "")
                                            {
                                                String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                                if (l_strScripMasterId.StartsWith(l_strCode))
                                                {
                                                    l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                                }
                                            }
                                            else
                                            {
                                                l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No series requested: only the code prefix filter
                                        // applies, so scrips of every group can pass, MB and IV
                                        // included.
                                        if (l_strCode != "")
                                        {
                                            String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objBSEEQDummyScrip.m_objTickerPlantBSEEQScripDetail.m_btScripId);
                                            if (l_strScripMasterId.StartsWith(l_strCode))
                                            {
                                                l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                            }
                                        }
                                        else
                                        {
                                            l_objRequriedGarnoTecFTCodeLinkMasterList.AddNode(l_objBSEEQDummyScrip);
                                        }
                                    }
								}
							
								m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo ( f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objRequriedGarnoTecFTCodeLinkMasterList);
							}
                            else if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries) != "")
                            {
                                // Series route. The group master lookup receives both the series
                                // and the code text. Its result goes to the form with no further
                                // filtering in this method.
                                String l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
                                String l_strScripCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
                                CLINKLIST l_objBSESeriesLinkMasterList = new CLINKLIST();
                                
                                #region GetBSEEQGroupMasterRecords()
                                
                                if (-1 == m_objBSEDataInfo.GetBSEEQGroupMasterRecords(l_strSeries,l_strScripCode, ref l_objBSESeriesLinkMasterList))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "PortFolioSearch()", "GetBSEEQGroupMasterRecords() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
                                    return -1;
                                }
                                #endregion


                                m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo(f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objBSESeriesLinkMasterList);
                            }
                            else
                            {
                                #region GetBSEEQScripInfo()
								// General route. GetBSEEQScripInfo receives the whole request
								// structure and fills l_objScripListInfo. The cast is to the
								// parameter's own type.
								if(-1 == m_objBSEDataInfo.GetBSEEQScripInfo((CTickerPlantPortFolioInfo)f_objTickerPlantPortFolioInfo,l_objScripListInfo))
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQScripInfo() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}
                                #endregion

                                CLINKLIST l_objRequiredListInfo = new CLINKLIST();
                                // Copies each scrip from the lookup result into a new list,
                                // leaving out the two groups named below. All other groups pass
                                // whatever their code.
                                for (int l_nRows = 0; l_nRows < l_objScripListInfo.GetNoOfNodes(); l_nRows++)
                                {
                                    TickerPlant_BSE.CTickerPlantBSEEQScripInfo ScripInfo = (TickerPlant_BSE.CTickerPlantBSEEQScripInfo)l_objScripListInfo.GetNode(l_nRows);

                                    String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(ScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                                    // BSE feed send MB & IV scrip which are not valid
                                    if (l_strSeriesWithNull != "IV" && l_strSeriesWithNull != "MB")
                                    {
                                        l_objRequiredListInfo.AddNode(ScripInfo);
                                    }
                                }
								// The form receives the filtered copy, not l_objScripListInfo
								// itself.
								m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo ( f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objRequiredListInfo);
                            }
						break;
					// Any other BSE instrument is only logged. The method still returns 0 without
					// calling the form.
					default:
							CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP," PortFolioSearch()", "Failed to process BSE Instrument Type Search .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
						break;
				}
				break;
				// NSE equity has three routes: index FT code, sector code, and otherwise the
				// all-info lookup. Unlike BSE, there is no separate series route.
				case (int)TickerPlant_Common.CProtocolTP.SEGMENTS.NSEEQ :
					switch (l_nInstrument)
					{
						case (int)TickerPlant_Common.CProtocolTP.INSTRUMENT.EQUITY :
                            // Code prefix filter, trimmed of null padding. An empty string
                            // disables the prefix check.
                            String l_strCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
							if( f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
							{
									// A fresh result list replaces the empty one from the top.
									// l_objNSEIndexFTCodeMasterList receives the raw index
									// constituents.
									l_objNSEIndexFTCodeLinkMasterList  = new CLINKLIST();
									CLINKLIST l_objNSEIndexFTCodeMasterList  = new CLINKLIST();
									// A failed or null constituent lookup ends the search with -1,
									// before the form call after the inner switch is reached.
									if(-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList((int)f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeMasterList))
									{
										CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEIndexFTCodeLinkMasterList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
										return -1;
									}

									if(null == l_objNSEIndexFTCodeMasterList)
									{
										CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objNSEIndexFTCodeLinkMasterList null found .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
										return -1;
									}
									
									// Each constituent FT code is resolved to an NSE equity scrip
									// under a series, then filtered.
									for (int l_nRows = 0; l_nRows < l_objNSEIndexFTCodeMasterList.GetNoOfNodes ( );l_nRows++)
									{
										int l_nFTCode = 0;
										TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo l_objTerminalNSEIndexFTCodeMasterInfo = (TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo)l_objNSEIndexFTCodeMasterList.GetNode ( l_nRows );
										l_nFTCode = l_objTerminalNSEIndexFTCodeMasterInfo.m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;

										// The series comes from the request. When none was given,
										// GetNSEEquitySeries supplies one for this FT code by ref,
										// so different constituents can get different series.
										String l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
										byte[] l_btSeries = new byte[3];
										if (l_strSeries == "")
										{
											int l_nPos = -1;
											m_objNSEDataInfo.GetNSEEquitySeries(l_nFTCode, ref l_strSeries);
										}
										// The new three-byte array is kept only when the series
										// ends up null. Otherwise it is replaced by the ASCII
										// bytes of the series, for example two bytes for "EQ".
										if (l_strSeries != null)
											l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);

										TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objNSEEQDummyScrip = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();

										int l_nPos1 = -1;
										// Market type 0 is passed and the return value is not
										// checked. A non-zero m_nFTCode on the filled object is
										// what marks the scrip as found; otherwise the row is
										// skipped without logging.
										m_objNSEDataInfo.GetNSEEQScrip(l_nFTCode, l_btSeries, (byte)0, ref l_objNSEEQDummyScrip);

										String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNSEEQDummyScrip.m_objScripDetail.m_btSeries);

										if (l_objNSEEQDummyScrip.m_objScripDetail.m_nFTCode != 0)
										{
											// A scrip with a series passes only when that series
											// is EQ or BE, plus the code prefix when one was
											// given. For example, "BE" with symbol "ABCD" and code
											// "AB" is kept, while series "BL" is dropped.
											if (l_strSeriesWithNull != "")
											{
												if (l_strCode != "")
												{
													String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNSEEQDummyScrip.m_objScripDetail.m_btSymbol);
													if (l_strScripMasterId.StartsWith(l_strCode) && (l_strSeriesWithNull == "EQ" || l_strSeriesWithNull == "BE"))
													{
														l_objNSEIndexFTCodeLinkMasterList.AddNode(l_objNSEEQDummyScrip);
													}
												}
												else
												{
													if (l_strSeriesWithNull == "EQ" || l_strSeriesWithNull == "BE")
													{
														l_objNSEIndexFTCodeLinkMasterList.AddNode(l_objNSEEQDummyScrip);
													}
												}
											}
											else
											{
												// A found scrip with an empty series passes on the
												// code prefix alone, or unconditionally when no code
												// was given.
												if (l_strCode != "")
												{
													String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objNSEEQDummyScrip.m_objScripDetail.m_btSymbol);
													if (l_strScripMasterId.StartsWith(l_strCode))
													{
														l_objNSEIndexFTCodeLinkMasterList.AddNode(l_objNSEEQDummyScrip);
													}
												}
												else
												{
													l_objNSEIndexFTCodeLinkMasterList.AddNode(l_objNSEEQDummyScrip);
												}
											}
										}
									}
							}
							else if( f_objTickerPlantPortFolioInfo.m_nSecCode != 0)
							{
								// Sector route. All FT codes of the company master are first
								// collected, then passed together to one NSE lookup.
								l_objNSEIndexFTCodeLinkMasterList  = new CLINKLIST();
								
								ArrayList			l_FTCodeList				= new ArrayList();
								l_objCompanyScripMasterList = new CLINKLIST();
								
								if(-1 == m_objGlobalDataInfo.GetCompanyScripMasterList((int)f_objTickerPlantPortFolioInfo.m_nSecCode, ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}
								// Declared outside the loop, so afterwards it holds the last
								// company row's FT code, or 0 if the master list is empty. That
								// single code chooses the default series for the whole sector
								// lookup.
								int l_nFTCode=0;
								for (int l_nRows = 0; l_nRows < l_objCompanyScripMasterList.GetNoOfNodes ( );l_nRows++)
								{
									
									TickerPlant_Global.CTickerPlantCompanyMaster l_objTickerPlantCompanyMaster = (TickerPlant_Global.CTickerPlantCompanyMaster)l_objCompanyScripMasterList.GetNode ( l_nRows );
									l_nFTCode = l_objTickerPlantCompanyMaster.m_nFTCode;
									
									// Adds each FT code as a boxed int to the ArrayList handed to
									// GetNSEEQSectorInfoLinkList.
									l_FTCodeList.Add(l_nFTCode);
								}
								
								// When the request has no series, the default comes from the last
								// FT code only. The bytes are built the same way as in the index
								// route.
								String l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
								byte[] l_btSeries = new byte[3];
								if (l_strSeries == "")
								{
									int l_nPos = -1;
									m_objNSEDataInfo.GetNSEEquitySeries(l_nFTCode, ref l_strSeries);
								}
								if (l_strSeries != null)
									l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);

								// Receives every FT code, the series bytes and the code filter,
								// and fills the result list by ref. A -1 ends the search with -1.
								if( -1 == m_objNSEDataInfo.GetNSEEQSectorInfoLinkList(l_FTCodeList,l_btSeries,l_strCode,ref l_objNSEIndexFTCodeLinkMasterList) )
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEEQSectorInfoLinkList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

                                #region Filtered LinkList
                                // Keeps only scrips whose series is BE or EQ. For example, a
                                // lookup returning EQ, BE and BL scrips leaves two.
                                CLINKLIST l_objFilteredLinkList = new CLINKLIST();
                                for (int l_nRows = 0; l_nRows < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nRows++)
                                {
                                    TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objInfo = (TickerPlant_NSE.CTickerPlantNSEEQScripInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nRows);

                                    String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objInfo.m_objScripDetail.m_btSeries);

                                    if (l_strSeriesWithNull == "BE" || l_strSeriesWithNull == "EQ")
                                    {
                                        l_objFilteredLinkList.AddNode(l_objInfo);
                                    }
                                }
								// The result list is emptied and then given the filtered nodes
								// through CopyList, so the variable handed to the form holds only
								// BE and EQ scrips.
								l_objNSEIndexFTCodeLinkMasterList.DeleteAllNodes();
								l_objNSEIndexFTCodeLinkMasterList.CopyList(l_objFilteredLinkList);
								#endregion
							}
							else
							{
								// All-info route. GetNSEEQAllInfoLinkList gets the whole request
								// and fills the result list by ref; a -1 ends the search with -1.
								if( -1 == m_objNSEDataInfo.GetNSEEQAllInfoLinkList((CTickerPlantPortFolioInfo)f_objTickerPlantPortFolioInfo,ref l_objNSEIndexFTCodeLinkMasterList) )
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","NSE EQUITY GetNSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

                                #region Filtered LinkList
                                // Same BE/EQ filter as the sector route, applied to the all-info
                                // result.
                                CLINKLIST l_objFilteredLinkList = new CLINKLIST();
                                for (int l_nRows = 0; l_nRows < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nRows++)
                                {
                                    TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objInfo = (TickerPlant_NSE.CTickerPlantNSEEQScripInfo)l_objNSEIndexFTCodeLinkMasterList.GetNode(l_nRows);

                                    String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objInfo.m_objScripDetail.m_btSeries);

                                    if (l_strSeriesWithNull == "BE" || l_strSeriesWithNull == "EQ")
                                    {
                                        l_objFilteredLinkList.AddNode(l_objInfo);
                                    }
                                }
                                l_objNSEIndexFTCodeLinkMasterList.DeleteAllNodes();
                                l_objNSEIndexFTCodeLinkMasterList.CopyList(l_objFilteredLinkList);
                                #endregion
							}
							break;
					}
					// Runs for every NSE request that gets past the inner switch. This includes
					// instruments other than EQUITY, which send the empty list created at the top.
					m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo ( f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objNSEIndexFTCodeLinkMasterList);
					break;
				// MCX-SX handles only MCXSX_EQUITY. Any other instrument does nothing and the
				// method returns 0 without calling the form.
				case (int)TickerPlant_Common.CProtocolTP.SEGMENTS.MCXSX :
					switch (l_nInstrument)
					{
						case (int)TickerPlant_Common.CProtocolTP.INSTRUMENT.MCXSX_EQUITY :
							// Code prefix filter, matched below against the instrument code rather
							// than a symbol.
							String l_strCode = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
							if( f_objTickerPlantPortFolioInfo.m_nIndexFTCode != 0)
							{
								// Index route, built the same way as the NSE one but using MCX-SX
								// data-info calls and field names.
								l_objMCXSEIndexFTCodeLinkMasterList  = new CLINKLIST();
								CLINKLIST l_objMCXSEIndexFTCodeMasterList  = new CLINKLIST();
								// A failed or null constituent lookup ends the search with -1
								// before the form is called.
								if(-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList((int)f_objTickerPlantPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeMasterList))
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEIndexFTCodeLinkMasterList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								if(null == l_objMCXSEIndexFTCodeMasterList)
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objMCXSEIndexFTCodeLinkMasterList null found .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}
							
								for (int l_nRows = 0; l_nRows < l_objMCXSEIndexFTCodeMasterList.GetNoOfNodes ( );l_nRows++)
								{
									int l_nFTCode = 0;
									TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo l_objTerminalMCXSEIndexFTCodeMasterInfo = (TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo)l_objMCXSEIndexFTCodeMasterList.GetNode ( l_nRows );
									l_nFTCode = l_objTerminalMCXSEIndexFTCodeMasterInfo.m_nFTCode;

									// When the request has no series,
									// GetMCXSEEquitySeriesForEQ_BE_DR supplies one per FT code by
									// ref. A null result keeps the three-byte array.
									String l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
									byte[] l_btSeries = new byte[3];
									if (l_strSeries == "")
									{
										int l_nPos = -1;
										m_objMCXSEDataInfo.GetMCXSEEquitySeriesForEQ_BE_DR(l_nFTCode, ref l_strSeries);
									}
									if (l_strSeries != null)
										l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);

									TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objMCXSEEQDummyScrip = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();

									int l_nPos1 = -1;
									// Market type 2 is passed here, where the NSE call passes 0.
									// The return value is not checked; a non-zero m_nFTCode marks
									// a found scrip.
									m_objMCXSEDataInfo.GetMCXSEEQScrip((int)l_nFTCode, l_btSeries, (Int16)2, ref l_objMCXSEEQDummyScrip);

									String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQDummyScrip.m_objScripDetail.m_btInstrumentSeries);

									if (l_objMCXSEEQDummyScrip.m_objScripDetail.m_nFTCode != 0)
									{
										// Same rule as NSE: a non-empty instrument series must be
										// EQ or BE, and the code prefix applies to the instrument
										// code when given.
										if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQDummyScrip.m_objScripDetail.m_btInstrumentSeries) != "")
										{
											if (l_strCode != "")
											{
												String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQDummyScrip.m_objScripDetail.m_btInstrumentCode);
												if (l_strScripMasterId.StartsWith(l_strCode) && (l_strSeriesWithNull == "EQ" || l_strSeriesWithNull == "BE"))
												{
													l_objMCXSEIndexFTCodeLinkMasterList.AddNode(l_objMCXSEEQDummyScrip);
												}
											}
											else
											{
												if (l_strSeriesWithNull == "EQ" || l_strSeriesWithNull == "BE")
												{
													l_objMCXSEIndexFTCodeLinkMasterList.AddNode(l_objMCXSEEQDummyScrip);
												}
											}
										}
										else
										{
											// A found scrip with an empty instrument series passes
											// on the code prefix alone, or unconditionally when no
											// code was given.
											if (l_strCode != "")
											{
												String l_strScripMasterId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objMCXSEEQDummyScrip.m_objScripDetail.m_btInstrumentCode);
												if (l_strScripMasterId.StartsWith(l_strCode))
												{
													l_objMCXSEIndexFTCodeLinkMasterList.AddNode(l_objMCXSEEQDummyScrip);
												}
											}
											else
											{
												l_objMCXSEIndexFTCodeLinkMasterList.AddNode(l_objMCXSEEQDummyScrip);
											}
										}
									}
								}
							}
							else if( f_objTickerPlantPortFolioInfo.m_nSecCode != 0)
							{
								// Sector route. The company master FT codes are collected into one
								// list for a single MCX-SX lookup.
								l_objMCXSEIndexFTCodeLinkMasterList  = new CLINKLIST();
								
								ArrayList			l_FTCodeList				= new ArrayList();
								l_objCompanyScripMasterList = new CLINKLIST();
								
								// A failed or null company lookup ends the search with -1.
								if(-1 == m_objGlobalDataInfo.GetCompanyScripMasterList((int)f_objTickerPlantPortFolioInfo.m_nSecCode, ref l_objCompanyScripMasterList))
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetCompanyScripMasterList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}

								if(null == l_objCompanyScripMasterList)
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","l_objCompanyScripMasterList null found .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
									return -1;
								}
								// After the loop this holds the last row's FT code, or 0 when the
								// list is empty, and only it is used for the default series.
								int l_nFTCode=0;
								for (int l_nRows = 0; l_nRows < l_objCompanyScripMasterList.GetNoOfNodes ( );l_nRows++)
								{
									
									TickerPlant_Global.CTickerPlantCompanyMaster l_objTickerPlantCompanyMaster = (TickerPlant_Global.CTickerPlantCompanyMaster)l_objCompanyScripMasterList.GetNode ( l_nRows );
									l_nFTCode = l_objTickerPlantCompanyMaster.m_nFTCode;
									
									l_FTCodeList.Add(l_nFTCode);
								}
								
								String l_strSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSeries);
								byte[] l_btSeries = new byte[3];
								if (l_strSeries == "")
								{
									int l_nPos = -1;
									// This route takes its default series from
									// GetMCXSEEquitySeries, where the index route uses
									// GetMCXSEEquitySeriesForEQ_BE_DR.
									m_objMCXSEDataInfo.GetMCXSEEquitySeries(l_nFTCode, ref l_strSeries);
								}
								if (l_strSeries != null)
									l_btSeries = System.Text.Encoding.ASCII.GetBytes(l_strSeries);

								// A -1 here is only logged. The method goes on to filter, and
								// shows whatever the result list holds.
								if( -1 == m_objMCXSEDataInfo.GetMCXSEEQSectorInfoLinkList(l_FTCodeList,l_btSeries,l_strCode,ref l_objMCXSEIndexFTCodeLinkMasterList) )
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEEQSectorInfoLinkList() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
								}

								#region Filter out
								// Keeps only BE and EQ instrument series, then empties the result
								// list and refills it from the filtered one.
								CLINKLIST l_objFilteredLinkList = new CLINKLIST();
								for (int l_nRows = 0; l_nRows < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nRows++)
								{
									TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(l_nRows);

									String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objInfo.m_objScripDetail.m_btInstrumentSeries);

									if (l_strSeriesWithNull == "BE" || l_strSeriesWithNull == "EQ")
									{
										l_objFilteredLinkList.AddNode(l_objInfo);
									}
								}
								l_objMCXSEIndexFTCodeLinkMasterList.DeleteAllNodes();
								l_objMCXSEIndexFTCodeLinkMasterList.CopyList(l_objFilteredLinkList);
								#endregion
							}
							else
							{
								// All-info route. A -1 is only logged, and the filter and form
								// call below still run.
								if( -1 == m_objMCXSEDataInfo.GetMCXSEEQAllInfoLinkList((CTickerPlantPortFolioInfo)f_objTickerPlantPortFolioInfo,ref l_objMCXSEIndexFTCodeLinkMasterList) )
								{
									CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","MCXSE EQUITY GetMCXSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
								}

								#region Filter out
								// Same BE/EQ filter on the instrument series of the all-info
								// result.
								CLINKLIST l_objFilteredLinkList = new CLINKLIST();
								for (int l_nRows = 0; l_nRows < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nRows++)
								{
									TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objInfo = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo)l_objMCXSEIndexFTCodeLinkMasterList.GetNode(l_nRows);

									String l_strSeriesWithNull = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objInfo.m_objScripDetail.m_btInstrumentSeries);

									if (l_strSeriesWithNull == "BE" || l_strSeriesWithNull == "EQ")
									{
										l_objFilteredLinkList.AddNode(l_objInfo);
									}
								}
								l_objMCXSEIndexFTCodeLinkMasterList.DeleteAllNodes();
								l_objMCXSEIndexFTCodeLinkMasterList.CopyList(l_objFilteredLinkList);
								#endregion
							}
							// Reached after any of the three MCX-SX routes that did not return -1,
							// handing over the filtered list.
							m_objfrmCustomIndexPortfolio.ProcessProfileSearchInfo ( f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objMCXSEIndexFTCodeLinkMasterList);
							break;
					}
					break;
			}	
			// Reached for handled and unhandled segments alike, so 0 does not mean the form was
			// called.
			return 0;
		}
		/// <summary>
		/// This API will search the portfolio 
		/// </summary>
		/// <returns>
		/// -1 failure 
		///		0 success	
		/// </returns>
		private Int16 PortFolioCustomIndexSearch(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode , byte[] f_btSeries, Int16 f_nMarketType, ref DataSet f_dsCustomIndex, ref String f_strScripKey)
		{
			// Fetches one scrip by FT code for the chosen segment and fills the caller's DataSet
			// and scrip key by ref. BSE uses neither f_btSeries nor f_nMarketType, NSE uses only
			// f_btSeries, and MCX-SX uses both.
			switch (f_nSegmentId)
			{
				case (int)TickerPlant_Common.CProtocolTP.SEGMENTS.BSEEQ :
				switch (f_nInstrumentType)
				{
					case (int)TickerPlant_Common.CProtocolTP.INSTRUMENT.EQUITY :
						// BSE equity lookup by FT code alone. A -1 is logged and returned, and the
						// ref arguments are left as the call left them.
						if(-1 == m_objBSEDataInfo.GetBSEEQScrip((int)f_nFTCode, ref f_dsCustomIndex, ref f_strScripKey))
						{
							CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetBSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
							return -1;
						}
						break;
					// Other BSE instruments fall through to return 0 without filling the DataSet.
					default:
						break;
				}
				break;

				case (int)TickerPlant_Common.CProtocolTP.SEGMENTS.NSEEQ :
				switch (f_nInstrumentType)
				{
					case (int)TickerPlant_Common.CProtocolTP.INSTRUMENT.EQUITY :
						// NSE equity lookup by FT code and series bytes. The market type argument
						// plays no part here.
						if(-1 == m_objNSEDataInfo.GetNSEEQScrip((int)f_nFTCode , f_btSeries, ref f_dsCustomIndex, ref f_strScripKey))
						{
							CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetNSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
							return -1;
						}
						break;
					default:
						break;

				}
				break;

				case (int)TickerPlant_Common.CProtocolTP.SEGMENTS.MCXSX :
				switch (f_nInstrumentType)
				{
					case (int)TickerPlant_Common.CProtocolTP.INSTRUMENT.MCXSX_EQUITY :
						// MCX-SX equity lookup, the only case that passes f_nMarketType on.
						if(-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip((int)f_nFTCode, f_btSeries, f_nMarketType, ref f_dsCustomIndex, ref f_strScripKey))
						{
							CErrorLog.WriteLog (TERMINAL_FILE_NAME_PORTFOLIO_APP,"PortFolioSearch()","GetMCXSEEQScrip() Failed .", (Int16)CErrorLog.LOG_LEVEL.INFORMATION);
							return -1;
						}
						break;
					default:
						break;

				}
				break;
			}	
			// Also reached for unhandled segments and instruments, so a 0 doesn't show that
			// f_dsCustomIndex or f_strScripKey were filled.
			return 0;
		}
        #endregion
    }
}
