/*
 * Refreshes the terminal's local copies of two LME metal spreads scrip masters, a report table and
 * a select table, each handled by its own method that returns 0 on success and -1 after logging
 * the first failure. Each method either downloads the whole master file and swaps it into place,
 * or applies a run of numbered incremental files, highest index first, and then packs the main
 * file. FindIncrementalOrFull and CheckIncrementalRecords make that choice and write it into the
 * shared m_enumDownloadType field by reference, so the blocks that follow read whatever value
 * those calls leave there. Expected per-day max and min update times and record counts come from
 * m_stTerminalMastersTimeInfo. m_objLMEDataInfo holds the table state that the incremental files
 * are passed to and checked against. File replacement and packing run while holding a static lock
 * object from CLMEDataInfo, one object per table.
 */
using System.IO;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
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

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Brings the spreads report scrip master up to date. f_nDownLoadType 3 asks for an
		/// incremental update, and any other value forces a full download. Returns 0 when the
		/// chosen path completes, and also when the decided type is neither FULL nor INCREMENTAL,
		/// in which case no block runs. Returns -1 after logging at the first failing step.
		/// </summary>
		private short ProcessLMEMetalSpreadsReportScripMasters(int f_nDownLoadType)
		{
			// Folder where downloaded masters land. File.Exists and File.Delete below use this
			// prefix with the file name, while DownloadMastersFile and GetFileSize are given only
			// the bare name.
			string sLocalFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH  + "\\MarketViewTerminalMasters\\";
			string sFileName = "";
			// Number of incremental files to apply. FindIncrementalOrFull sets it, and the loop
			// below walks indexes from one less than this value down to zero.
			int nLastIncrementalFileIndex=0;
			// Stays 0 on the full path. On the incremental path it holds the newest update time
			// already held, and it later serves as the floor that each applied file must not fall
			// below.
			int nPrevMaxLastUpdatedTime=0;
			
			if(f_nDownLoadType == 3)//Incremental
			{
				// Read before anything is downloaded, so the later comparison measures new files
				// against the state held before this run.
				nPrevMaxLastUpdatedTime = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_REPORT_SCRIP_TABLE);
				// Decides between full and incremental from the previous and current time info,
				// and writes the result into m_enumDownloadType and nLastIncrementalFileIndex by
				// reference. A -1 here aborts before any file is touched.
				if( -1 == FindIncrementalOrFull(nPrevMaxLastUpdatedTime, m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nLastIncrementalFileIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "FindIncrementalOrFull() Failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.INCREMENTAL)
				{
					// This call can still change m_enumDownloadType by reference, so the two
					// checks on the type below must run after it.
					if( -1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo, nLastIncrementalFileIndex, ref m_enumDownloadType) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckIncrementalRecords() Failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
				}
			}
			else
			{
				// Set explicitly because m_enumDownloadType is a field and may still hold
				// INCREMENTAL from an earlier call.
				m_enumDownloadType = DownloadType.FULL;
			}

			if(m_enumDownloadType == DownloadType.FULL)
			{
				// The full master name has no .dat suffix, unlike the incremental files. The same
				// name is packed at the end of the incremental path.
				sFileName = "LMEMetalSpreadsReportScripMaster";
				if( -1 == DownloadMastersFile(sFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalSpreadsReportScripMasters()", "DownloadMastersFile() Failed, File :"+sFileName,(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
					return -1;
				}
				// Logs the record count taken from the expected time info, not a count read from
				// the downloaded file.
				WriteSuccessLog(sFileName, "ProcessLMEMetalSpreadsReportScripMasters()",m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				//Rename Downloaded File to Main to avoid Terminal App Crash if Contrib App writes while Reloading
				lock(TickerPlant_LME.CLMEDataInfo.m_objMRELMEMetalSpreadsReportScrip)
				{
					// ReplaceFile is tried first. Only when it returns -1 is the downloaded file
					// copied over the main one instead, and both steps happen inside the lock.
					if(-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(sLocalFilePath + sFileName))
					{
						TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(sLocalFilePath + sFileName, sFileName);
					}
				}
			}
			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				// Walks from the highest index down, so with nLastIncrementalFileIndex 3 the files
				// for 2, 1 and 0 are applied in that order. With 0 the loop is skipped and only
				// the pack below runs.
				for(int i=(nLastIncrementalFileIndex-1); i>=0; i--)
				{
					if(i==(int)enumFileTypes.CurrentDay)
					{
						sFileName = "CurrentDayIncrementalLMEMetalSpreadsReportScripMaster.dat";
					}
					else
					{
						// Any index other than CurrentDay is prefixed with its number. For
						// example, i = 2 gives
						// 2DayIncrementalLMEMetalSpreadsReportScripMaster.dat.
						sFileName = i+ "DayIncrementalLMEMetalSpreadsReportScripMaster.dat";
					}
					
					long size=0;
					// Each step below must pass before the next one runs. One failure returns -1
					// and leaves in place the files already applied by earlier iterations.
					if( -1 == DownloadMastersFile(sFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					if( -1 == GetFileSize(sFileName, out size))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "GetFileSize() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// The size is handed to m_objLMEDataInfo, and a -1 from it stops the method
					// before the file is passed on for the table update.
					if( -1 == m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(size))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckLMEMetalFileSizeIntegrity() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					if(!File.Exists(sLocalFilePath + sFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "File not exists",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// Passes the file to m_objLMEDataInfo for the SPREADS report table. The
					// temporary max and min update times read after this call come from that same
					// object.
					if(-1 == m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(sFileName, "SPREADS", (short)LME_GENERAL_CONSTANTS.BASEMETALS_REPORT_SCRIP_TABLE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "InitialiseLMEMetalScripMasterFTPFileInfo() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// Rejects a file whose newest update time is older than the newest time held
					// before this run. For example, a previous max of 5000 with a file max of 4999
					// returns -1, while a file max of 5000 passes.
					if(m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_REPORT_SCRIP_TABLE) < nPrevMaxLastUpdatedTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "Condition(GetTempLMEMetalMaxLastUpdateTime) failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// The local copy is deleted here, before the per-day checks, so when a check
					// below fails the file for that index is already gone from disk.
					File.Delete(sLocalFilePath + sFileName);
					int nMaxTime, nMinTime;
					nMaxTime=m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_REPORT_SCRIP_TABLE);
					nMinTime=m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_REPORT_SCRIP_TABLE);

					#region Check Integrity
					// Each day index has its own expected max time, min time and record count in
					// the time info. Both times must match exactly or the method returns -1, and
					// on a match that day's count is logged. An index equal to none of these names
					// passes through with no comparison.
					if(i== (int)enumFileTypes.CurrentDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()","File Integrity of Max and Min Time Failed, File :"+sFileName , (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							// The success log carries the expected count for this day from the
							// time info, not a count taken from the file.
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.FirstDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.SecondDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.ThirdDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.FourthDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.FifthDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.SixthDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsReportScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
						}
					}
					#endregion
				}
				// After all indexes are applied, the main master file is packed once, under the
				// same lock that the full path uses.
				sFileName = "LMEMetalSpreadsReportScripMaster";
				lock(TickerPlant_LME.CLMEDataInfo.m_objMRELMEMetalSpreadsReportScrip)
				{
					TickerPlant_Common.CDataLayer.DataLayer.PackFile(sFileName);
				}
			}

			// Reached when whichever path was chosen has finished.
			return 0;
		}

		/// <summary>
		/// Follows the same procedure as the report method, but for BASEMETALS_SELECT_SCRIP_TABLE
		/// under SPREADS, with its own time info entries, file names and lock object. It shares
		/// m_enumDownloadType with the report method, so its decision is whatever
		/// FindIncrementalOrFull, CheckIncrementalRecords or the else branch leaves there.
		/// </summary>
		private short ProcessLMEMetalSpreadsSelectScripMasters(int f_nDownLoadType)
		{
			string sLocalFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH  + "\\MarketViewTerminalMasters\\";
			string sFileName = "";
			int nLastIncrementalFileIndex=0;
			int nPrevMaxLastUpdatedTime=0;

			if(f_nDownLoadType == 3)//Incremental
			{
				// This time is read from the select table, not the report table, and it is the
				// floor for every select incremental file below.
				nPrevMaxLastUpdatedTime = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_SELECT_SCRIP_TABLE);
				// Receives the select entries of the current and previous time info, so the full
				// or incremental decision here is made separately from the report method's.
				if( -1 == FindIncrementalOrFull(nPrevMaxLastUpdatedTime, m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nLastIncrementalFileIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "FindIncrementalOrFull() Failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.INCREMENTAL)
				{
					if( -1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo, nLastIncrementalFileIndex, ref m_enumDownloadType) )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckIncrementalRecords() Failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
				}
			}
			else
			{
				// As in the report method, any value other than 3 leads here.
				m_enumDownloadType = DownloadType.FULL;
			}

			if(m_enumDownloadType == DownloadType.FULL)
			{
				// Full master name for the select table. The same name is passed to ReplaceFile
				// and is packed after the incremental files.
				sFileName = "LMEMetalSpreadsSelectScripMaster";
				if( -1 == DownloadMastersFile(sFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalSpreadsSelectScripMasters()", "DownloadMastersFile() Failed, File :"+sFileName,(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
					return -1;
				}
				WriteSuccessLog(sFileName, "ProcessLMEMetalSpreadsSelectScripMasters()",m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				//Rename Downloaded File to Main to avoid Terminal App Crash if Contrib App writes while Reloading
				lock(TickerPlant_LME.CLMEDataInfo.m_objMRELMEMetalSpreadsSelectScrip)
				{
					// Runs while holding m_objMRELMEMetalSpreadsSelectScrip, which is a different
					// object from the report method's lock, so a report replace and a select
					// replace do not exclude each other.
					if(-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(sLocalFilePath + sFileName))
					{
						TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(sLocalFilePath + sFileName, sFileName);
					}
				}
			}
			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				// Index order and the zero-count case match the report method. For example,
				// nLastIncrementalFileIndex 2 applies file 1 and then file 0.
				for(int i=(nLastIncrementalFileIndex-1); i>=0; i--)
				{
					if(i==(int)enumFileTypes.CurrentDay)
					{
						sFileName = "CurrentDayIncrementalLMEMetalSpreadsSelectScripMaster.dat";
					}
					else
					{
						// For example, i = 4 gives
						// 4DayIncrementalLMEMetalSpreadsSelectScripMaster.dat.
						sFileName = i+ "DayIncrementalLMEMetalSpreadsSelectScripMaster.dat";
					}
					
					long size=0;
					if( -1 == DownloadMastersFile(sFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// GetFileSize is given the bare name, while File.Exists below uses the full
					// local path. A -1 here returns before the size check.
					if( -1 == GetFileSize(sFileName, out size))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "GetFileSize() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					if( -1 == m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(size))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckLMEMetalFileSizeIntegrity() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					if(!File.Exists(sLocalFilePath + sFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "File not exists",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// Select table counterpart of the report update. The temporary times read
					// after this call belong to this table.
					if(-1 == m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(sFileName, "SPREADS", (short)LME_GENERAL_CONSTANTS.BASEMETALS_SELECT_SCRIP_TABLE))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "InitialiseLMEMetalScripMasterFTPFileInfo() failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// Same floor as the report method: a file max time equal to the previous max
					// passes, and one that is lower returns -1.
					if(m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_SELECT_SCRIP_TABLE) < nPrevMaxLastUpdatedTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "Condition(GetTempLMEMetalMaxLastUpdateTime) failed",(short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
						return -1;
					}
					// Deleted only after the update and the floor check, so a failure in either of
					// those leaves this file on disk.
					File.Delete(sLocalFilePath + sFileName);
					int nMaxTime, nMinTime;
					// Read again after the update so the exact-match checks below compare this
					// file's own range against the select time info.
					nMaxTime=m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_SELECT_SCRIP_TABLE);
					nMinTime=m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime("SPREADS",(short)LME_GENERAL_CONSTANTS.BASEMETALS_SELECT_SCRIP_TABLE);

					#region Check Integrity
					if(i== (int)enumFileTypes.CurrentDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()","File Integrity of Max and Min Time Failed, File :"+sFileName , (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
						}
					}
					// FirstDay through SixthDay repeat the CurrentDay check, each using its own
					// Max, Min and NoOfRecords fields from the select time info.
					if(i==(int)enumFileTypes.FirstDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 1", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.SecondDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 2", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.ThirdDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 3", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.FourthDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 4", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.FifthDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 5", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
						}
					}
					if(i==(int)enumFileTypes.SixthDay)
					{
						if((nMaxTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (nMinTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 6", (short)ENUM_ERROR_CODE.ERROR_FUNCTION_FAILED);
							return -1;
						}
						else
						{
							WriteSuccessLog(sFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsSelectScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
						}
					}
					#endregion
				}
				// Packs the select master once after the loop. A failure inside the loop returns
				// before this line, so no pack happens in that case.
				sFileName = "LMEMetalSpreadsSelectScripMaster";
				lock(TickerPlant_LME.CLMEDataInfo.m_objMRELMEMetalSpreadsSelectScrip)
				{
					TickerPlant_Common.CDataLayer.DataLayer.PackFile(sFileName);
				}
			}

			// 0 here means the select master finished whichever path was chosen.
			return 0;
		}
	}
}
