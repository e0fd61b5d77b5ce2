// Site Name :                  SyteVik
// File Name	 :              CMDITerminalApp.cs
// Class Name	:              CMDITerminalApp
// Purpose	:                 Main Application Form

using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic; // for List
using BriroDor.Properties;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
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
using TickerPlant_CCIL;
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
	/// <summary>
	/// Class to control the MDI Terminal Application 
	/// </summary>
	public partial class CMDITerminalApp : Form
	{
		#region BCXFAO
		/// <summary>
		/// Brings the local BCX FAO scrip master up to date. FindIncrementalOrFull compares the
		/// stored maximum last-update time with the current and previous server time info and
		/// chooses a download type. CheckIncrementalRecords may then change that type. For FULL or
		/// INCREMENTAL the same single file, "BCXFAOScripMaster", is downloaded and moved into
		/// place. Returns -1 as soon as any step fails. Otherwise it returns 0, including when the
		/// chosen type is neither FULL nor INCREMENTAL and nothing is downloaded.
		/// </summary>
		private Int16 ProcessBCXFAOScripMasters()
		{
			// The file name is only assigned inside the download branch, so it stays empty when no
			// download happens.
			String strBCXFAOScripMaster = "";
			
			// Folder where DownloadMastersFile leaves its files and where ReplaceFile and the copy
			// fallback look for them; it is built from the startup path on each call.
			String strFtpClientPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			// Filled by FindIncrementalOrFull. Here it is only passed on to
			// CheckIncrementalRecords, because this master always fetches one file rather than one
			// file per day.
			Int32 nNoOfIncrementalDays = 0;
			Int32 nBCXFAOScripMasterMaxLastUpdatedTime = 0;

			// The time is read from the BCX FAO temp store. It is the local baseline that
			// FindIncrementalOrFull compares against the server time info.
			nBCXFAOScripMasterMaxLastUpdatedTime = 
				m_objBCXFAODataInfo.GetBCXFAOTempMaxLastUpdateTime();
			
			// BCX FAO ScripMaster
			if (-1 == FindIncrementalOrFull(nBCXFAOScripMasterMaxLastUpdatedTime,
				m_stTerminalMastersTimeInfo.TerminalBCXFAOScripMasterTimeInfo.TerminalTimeInfo,
				m_stPrevTerminalMastersTimeInfo.TerminalBCXFAOScripMasterTimeInfo.TerminalTimeInfo,
				ref m_enumDownloadType,
				ref nNoOfIncrementalDays))
			{
				// Failures in this method are logged at MINOR level and returned as -1. The caller
				// decides whether to go on with other masters.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
					"ProcessBCXFAOScripMasters()",
					"FindIncrementalOrFull() Failed.",
					(Int16)LogLevel.MINOR);
				return -1;
			}//if

			// The decision lives in the shared field m_enumDownloadType, passed by ref. Every
			// check below reads whatever value the helper calls left there, not a local copy.
			if (m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				// CheckIncrementalRecords receives m_enumDownloadType by ref and can change it.
				// The FULL/INCREMENTAL test below therefore sees the final type, not the first
				// choice.
				if (-1 == CheckIncrementalRecords(
					m_stTerminalMastersTimeInfo.TerminalBCXFAOScripMasterTimeInfo.TerminalTimeInfo,
					nNoOfIncrementalDays,
					ref m_enumDownloadType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						"ProcessBCXFAOScripMasters()",
						"CheckIncrementalRecords() Failed.",
						(Int16)LogLevel.MINOR);
					return -1;
				}//if
			}//if

			// INCREMENTAL takes the same path as FULL. Both fetch the whole "BCXFAOScripMaster"
			// file.
			if (m_enumDownloadType == DownloadType.FULL 
				|| m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				// This name is used both as the remote file name for the download and as the local
				// file name under the masters folder.
				strBCXFAOScripMaster = "BCXFAOScripMaster";
				// Download Scrip File
				if (-1 == DownloadMastersFile(strBCXFAOScripMaster))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						"ProcessBCXFAOScripMasters()",
						"Download of BCX FAO Scrip Master Failed, File : " + strBCXFAOScripMaster,
						(Int16)LogLevel.MINOR);
					return -1;
				}//if

				// The record count logged comes from the server's time info (TotalNoOfRecords). It
				// is not counted from the downloaded file.
				WriteSuccessLog(strBCXFAOScripMaster, "ProcessBCXFAOScripMasters()",
					m_stTerminalMastersTimeInfo.TerminalBCXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				// Replacing the file is serialised with any other code that locks
				// CUSEDataInfo.m_objMREBCXFAOScrip. The lock is released when the block ends, even
				// if the copy throws.
				lock(CUSEDataInfo.m_objMREBCXFAOScrip)
				{
					// If ReplaceFile reports -1, the downloaded file is copied over the main file
					// by CopyFullDownloadedFileToMain instead. The result of that copy is not
					// checked, so the method still returns 0.
					if(-1 == CCommonFunctions.ReplaceFile(strFtpClientPath + strBCXFAOScripMaster))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain(strFtpClientPath + strBCXFAOScripMaster,strBCXFAOScripMaster);
					}//if
				}
			}//if

			return 0;
		}//ProcessBCXFAOScripMasters()
		#endregion BCXFAO

		#region ECONINDWorld
		/// <summary>
		/// Runs the ECONIND World scrip update and then moves the temp data into the main ECONIND
		/// World store. A failure in the scrip step is only logged, and the merge and write still
		/// run afterwards. The method returns -1 only when
		/// AddOrUpdateTempToMainECONINDWorldScripFileInfo or WriteECONINDWorldScrip fails.
		/// </summary>
		private Int16 ProcessECONINDWorldMasters()
		{
			if(-1 == ProcessECONINDWorldScripMasters())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
					" DownloadMasters()",
					"ProcessECONINDWorldMasters Failed",
					(Int16)LogLevel.MINOR);
			}//if

			// The merge runs after the scrip step, so it picks up whatever temp info that step
			// managed to load before it stopped.
			if(-1 == m_objECOINDDataInfo.AddOrUpdateTempToMainECONINDWorldScripFileInfo())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
					" ProcessECONINDWorldMasters()",
					"AddOrUpdateTempToMainECONINDWorldScripFileInfo() Failed",
					(Int16)LogLevel.MINOR);
				return -1;
			}//if

			// The write runs only if the merge succeeded. A failed merge returns before anything
			// is written.
			if(-1 == m_objECOINDDataInfo.WriteECONINDWorldScrip())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
					" ProcessECONINDWorldMasters()",
					"WriteECONINDWorldScrip() Failed",
					(Int16)LogLevel.MINOR);
				return -1;
			}//if
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
				" ProcessECONINDWorldMasters()",
				"ECONIND World Masters Successfully Downloaded.", (Int16)LogLevel.MINOR);
			return 0;
		}

		/// <summary>
		/// Downloads ECONIND World scrip master files and checks each one against a baseline time.
		/// The baseline is the maximum last-update time of the main store, read once at the start.
		/// A FULL download fetches one file, parses it, replaces ECOINDWorldScripMaster.dat,
		/// reopens the shared read stream and reloads. An INCREMENTAL download fetches one file per
		/// day, oldest first, and checks each file's min and max times exactly against the server's
		/// per-day values. Any failed check returns -1.
		/// </summary>
		private Int16 ProcessECONINDWorldScripMasters()
		{
			String strECONINDWorldScripMaster = "";
			
			// Local folder holding the downloaded files. File.Exists, File.Delete and File.Replace
			// below all build their paths from it.
			String strFtpClientPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			Int32 nNoOfIncrementalDays = 0;
			Int32 nECONINDWorldScripMasterMaxLastUpdatedTime = 0;

			// The baseline is read from the main store, not the temp one. It is captured once,
			// before any file is loaded, so every later comparison uses the pre-download value.
			nECONINDWorldScripMasterMaxLastUpdatedTime = 
				m_objECOINDDataInfo.GetECOINDWorldMaxLastUpdateTime();
			
			// ECONIND World ScripMaster
			if (-1 == FindIncrementalOrFull(nECONINDWorldScripMasterMaxLastUpdatedTime,
				m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo,
				m_stPrevTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo,
				ref m_enumDownloadType,
				ref nNoOfIncrementalDays))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
					" ProcessECONINDWorldScripMasters()",
					"FindIncrementalOrFull() Failed",
					(Int16)LogLevel.MINOR);
				return -1;
			}//if

			if (m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				if (-1 == CheckIncrementalRecords(
					m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo,
					nNoOfIncrementalDays,
					ref m_enumDownloadType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						" ProcessECONINDWorldScripMasters()",
						"CheckIncrementalRecords() Failed",
						(Int16)LogLevel.MINOR);
					return -1;
				}//if
			}//if
			// FULLMAX returns 0 here without downloading, parsing or replacing anything.
			if (m_enumDownloadType == DownloadType.FULLMAX)
			{
				strECONINDWorldScripMaster = "FullMaxECOINDWorldScripMaster.dat";
				return 0;
			}//if
			// A FULL download fetches "FTPECOINDWorldScripMaster.dat". The local main file it
			// later replaces is a different file, "ECOINDWorldScripMaster.dat".
			if (m_enumDownloadType == DownloadType.FULL)
			{
				strECONINDWorldScripMaster = "FTPECOINDWorldScripMaster.dat";
			}//if
			if (m_enumDownloadType == DownloadType.FULL 
				|| m_enumDownloadType == DownloadType.FULLMAX)
			{
				// The file size is checked before parsing, so a truncated download is rejected
				// before it touches the temp store.
				Int64 nECONINDWorldScripMasterFileSize = 0;
				// Download Scrip File
				if (-1 == DownloadMastersFile(strECONINDWorldScripMaster))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						"ProcessECONINDWorldScripMasters()",
						"Download of ECONIND Indian Scrip Master Failed, File :" + strECONINDWorldScripMaster,
						(Int16)LogLevel.MINOR);
					return -1;
				}//if

				WriteSuccessLog(strECONINDWorldScripMaster, "ProcessECONINDWorldScripMasters()",
					m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				if (-1 == GetFileSize(strECONINDWorldScripMaster, out nECONINDWorldScripMasterFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						"ProcessECONINDWorldScripMasters()",
						"GetFileSize() failed.",
						(Int16)LogLevel.MINOR);
					return -1;
				}//if

				// Only the byte length goes to CheckECOINDWorldFileSizeIntegrity. The record
				// contents are checked later through the temp times.
				if (-1 == m_objECOINDDataInfo.CheckECOINDWorldFileSizeIntegrity(nECONINDWorldScripMasterFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						"ProcessECONINDWorldScripMasters()",
						"CheckECOINDWorldFileSizeIntegrity() failed.",
						(Int16)LogLevel.MINOR);
					return -1;
				}//if
				// A missing file returns -1 here without writing a log entry.
				if(!(File.Exists((strFtpClientPath + strECONINDWorldScripMaster))))
				{
					return -1;
				}//if
				if (m_enumDownloadType == DownloadType.FULLMAX)
				{
					if (-1 == m_objECOINDDataInfo.InitialiseECOINDWorldScripMasterFTPFileInfo(strECONINDWorldScripMaster))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"InitialiseECOINDWorldScripMasterFTPFileInfo() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if

					if (m_objECOINDDataInfo.GetECOINDWorldTempMaxLastUpdateTime() < nECONINDWorldScripMasterMaxLastUpdatedTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"MaxLastUpdateTime is smaller than OriginalMaxTime.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if						
					File.Delete((strFtpClientPath + strECONINDWorldScripMaster));						
				}
				else if (m_enumDownloadType == DownloadType.FULL)
				{
					// InitialiseECOINDWorldScripMasterFTPFileInfo parses the downloaded file into
					// the temp store. The temp maximum must not be older than the baseline.
					// Example: baseline 1000 and temp maximum 990 is rejected; temp maximum 1000
					// or 1005 is accepted.
					if (-1 == m_objECOINDDataInfo.InitialiseECOINDWorldScripMasterFTPFileInfo(strECONINDWorldScripMaster))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"InitialiseECOINDWorldScripMasterFTPFileInfo() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if

					if (m_objECOINDDataInfo.GetECOINDWorldTempMaxLastUpdateTime() < nECONINDWorldScripMasterMaxLastUpdatedTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"MaxLastUpdateTime is smaller than OriginalMaxTime.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if

					// The order matters. The in-memory info is cleared first, then the shared read
					// stream is disposed. The open stream on the main file has to be released
					// before File.Replace can swap the file.
					m_objECOINDDataInfo.CleanUpECOINDWorldScripInfo();
					CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile().l_ReadFileECOINDWorld.Dispose();
					// The downloaded file replaces ECOINDWorldScripMaster.dat. With a null backup
					// name, no backup copy is kept, and the downloaded file no longer exists under
					// its own name afterwards.
					File.Replace((strFtpClientPath + strECONINDWorldScripMaster), CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ECOINDWorldScripMaster.dat", null);

					// The shared stream is reopened on the new main file with read/write access.
					// OpenOrCreate creates an empty file if none exists.
					CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile().l_ReadFileECOINDWorld = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\ECOINDWorldScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

					// The main store is reloaded from the replaced file. The main maximum is then
					// checked against the baseline again, so a replace that left older data is
					// reported as a failure.
					if (-1 == m_objECOINDDataInfo.InitialiseECOINDWorldScripMasterFileInfo("ECOINDWorldScripMaster.dat"))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"InitialiseECOINDWorldScripMasterFileInfo() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if

					if (m_objECOINDDataInfo.GetECOINDWorldMaxLastUpdateTime() < nECONINDWorldScripMasterMaxLastUpdatedTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"MaxLastUpdateTime is smaller than OriginalMaxTime.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if
				}					
			}//if
			else 
			{
				// Counts down from the oldest day to the current day. Example: 3 days gives
				// counters 2, 1, 0, which fetch "2DayIncrementalECOINDWorldScripMaster.dat", then
				// "1DayIncrementalECOINDWorldScripMaster.dat", then
				// "CurrentDayIncrementalECOINDWorldScripMaster.dat". With 0 days the loop does not
				// run and the method returns 0.
				for (Int32 nCounter = nNoOfIncrementalDays - 1 ;nCounter >= 0 ; nCounter--)
				{
					if (nCounter == 0)
					{
						strECONINDWorldScripMaster = "CurrentDayIncrementalECOINDWorldScripMaster.dat";
					}//if
					else
					{
						// Counters above 0 put the number directly in front of the name, for
						// example 4 gives "4DayIncrementalECOINDWorldScripMaster.dat".
						strECONINDWorldScripMaster =
							nCounter + "DayIncrementalECOINDWorldScripMaster.dat";
					}//else

					Int64 nECONINDWorldScripMasterFileSize = 0;
					// Download Scrip File
					if (-1 == DownloadMastersFile(strECONINDWorldScripMaster))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"DownloadMastersFile() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if
					if (-1 == GetFileSize(strECONINDWorldScripMaster, out nECONINDWorldScripMasterFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"GetFileSize() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if

					if (-1 == m_objECOINDDataInfo.CheckECOINDWorldFileSizeIntegrity(nECONINDWorldScripMasterFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"CheckECOINDWorldFileSizeIntegrity() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if
					if (!(File.Exists((strFtpClientPath + strECONINDWorldScripMaster))))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"File not exists.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if
					// Each day's file is parsed into the temp store on its own. The baseline is
					// not updated between days, so every day file is compared with the same
					// starting value.
					if (-1 == m_objECOINDDataInfo.InitialiseECOINDWorldScripMasterFTPFileInfo(strECONINDWorldScripMaster))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"InitialiseECOINDWorldScripMasterFTPFileInfo() failed.",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if
					if (m_objECOINDDataInfo.GetECOINDWorldTempMaxLastUpdateTime() < nECONINDWorldScripMasterMaxLastUpdatedTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
							"ProcessECONINDWorldScripMasters()",
							"MaxLastUpdateTime is less than OriginalMaxTime .",
							(Int16)LogLevel.MINOR);
						return -1;
					}//if
					// The day file is deleted once parsed, before the time checks below. A file
					// that later fails the exact-time check is already gone from disk.
					File.Delete((strFtpClientPath + strECONINDWorldScripMaster));						

					// These temp max and min values come from the file just parsed. They are
					// compared for exact equality with the server's recorded times for that day.
					Int32 nMasterMaxLastUpdateTime = 
						m_objECOINDDataInfo.GetECOINDWorldTempMaxLastUpdateTime();
					Int32 nMasterMinLastUpdateTime = 
						m_objECOINDDataInfo.GetECOINDWorldTempMinLastUpdateTime();

					// Counter 0 is checked against the CurrentDay fields and counters 1 to 6
					// against First to Sixth. A counter above 6 matches none of these blocks, so
					// its file is downloaded and parsed but gets no exact-time check and no
					// success log.
					if (nCounter == 0)
					{
						// Both bounds must match exactly. Example: server times 900–950 against a
						// file with 900–949 is rejected, even though the baseline check above
						// passed.
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						// Each day logs its own record count from the server time info, not
						// TotalNoOfRecords.
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}//if 

					// The same exact max/min check repeats for each earlier day, each reading its
					// own pair of day fields and its own record count.
					if (nCounter == 1)
					{
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}//if 

					if (nCounter == 2)
					{
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}//if 

					if (nCounter == 3)
					{
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}//if 

					if (nCounter == 4)
					{
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}//if 

					if (nCounter == 5)
					{
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}//if 

					if (nCounter == 6)
					{
						if (nMasterMaxLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
							|| nMasterMinLastUpdateTime != 
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
								"ProcessECONINDWorldScripMasters()",
								"File Integrity of Max and Min Time Failed, File :" + strECONINDWorldScripMaster,
								(Int16)LogLevel.MINOR);
							return -1;
						}//if
						WriteSuccessLog(strECONINDWorldScripMaster,
							"ProcessECONINDWorldScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalECOINDScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}//if
				}//for
			}//else
			// Reached after a successful FULL, after every day file in an incremental run has
			// passed, or when there was nothing to download.
			return 0;
		}//ProcessECONINDWorldScripMasters()
		#endregion ECONINDWorld

		#region ECONDIND India
		/// <summary>
		/// Runs the ECONIND India scrip master update only when m_bIsDownloadCanBePossible is set.
		/// If the call with argument 3 fails, it is logged and the call is repeated once with
		/// argument 0. The result of the second call is not checked. Every path returns 0, so
		/// callers cannot see a failure from this method.
		/// </summary>
		private Int16 ProcessECONINDINDIAMasters()
		{
			// Passed by ref to both calls, so the second call starts from whatever value the first
			// call left.
			Boolean bCheckCompCodeIntegrity = false;
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
					"ECONIND INDIA Scrip Master  Downloading Start", (Int16)LogLevel.MINOR);
			// When the flag is false, only the start and end log lines are written.
			if (m_bIsDownloadCanBePossible)
			{
				if (-1 == ProcessECONINDINDIAScripMasters(3, ref bCheckCompCodeIntegrity))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,
						" ProcessECONINDINDIAMasters()",
						"ProcessECONINDWorldMasters Failed",
						(Int16)LogLevel.MINOR);
					// This is the only retry. Its return value is ignored.
					ProcessECONINDINDIAScripMasters(0, ref bCheckCompCodeIntegrity);
				}
			}
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ",
				"ECONIND INDIA Scrip Master  Downloading End", (Int16)LogLevel.MINOR);
			// Returns 0 whether or not the download was attempted or succeeded.
			return 0;
		}//ProcessECONINDINDIA()
		#endregion ECONIND India

	}//class CMDITerminalApp
}//namespace
