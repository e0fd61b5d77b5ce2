/*
 * Downloads and installs terminal master files for insurance plans, insurance fund options,
 * general-feed RBI reference rates, general-feed money markets and mandi spot scrips. Each method
 * returns 0 on success and -1 after logging a failure. Each one chooses a download type in the
 * shared field m_enumDownloadType, fetches the file with DownloadMastersFile, and swaps it into
 * the main location under a lock on a static object of the matching data-info class. If
 * ReplaceFile returns -1, each falls back to CopyFullDownloadedFileToMain. The two general-feed
 * methods also have a per-day incremental path that applies day files oldest first and checks each
 * one's min and max update times against expected values. Because m_enumDownloadType is an
 * instance field, every call overwrites whatever the previous call left in it.
 */
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NCDEX;
using TickerPlant_BSEINX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using Tickerplant_SpreadSymbol;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Tullett;
using TickerPlant_DGCX;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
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
using TorveZo;
using TordaVia;

using VelviNor;
using NorviNor;
using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Insurance Plan Masters
		/// <summary>
		private short ProcessInsurancePlanMaster()
		{
			int				l_nMaxLastUpdateTime;
			string			l_strFileName				= "";
			int				l_nMaxRecords				= 0;
			// The masters folder sits under the startup path and ends in a backslash, so file
			// names can be appended directly, e.g.
			// ...\MarketViewTerminalMasters\InsurancePlanMaster.
			string			l_strMarketViewTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			// The locally held max last-update time is the first argument to
			// FindIncrementalOrFull. That call compares it with the current and previous terminal
			// time info and writes the mode into m_enumDownloadType by ref.
			l_nMaxLastUpdateTime = m_objInsuranceDataInfo.GetInsurancePlanMasterMaxLastUpdateTime();

			// A -1 here returns before any download, so the existing main file is left untouched.
			if(-1 == FindIncrementalOrFull(l_nMaxLastUpdateTime,m_stTerminalMastersTimeInfo.TerminalInsurnacePlanMasterTimeInfo.TerminalTimeInfo,m_stPrevTerminalMastersTimeInfo.TerminalInsurnacePlanMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref l_nMaxRecords))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessInsurancePlanMaster()","FindIncrementalOrFull() Failed",15);
				return -1;
			}

			// FULL and INCREMENTAL both lead to the same single whole-file download. Any other
			// mode skips the download and still returns 0.
			if(m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				l_strFileName			=		"InsurancePlanMaster";
				// The download must succeed before the swap. On -1 the method returns with the
				// main file unchanged.
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessInsurancePlanMaster()","DownloadMastersFile() Failed, File : " + l_strFileName,15);
					return -1;
				}

				// Holding the static plan-master lock during the swap means any other code that
				// locks the same object cannot run while the file is being replaced.
				lock(CInsuranceDataInfo.m_objMREPlanMaster)
				{
					// ReplaceFile receives the full main path. On -1 the downloaded copy is pushed
					// over the main file instead, and the method returns 0 whatever that copy
					// does.
					if(-1 == CCommonFunctions.ReplaceFile(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain(l_strMarketViewTerminalMastersPath + l_strFileName, l_strFileName);
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Insurance Fund Option Masters
		/// <summary>
		private short ProcessInsuranceFundOptionMaster()
		{
			// Same flow as the plan-master method but with the fund-option time info, file name
			// and lock object. A -1 from the mode check or the download stops before the main file
			// is touched.
			int				l_nMaxLastUpdateTime;
			string			l_strFileName				= "";
			int				l_nMaxRecords				= 0;
			string			l_strMarketViewTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			l_nMaxLastUpdateTime = m_objInsuranceDataInfo.GetInsuranceFundOptionMasterMaxLastUpdateTime();

			// The fund-option current and previous time info are passed here. The mode therefore
			// comes from this master's own times, not from the plan master's.
			if(-1 == FindIncrementalOrFull(l_nMaxLastUpdateTime,m_stTerminalMastersTimeInfo.TerminalInsurnaceFundOptionMasterTimeInfo.TerminalTimeInfo,m_stPrevTerminalMastersTimeInfo.TerminalInsurnaceFundOptionMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref l_nMaxRecords))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessInsuranceFundOptionMaster()","FindIncrementalOrFull() Failed",15);
				return -1;
			}

			if(m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				l_strFileName			=		"InsuranceFundOptionMaster";
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessInsuranceFundOptionMaster()","DownloadMastersFile() Failed, File : " + l_strFileName,15);
					return -1;
				}

				// This uses the fund-master lock, a different object from the plan-master one, so
				// the two insurance swaps do not wait on each other.
				lock(CInsuranceDataInfo.m_objMREFundMaster)
				{
					if(-1 == CCommonFunctions.ReplaceFile(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain(l_strMarketViewTerminalMastersPath + l_strFileName, l_strFileName);
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// General Feed RBI Ref Rate Masters
		/// <summary>
		private short ProcessGeneralFeedRBIRefRateScripMasters(int f_nDownLoadType)
		{
			// l_nMaxLastUpdateTime starts at 0 and is set only in the argument-3 branch. The
			// incremental loop later compares against it.
			string			l_strFileName				= "";
			string			l_strMarketViewTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			int				l_nMaxLastUpdateTime		= 0;
			int				l_nMaxRecords				= 0;

			// Only the argument value 3 lets the stored times decide the mode. Any other value
			// skips FindIncrementalOrFull and forces FULL on the else branch.
			if(f_nDownLoadType == 3)
			{
				l_nMaxLastUpdateTime = m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateMaxLastUpdateTime();

				if(-1 == FindIncrementalOrFull(l_nMaxLastUpdateTime,m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo,m_stPrevTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref l_nMaxRecords))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGeneralFeedRBIRefRateScripMasters()","FindIncrementalOrFull() Failed",15);
					return -1;
				}

				if(m_enumDownloadType == DownloadType.INCREMENTAL)
				{
					// CheckIncrementalRecords can fail the whole method. When it succeeds, the
					// next line sets FULL regardless of what it wrote through its ref argument, so
					// an INCREMENTAL result still ends in a full download.
					if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo,l_nMaxRecords,ref m_enumDownloadType))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGeneralFeedRBIRefRateScripMasters()","CheckIncrementalRecords() Failed",15);
						return -1;
					}
				
					m_enumDownloadType = DownloadType.FULL;
				}
			}
			else
			{
				m_enumDownloadType = DownloadType.FULL;
			}
			// FULL covers the argument-not-3 case and the INCREMENTAL result from above. The else
			// branch runs only for another mode value left by FindIncrementalOrFull.
			if(m_enumDownloadType == DownloadType.FULL)
			{
				l_strFileName			=		"GeneralFeedRBIREFRATEScripMaster";
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","Download of General Feed CD Scrip Master Failed, File :" + l_strFileName,15);
					return -1;
				}

				// The success is logged with the total record count before the swap. If the
				// replace returns -1, the downloaded file is copied over the main file instead.
				WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
				// The RBI reference-rate lock guards the swap, so code holding the same object
				// does not overlap the replacement.
				lock(CGeneralFeedDataInfo.m_objMREGeneralFeedRBIRefRate)
				{
					if(-1 == CCommonFunctions.ReplaceFile(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain(l_strMarketViewTerminalMastersPath + l_strFileName, l_strFileName);
					}
				}
			}
			else
			{
				// Day files are processed oldest first. With l_nMaxRecords = 3 the order is
				// 2DayIncremental..., 1DayIncremental..., then CurrentDayIncremental.... A count
				// of 0 or less skips the loop, and the method returns 0.
				for(int i=l_nMaxRecords-1;i>=0;i--)
				{
					if(i == 0)
					{
						// Index 0 is the current-day file. Other indices prefix the day number,
						// e.g. i = 4 gives 4DayIncrementalGeneralFeedRBIREFRATEScripMaster.dat.
						l_strFileName = "CurrentDayIncrementalGeneralFeedRBIREFRATEScripMaster.dat";
					}
					else
					{
						l_strFileName = i + "DayIncrementalGeneralFeedRBIREFRATEScripMaster.dat";
					}
					long l_lTotalLen = 0;
					if(-1 == DownloadMastersFile(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","DownloadMastersFile() failed.",15);
						return -1;
					}
					// The downloaded file's size must pass CheckFileSizeIntegrity before the file
					// is applied. Any -1 in this loop returns at once, and older days already
					// processed in the same loop stay applied.
					if(-1 == GetFileSize(l_strFileName, out l_lTotalLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","GetFileSize() failed.",15);
						return -1;
					}

					if(-1 == m_objGeneralFeedDataInfo.CheckFileSizeIntegrity(l_lTotalLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","CheckFileSizeIntegrity() failed.",15);
						return -1;
					}

					// Download and size use the bare file name, while the existence check and the
					// later delete use the full masters path.
					if(!File.Exists(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File not exists.",15);
						return -1;
					}

					// The day file is applied through
					// UpdateRBIRefRateScripMasterIncrementalFileInfo before any time checks. The
					// temp max and min times read below are taken after this call.
					if(-1 == m_objGeneralFeedDataInfo.UpdateRBIRefRateScripMasterIncrementalFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","InitializeGeneralFeedRBIRefRateScripMasterFTPFileInfo() failed.",15);
						return -1;
					}

					// After applying a day file, its temp max update time must not be lower than
					// the starting max time taken before the loop, e.g. 900 after a start of 1000
					// fails.
					if(m_objGeneralFeedDataInfo.GetTempGeneralFeedRBIRefRateMaxLastUpdateTime() < l_nMaxLastUpdateTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","MaxLastUpdateTime is less than OriginalMaxTime .",15);
						return -1;
					}

					// The day file is deleted before the min/max comparison. A mismatch below
					// therefore returns -1 with the file already removed.
					File.Delete(l_strMarketViewTerminalMastersPath + l_strFileName);
					int l_nCurrentDayMaxTime = m_objGeneralFeedDataInfo.GetTempGeneralFeedRBIRefRateMaxLastUpdateTime();
					int l_nCurrentDayMinTime = m_objGeneralFeedDataInfo.GetTempGeneralFeedRBIRefRateMinLastUpdateTime();
					
					// Indices 0 to 6 each map to their own expected max time, min time and record
					// count (CurrentDay, then FirstDay through SixthDay). An index of 7 or more
					// gets no time check and no success log.
					if(i == 0)
					{
						// Both the max and the min must equal the current-day values. A difference
						// in either one fails the method.
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					if(i == 1)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(i == 2)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(i == 3)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(i == 4)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(i == 5)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					if(i == 6)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedRBIRefRateScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedRBIRefRateScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedRBIRefRateScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// General Feed Money Markets Masters
		/// <summary>
		private short ProcessGeneralFeedMoneyMarketsScripMasters(int f_nDownLoadType)
		{
			string			l_strFileName				= "";
			string			l_strMarketViewTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			int				l_nMaxLastUpdateTime		= 0;
			int				l_nMaxRecords				= 0;

			// As in the RBI method, only the argument value 3 consults FindIncrementalOrFull. Any
			// other value forces a full money-markets download, and l_nMaxLastUpdateTime stays 0.
			if(f_nDownLoadType == 3)
			{
				l_nMaxLastUpdateTime = m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsMaxLastUpdateTime();

				if(-1 == FindIncrementalOrFull(l_nMaxLastUpdateTime,m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo,m_stPrevTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref l_nMaxRecords))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGeneralFeedMoneyMarketsScripMasters()","FindIncrementalOrFull() Failed",15);
					return -1;
				}

				if(m_enumDownloadType == DownloadType.INCREMENTAL)
				{
					// On success the mode is set to FULL right after this call, so an INCREMENTAL
					// result still leads to the full file.
					if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo,l_nMaxRecords,ref m_enumDownloadType))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGeneralFeedMoneyMarketsScripMasters()","CheckIncrementalRecords() Failed",15);
						return -1;
					}
				
					m_enumDownloadType = DownloadType.FULL;
				}
			}
			else
			{
				m_enumDownloadType = DownloadType.FULL;
			}
			// FULL is the usual outcome here. The per-day loop in the else branch runs only for a
			// mode other than FULL or INCREMENTAL from FindIncrementalOrFull.
			if(m_enumDownloadType == DownloadType.FULL)
			{
				l_strFileName			=		"GeneralFeedMoneyMarketsScripMaster";
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","Download of General Feed MoneyMarkets Scrip Master Failed, File :" + l_strFileName,15);
					return -1;
				}

				// The total record count is logged before the swap. If ReplaceFile returns -1,
				// the downloaded copy is used as a fallback.
				WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
				// The money-markets lock is separate from the RBI one, so these swaps do not wait
				// on each other.
				lock(CGeneralFeedDataInfo.m_objMREGeneralFeedMM)
				{
					if(-1 == CCommonFunctions.ReplaceFile(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain(l_strMarketViewTerminalMastersPath + l_strFileName, l_strFileName);
					}
				}
			}
			else
			{
				// Oldest day first, current day last. For example, l_nMaxRecords = 2 downloads
				// 1DayIncrementalGeneralFeedMoneyMarketsScripMaster.dat and then
				// CurrentDayIncrementalGeneralFeedMoneyMarketsScripMaster.dat.
				for(int i=l_nMaxRecords-1;i>=0;i--)
				{
					if(i == 0)
					{
						l_strFileName = "CurrentDayIncrementalGeneralFeedMoneyMarketsScripMaster.dat";
					}
					else
					{
						l_strFileName = i + "DayIncrementalGeneralFeedMoneyMarketsScripMaster.dat";
					}
					long l_lTotalLen = 0;
					if(-1 == DownloadMastersFile(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","DownloadMastersFile() failed.",15);
						return -1;
					}
					// The size read here feeds CheckFileSizeIntegrity on the general-feed data
					// info, the same check the RBI loop uses.
					if(-1 == GetFileSize(l_strFileName, out l_lTotalLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","GetFileSize() failed.",15);
						return -1;
					}

					if(-1 == m_objGeneralFeedDataInfo.CheckFileSizeIntegrity(l_lTotalLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","CheckFileSizeIntegrity() failed.",15);
						return -1;
					}

					if(!File.Exists(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File not exists.",15);
						return -1;
					}

					// Each day file is applied in turn through
					// UpdateMMScripMasterIncrementalFileInfo. A -1 stops the loop, and earlier
					// days stay applied.
					if(-1 == m_objGeneralFeedDataInfo.UpdateMMScripMasterIncrementalFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","InitializeGeneralFeedMoneyMarketsScripMasterFTPFileInfo() failed.",15);
						return -1;
					}

					// The temp max time after this file must be at least the max time recorded
					// before the loop started.
					if(m_objGeneralFeedDataInfo.GetTempGeneralFeedMoneyMarketsMaxLastUpdateTime() < l_nMaxLastUpdateTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedCPScripMasters()","MaxLastUpdateTime is less than OriginalMaxTime .",15);
						return -1;
					}

					// The file is removed before the per-day comparison, so a failing comparison
					// leaves no local copy.
					File.Delete(l_strMarketViewTerminalMastersPath + l_strFileName);
					int l_nCurrentDayMaxTime = m_objGeneralFeedDataInfo.GetTempGeneralFeedMoneyMarketsMaxLastUpdateTime();
					int l_nCurrentDayMinTime = m_objGeneralFeedDataInfo.GetTempGeneralFeedMoneyMarketsMinLastUpdateTime();
					
					// Each index 0 to 6 is checked against its own expected min and max times and
					// logs its own record count. Higher indices pass with no check.
					if(i == 0)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					if(i == 1)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(i == 2)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(i == 3)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(i == 4)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(i == 5)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					if(i == 6)
					{
						if(l_nCurrentDayMaxTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || l_nCurrentDayMinTime != m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessGeneralFeedMoneyMarketsScripMasters()","File Integrity of Max and Min Time Failed, File :" + l_strFileName,15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessGeneralFeedMoneyMarketsScripMasters()",m_stTerminalMastersTimeInfo.TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Mandi Spot Masters
		/// <summary>
		private short ProcessMandiSpotScripMasters(int f_nDownLoadType)
		{
			string			l_strFileName				= "";
			string			l_strMarketViewTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

			// The mode is set to FULL whatever f_nDownLoadType holds, so the next check always
			// passes and the whole mandi master is fetched every time.
			m_enumDownloadType = DownloadType.FULL;
			if(m_enumDownloadType == DownloadType.FULL)
			{
				l_strFileName			=		"MandiScripMaster";
				// The only step that can fail this method is the download. The swap below has a
				// fallback and does not change the return value.
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMandiSpotScripMasters()","Download of General Feed ProcessMandiSpotScripMasters Failed, File :" + l_strFileName,15);
					return -1;
				}

				// The success log uses the mandi master's total record count and is written before
				// the swap.
				WriteSuccessLog(l_strFileName,"ProcessMandiSpotScripMasters()",m_stTerminalMastersTimeInfo.TerminalMandiScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				// The mandi-spot lock belongs to the general-feed data-info class, and it is held
				// only while the main file is replaced.
				lock(CGeneralFeedDataInfo.m_objMREMandiSpot)
				{
					if(-1 == CCommonFunctions.ReplaceFile(l_strMarketViewTerminalMastersPath + l_strFileName))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain(l_strMarketViewTerminalMastersPath + l_strFileName, l_strFileName);
					}
				}
			}

			return 0;
		}
	}
}
