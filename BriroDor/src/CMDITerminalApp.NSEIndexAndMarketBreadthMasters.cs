/*
 * Downloads and reloads the NSE master files that the user is entitled to, one segment at a time.
 * ProcessNSEMasters checks each NSE sector privilege in turn. For each granted segment it logs a
 * start line, steps the download pop-up's progress bar, and calls a per-master Process method when
 * m_bIsDownloadCanBePossible is true. It then usually asks m_objNSEDataInfo to reinitialise that
 * master's file info. Per-master methods such as ProcessNSEIndexMasters and
 * ProcessNSEEQMarketBreadthMasters ask FindIncrementalOrFull whether a download is due, which
 * writes the shared field m_enumDownloadType, then fetch the file and swap it into the masters
 * folder under a lock. The index, FT code link and market breadth steps depend on flags set by the
 * earlier futures-and-options and equity blocks, so the block order matters.
 */
using System;
using System.Configuration.Install;
using System.IO.Ports;
using System.IO;
using System.Net.Sockets;
using System.Runtime;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
	public partial class CMDITerminalApp : Form
	{
        /// <summary>
        /// Returns 0 on every path, including the catch, so a failed master shows only in the logs
        /// and never in the return value. The blocks must stay in this order because the index
        /// block reads bIsUpdateOption and bIsUpdateSpread, which the first two blocks set. With
        /// every privilege granted and the first index branch taken, the progress bar steps eight
        /// times: three in the futures-and-options block and one each for equity, index, WDM,
        /// corporate bond and debt.
        /// </summary>
        private short ProcessNSEMasters()
		{
			try
			{
				// Set only when the futures-and-options privilege is granted; it is one of the two
				// flags that open the index, FT code link and market breadth block further down.
				Boolean bIsUpdateOption	= false;
				// Set in the equity block below, not in the spread step; it is the other flag that
				// opens the index block.
				Boolean bIsUpdateSpread	= false;
				
				// FAOSCRIP...
				if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
										(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND, 
										(short)TickerPlant_Common.NSECM_SECTORCODES.FUTOPTSTKPLUS))
				{
					bIsUpdateOption = true;
					Thread.Sleep(1);

					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Futures Scrip MAster Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					// Filled in by ProcessNSEFAOScripMasters through ref. It stays false when
					// downloading is not possible, and the reload test below depends on that.
					Boolean bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// A -1 from the ISM_FULL pass is logged and followed by a second call with
						// ISM_ROLLBACK, whose return value is not checked.
						if ( -1 == ProcessNSEFAOScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEFAOMasters()", "ProcessNSEFAOScripMasters() Failed", (short)15);
							ProcessNSEFAOScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}
					// The empty branch skips the reinitialise step only for a user-started
					// download that fetched nothing. With DownloadByUser true and the flag still
					// false, InitialiseNSEFAOScripMasterFileInfo is not called. When
					// DownloadByUser is false, the file info is reinitialised even if no download
					// happened, or downloading was not possible.
					if ( ( true == CCommonFunctions.DownloadByUser    )
						 && ( false == bIsAnyRecordDownload )	)
					{
					}
					else
					{
						// A failed reinitialise is only logged, under the initialise log file
						// name, and the remaining masters still run.
						if ( -1 == m_objNSEDataInfo.InitialiseNSEFAOScripMasterFileInfo("NSEFAOScripMaster") )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEFileInfo()", "Initialize NSE  ScripMaster File Info Failed .", (short)1);
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Futures Scrip MAster Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));

					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Options Scrip MAster Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					// Reset before each master so that one master's download cannot make the next
					// master reload.
					bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						if ( -1 == ProcessNSEOptionsScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEFAOMasters()", "ProcessNSEOptionsScripMasters() Failed", (short)15);
							ProcessNSEOptionsScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}

					
					if ( ( true == TickerPlant_Common.CCommonFunctions.DownloadByUser    )
						 && ( false == bIsAnyRecordDownload ) )
					{
					}
					else
					{
						if ( -1 == m_objNSEDataInfo.InitialiseNSEOptionsScripMasterFileInfo("NSEOptionsScripMaster") )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEFileInfo()", "Initialize NSE  Options ScripMaster File Info Failed .", (short)1);
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Options Scrip MAster Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));

					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Spread Scrip MAster Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// The spread master has no reinitialise step after its download, unlike
						// the futures and options masters above it.
						if ( -1 == ProcessNSESpreadScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEFAOMasters()", "ProcessNSEOptionsScripMasters() Failed", (short)15);
							ProcessNSEOptionsScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}

					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Spread Scrip MAster Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				}
				// ...FAOSCRIP

				// EQSCRIP...
				if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
											(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND,
											(short)TickerPlant_Common.NSECM_SECTORCODES.EQALL))
				{
					{
						bIsUpdateSpread = true;

						TickerPlant_Common.CErrorLog.WriteSuccessLog(
											TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
											" ",
											"NSE EQ Scrip MAster Master  Downloading Start",
											(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
						if ( null != m_objFrmDownloadPopUp ) 
						{
							m_objFrmDownloadPopUp.PerformStepForProgressBar();
						}

						Boolean bIsAnyRecordDownload = false;
						if ( true == m_bIsDownloadCanBePossible )
						{
							// Same full-then-ISM_ROLLBACK pattern as the futures-and-options
							// masters, with the result flag feeding the equity reinitialise test
							// below.
							if ( -1 == ProcessNSEEQScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQMasters()", "ProcessNSEEQScripMasters() Failed", (short)15);
								ProcessNSEEQScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
							}
						}

						
						// Same rule as above: only a user-started run that fetched nothing skips
						// InitialiseNSEEQScripMasterFileInfo.
						if ( ( true == TickerPlant_Common.CCommonFunctions.DownloadByUser    )
							 && ( false == bIsAnyRecordDownload ) )
						{
						}
						else
						{
							if ( -1 == m_objNSEDataInfo.InitialiseNSEEQScripMasterFileInfo("NSEEQScripMaster") )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEFileInfo()", "Initialize NSE  ScripMaster File Info Failed .", (short)1);
							}
						}
						TickerPlant_Common.CErrorLog.WriteSuccessLog(
											TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
											" ",
											"NSE EQ Scrip MAster Master  Downloading End",
											(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					}
				}
				// ...EQSCRIP

				//###INDEXSCRIP & FT Code link ...

				if ( true == bIsUpdateOption || true == bIsUpdateSpread )
				{
					// Entered when either flag is set, that is, when the futures-and-options or
					// the equity privilege was granted. Otherwise the else-if below loads only the
					// index master for the commodity privilege.
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Index MAster Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					Boolean bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// ProcessNSEIndexMasters sets the flag to true only when
						// FindIncrementalOrFull selects FULL or INCREMENTAL, so a master that is
						// already current leaves it false.
						if ( -1 == ProcessNSEIndexMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQIndexMasters()", "ProcessNSEIndexMasters() Failed", (short)15);
							ProcessNSEIndexMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}

					
					if ( ( true == TickerPlant_Common.CCommonFunctions.DownloadByUser    )
						 && ( false == bIsAnyRecordDownload ) )
					{
					}
					else
					{
						// The index file info is reinitialised before the synthetic index futures
						// symbols are added below.
						if ( -1 == m_objNSEDataInfo.InitialiseNSEIndexMasterFileInfo("NSEIndexMaster") )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEFileInfo()", "Initialize NSE  IndexMaster File Info Failed .", (short)1);
						}

						//***************INDICES FUTURES***********Start****
						if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
										(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND, 
										(short)TickerPlant_Common.NSECM_SECTORCODES.FUTOPTSTKPLUS))
						{
							// The three synthetic index futures symbols are added only on the
							// reinitialise path and only with the futures-and-options privilege.
							String sSymbol = "NSE FUT NEAR#.NSE";
						
							// The concatenation produces the value "4|2|000@@1000", the same for
							// all three symbols, stored in the shared m_objSymbolDescrAllEquity.
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(sSymbol, "4|2|000@@" + 1000);

							sSymbol = "NSE FUT NEXT#.NSE";
						
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(sSymbol, "4|2|000@@" + 1000);

							sSymbol = "NSE FUT FAR#.NSE";
						
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(sSymbol, "4|2|000@@" + 1000);
						}
						//***************INDICES FUTURES***********End****

					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Index MAster Master  Downloading Ends",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));

					// The FT code link master takes no record flag, has no reinitialise step and
					// does not step the progress bar.
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Index FT Code Link MAster Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( true == m_bIsDownloadCanBePossible )
					{
						// A -1 leads to a second call with ISM_ROLLBACK; its result is not
						// checked.
						if ( -1 == ProcessNSEIndexFTCodeLinkMaster((int)UPDATION_TYPE.ISM_FULL) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEMasters()", "ProcessNSEIndexFTCodeLinkMaster Failed", (short)15);
							ProcessNSEIndexFTCodeLinkMaster((int)UPDATION_TYPE.ISM_ROLLBACK);
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
									TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
									" ",
									"NSE Index FT Code Link MAster Master  Downloading End",
									(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));

					//...MB MASTER
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
												TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
												" ",
												"NSE MB Master  Downloading Start",
												(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					// Needs its own name because bIsAnyRecordDownload is already declared earlier
					// in this same block, and C# does not allow a second local with that name in
					// the scope.
					Boolean bIsAnyRecordDownload1 = false;
					// Market breadth is fetched only with the equity privilege, even though this
					// block is also entered with futures and options alone. Its start and end log
					// lines are written either way, and it does not step the progress bar.
					if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
											(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND,
											(short)TickerPlant_Common.NSECM_SECTORCODES.EQALL))
					{
						if ( true == m_bIsDownloadCanBePossible )
						{
							if ( -1 == ProcessNSEEQMarketBreadthMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload1) )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQMarketBreadthMasters()", "ProcessNSEIndexMasters() Failed", (short)15);
								ProcessNSEEQMarketBreadthMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload1);
							}
						}

						// Same skip rule as the other masters, applied to the market breadth flag:
						// only a user-started run that downloaded nothing skips
						// InitialiseNSEMarketBreadthMasterFileInfo.
						if ( ( true == TickerPlant_Common.CCommonFunctions.DownloadByUser    )
							 && ( false == bIsAnyRecordDownload1 ) )
						{
						}
						else
						{
							if ( -1 == m_objNSEDataInfo.InitialiseNSEMarketBreadthMasterFileInfo("NSEEQMarketBreadthMaster") )
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEFileInfo()", "Initialize NSE EQ Mkt Breadth Master File Info Failed .", (short)1);
							}
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE MB Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					//...MB MASTER
				}
				else if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
											(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND,
											(short)TickerPlant_Common.NSECM_SECTORCODES.COMMODITY))
				{
					// Reached only when neither flag was set and the commodity privilege is
					// granted. It repeats the index master steps above but skips the FT code link
					// and market breadth masters.
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE Index MAster Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					Boolean bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// Same full pass, and ISM_ROLLBACK call on -1, as in the branch above.
						if ( -1 == ProcessNSEIndexMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQIndexMasters()", "ProcessNSEIndexMasters() Failed", (short)15);
							ProcessNSEIndexMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}

					
					if ( ( true == TickerPlant_Common.CCommonFunctions.DownloadByUser    )
						 && ( false == bIsAnyRecordDownload ) )
					{
					}
					else
					{
						if ( -1 == m_objNSEDataInfo.InitialiseNSEIndexMasterFileInfo("NSEIndexMaster") )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitialiseNSEFileInfo()", "Initialize NSE  IndexMaster File Info Failed .", (short)1);
						}

						//***************INDICES FUTURES***********Start****
						if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
										(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND, 
										(short)TickerPlant_Common.NSECM_SECTORCODES.FUTOPTSTKPLUS))
						{
							String sSymbol = "NSE FUT NEAR#.NSE";
						
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(sSymbol, "4|2|000@@" + 1000);

							sSymbol = "NSE FUT NEXT#.NSE";
						
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(sSymbol, "4|2|000@@" + 1000);

							sSymbol = "NSE FUT FAR#.NSE";
						
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(sSymbol, "4|2|000@@" + 1000);
						}
						//***************INDICES FUTURES***********End****
				
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
											TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
											" ",
											"NSE Index MAster Master  Downloading Ends",
											(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				}
				//###...INDEXSCRIP
		
				// WDMSCRIP ...
				if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
											(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND,
											(short)TickerPlant_Common.NSECM_SECTORCODES.WDM))
				{
					// WDM, corporate bond and debt masters are download-only: each logs, steps the
					// progress bar and runs its Process method, with no file info reinitialise
					// afterward.
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE WDM Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					Boolean bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// The record flag is filled in but not read afterward in this block.
						if ( -1 == ProcessNSEWDMScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessNSEWDMMasters Failed", (short)15);
							ProcessNSEWDMScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE WDM Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				}
				// ...WDMSCRIP
				// CORPBOND SCRIP ...
				if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
											(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND,
											(short)TickerPlant_Common.NSECM_SECTORCODES.CORPBOND))
				{
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE CORPBOND Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					Boolean bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// Same full-then-ISM_ROLLBACK pattern as the WDM master.
						if ( -1 == ProcessNSECORPBONDScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessNSECORPBONDScripMasters Failed", (short)15);
							ProcessNSECORPBONDScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE CORPBOND Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				}
				// ...CORPBOND SCRIP
				// DEBT SCRIP ...
				if ( 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(
											(short)TickerPlant_Common.TP_MARKET_CODES.NSE_SEGIND,
											(short)TickerPlant_Common.NSECM_SECTORCODES.DEBT))
				{
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE DEBT Master  Downloading Start",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					if ( null != m_objFrmDownloadPopUp ) 
					{
						m_objFrmDownloadPopUp.PerformStepForProgressBar();
					}

					Boolean bIsAnyRecordDownload = false;
					if ( true == m_bIsDownloadCanBePossible )
					{
						// Same pattern again, for the debt master.
						if ( -1 == ProcessNSEDEBTScripMasters((int)UPDATION_TYPE.ISM_FULL, ref bIsAnyRecordDownload) )
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " DownloadMasters()", "ProcessNSEDEBTMasters Failed", (short)15);
							ProcessNSEDEBTScripMasters((int)UPDATION_TYPE.ISM_ROLLBACK, ref bIsAnyRecordDownload);
						}
					}
					TickerPlant_Common.CErrorLog.WriteSuccessLog(
										TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
										" ",
										"NSE DEBT Master  Downloading End",
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				}
				// ...DEBT SCRIP

			}
			catch(Exception ex)
			{
				// Any exception abandons the remaining blocks at once, is logged under
				// "CDataLayer" with its message, and still returns 0.
				CErrorLog.WriteLog("CDataLayer", " ProcessNSEMasters()", " ProcessNSEMasters() Failed."+ ex.Message, (short)2);
				return 0;
			}

			// Written only when no exception was thrown, whatever the results of the individual
			// masters were.
			TickerPlant_Common.CErrorLog.WriteSuccessLog(
								TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, 
								" ProcessNSEEQMasters()", 
								"NSE EQ Masters Successfully Downloaded", 
								(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
			
			return 0;
		}

        /// <summary>
        /// Returns -1 when FindIncrementalOrFull or the download fails, and 0 otherwise, including
        /// when no download is due. IsAnyRecordDownload is set to true before the download starts,
        /// so it is already true if DownloadMastersFile then fails. Callers pass f_nDownLoadType as
        /// ISM_FULL or ISM_ROLLBACK.
        /// </summary>
        private short ProcessNSEIndexMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
		{
			String		sDownLoadFileName = "";
			// Downloaded masters live in the MarketViewTerminalMasters folder under the startup
			// path. The trailing backslash lets a bare file name be appended directly.
			String		sBasePath		= CCommonConstants.TERMINAL_APP_STARTUP_PATH;
			sBasePath					+= "\\MarketViewTerminalMasters\\";
			int  nTchDiffInMins			= 0;

			{
				// The newest last-update time held for the index master is compared by
				// FindIncrementalOrFull with the current and previous terminal time info. The call
				// writes its verdict into the shared m_enumDownloadType and a minute difference
				// into nTchDiffInMins.
				int	nMaxLastUpdateTime	= m_objNSEDataInfo.GetNSEIndexMaxLastUpdateTime();
				if(-1 == FindIncrementalOrFull(	nMaxLastUpdateTime, 
													m_stTerminalMastersTimeInfo.TerminalNSEIndexMasterTimeInfo.TerminalTimeInfo,
													m_stPrevTerminalMastersTimeInfo.TerminalNSEIndexMasterTimeInfo.TerminalTimeInfo,
													ref m_enumDownloadType, ref nTchDiffInMins))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, 
											" ProcessNSEIndexMasters()", 
											"FindIncrementalOrFull() Failed", 
											(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					return -1;
				}
			}
			// Any download type other than FULL or INCREMENTAL means nothing is fetched, so the
			// method returns 0 and leaves the caller's flag as it was.
			if ((DownloadType.FULL == m_enumDownloadType) || 
				m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				IsAnyRecordDownload = true;
				sDownLoadFileName = "NSEIndexMaster";
				if(-1 == DownloadMastersFile(sDownLoadFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, 
										" ProcessNSEIndexMasters()", 
										"DownloadMastersFile() Failed, File :" + sDownLoadFileName, 
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
					return -1;
				}
				else
				{
					// The logged record count comes from the current terminal time info for the
					// index master, not from the downloaded file.
					WriteSuccessLog(sDownLoadFileName, 
											"ProcessNSEIndexMasters()", 
											m_stTerminalMastersTimeInfo.TerminalNSEIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

					// ReplaceFile runs while holding the lock on
					// CNSEDataInfo.m_objMRENSEEQIndexMaster, so no other code that locks the same
					// object can run during the swap.
					lock ( TickerPlant_NSE.CNSEDataInfo.m_objMRENSEEQIndexMaster )
					{
						// When ReplaceFile returns -1, the code falls back to
						// CopyFullDownloadedFileToMain, passing the full path and the bare file
						// name.
						if ( -1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(sBasePath+sDownLoadFileName) )
						{
							TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(sBasePath+sDownLoadFileName, sDownLoadFileName);
						}
					}
				}

			}
			return 0;
		}

        /// <summary>
        /// Same flow as ProcessNSEIndexMasters, written with early returns: -1 on a failed
        /// FindIncrementalOrFull or download, and 0 when no download is due or the swap has
        /// finished. It reads the equity market breadth time info and locks
        /// CNSEDataInfo.m_objMRENSEEQScrip instead of the index master object.
        /// </summary>
        private short ProcessNSEEQMarketBreadthMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
		{
			String		sMasterFileName	= "";
			String		sMastersFolder	= CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			int  nDiffInMins			= 0;

			// FindIncrementalOrFull overwrites the shared m_enumDownloadType, so the check below
			// must read it right after this call and before any other master runs.
			int	nLastUpdateTime	= m_objNSEDataInfo.GetNSEEQMBMaxLastUpdateTime();
			if(-1 == FindIncrementalOrFull(	nLastUpdateTime, 
												m_stTerminalMastersTimeInfo.TerminalNSEEQMBMasterTimeInfo.TerminalTimeInfo,
												m_stPrevTerminalMastersTimeInfo.TerminalNSEEQMBMasterTimeInfo.TerminalTimeInfo,
												ref m_enumDownloadType, ref nDiffInMins))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, 
										" ProcessNSEEQMarketBreadthMasters()", 
										"FindIncrementalOrFull() Failed", 
										(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				return -1;
			}

			// Returning here leaves IsAnyRecordDownload false as the caller set it, so for a
			// user-started run the caller skips the reinitialise step.
			if ((DownloadType.FULL != m_enumDownloadType) && 
				(DownloadType.INCREMENTAL != m_enumDownloadType))
			{
				return 0;
			}

			// Set before the download, so it is already true if DownloadMastersFile fails and the
			// caller then repeats the call with ISM_ROLLBACK.
			IsAnyRecordDownload = true;
			sMasterFileName = "NSEEQMarketBreadthMaster";
			if(-1 == DownloadMastersFile(sMasterFileName))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, 
									"ProcessNSEEQMarketBreadthMasters()", 
									"DownloadMastersFile() Failed, File : " + sMasterFileName, 
									(short)(TERMINAL_LOG_TYPE.L_MARKETVIEW_TERMINAL_LOG));
				return -1;
			}

			// The record count comes from TerminalNSEEQMBMasterTimeInfo, the same time info passed
			// to FindIncrementalOrFull above.
			WriteSuccessLog(sMasterFileName, 
							"ProcessNSEEQMarketBreadthMasters()", 
							m_stTerminalMastersTimeInfo.TerminalNSEEQMBMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

			lock ( TickerPlant_NSE.CNSEDataInfo.m_objMRENSEEQScrip )
			{
				// For example, the path is the startup path followed by
				// \MarketViewTerminalMasters\NSEEQMarketBreadthMaster, the same file name that was
				// passed to DownloadMastersFile.
				String sMasterFilePath = sMastersFolder + sMasterFileName;
				if ( -1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(sMasterFilePath) )
				{
					TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(sMasterFilePath, sMasterFileName);
				}
			}
			return 0;
		}
     }
}
