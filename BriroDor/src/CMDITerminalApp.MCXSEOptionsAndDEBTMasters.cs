/*
 * Downloads the terminal's MCX-SE options and DEBT scrip master files and brings the local masters
 * up to date, either by replacing them with a full file or by applying a run of per-day
 * incremental files. Both methods take the same path. With download type 3 they read the current
 * max last-update time and let FindIncrementalOrFull and CheckIncrementalRecords set the shared
 * field m_enumDownloadType and a day count. Any other type forces a full download. The full branch
 * downloads one master file and swaps it in under a lock. The incremental branch applies day files
 * from oldest to current, checks each one's size and time range, and packs the master under the
 * same lock. Each method returns 0 on success, or -1 at the first failed step after writing a log
 * entry.
 */
using System.IO;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_MCX_SE;
using TickerPlant_ECOIND;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns 0 or -1 and sets IsAnyRecordDownload to true once a full or incremental download
        /// is chosen. The download decision is kept in the class field m_enumDownloadType rather
        /// than a local, so it carries over to later callers.
        /// </summary>
        private short ProcessMCXSEOptionsScripMasters(int f_nDownLoadType,ref bool IsAnyRecordDownload)
		{
			string l_strFileName="";
			// Downloaded files are looked for in this folder when their existence is tested and
			// when they are replaced or deleted. DownloadMastersFile and GetFileSize are given
			// only the bare file name.
			string l_strAppStartUpPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			int l_nIncrementalDayCnt=0;
			// This is the baseline for the after-apply check in the incremental loop. It stays 0
			// unless the type is 3, and only type 3 can lead to an incremental run.
			int l_nMCXSEOptionsCurrentMaxTime=0;
			// Only type 3 compares update times; every other value skips straight to a full
			// download.
			if(f_nDownLoadType == 3)
			{	
				l_nMCXSEOptionsCurrentMaxTime = m_objMCXSEDataInfo.GetMCXSEOptionsMaxLastUpdateTime();
				// FindIncrementalOrFull compares the baseline with the current and previous
				// terminal time info. It writes both the download type and the number of
				// incremental day files through its ref arguments.
				if(-1 == FindIncrementalOrFull(l_nMCXSEOptionsCurrentMaxTime,m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo,
					m_stPrevTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref l_nIncrementalDayCnt))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEOptionsScripMasters()",
						"FindIncrementalOrFull() Failed.", (short)15);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.INCREMENTAL)
				{
					IsAnyRecordDownload = true;
					// CheckIncrementalRecords may rewrite m_enumDownloadType through its ref
					// argument. The FULL and INCREMENTAL blocks below are tested one after the
					// other, so its result decides which one runs.
					if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo,
						l_nIncrementalDayCnt,ref m_enumDownloadType))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEOptionsScripMasters()",
							"CheckIncrementalRecords() Failed.", (short)15);
						return -1;
					}
				}

			}
			else
				m_enumDownloadType = DownloadType.FULL;
			// If the decision is neither FULL nor INCREMENTAL, both blocks are skipped and the
			// method returns 0.
			if(m_enumDownloadType == DownloadType.FULL)
			{
				IsAnyRecordDownload = true;
				l_strFileName = "MCXSXDEROptionsScripMaster";
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEOptionsScripMasters()",
						"Download of MCXSE Der Option Scrip Master Failed, File :"+l_strFileName, (short)15);
					return -1;
				}

				// The record count logged is the expected total from the terminal time info, not a
				// count taken from the file.
				WriteSuccessLog(l_strFileName,"ProcessMCXSEOptionsScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
			
				// The success log above is written before this check, so a missing file can still
				// follow a logged success.
				if(!File.Exists(l_strAppStartUpPath+l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEOptionsScripMasters()",
						"File not exists.", (short)15);
					return -1;
				}
				// Other code that locks this same object, such as the pack step below, cannot run
				// while the file is being swapped.
				lock(CMCXSE_DataInfo.m_objMREMCXSXDEROptionScrip)
				{
					// If ReplaceFile reports -1, the downloaded file is copied over the main file
					// instead.
					if(-1 == CCommonFunctions.ReplaceFile((l_strAppStartUpPath+l_strFileName)))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain((l_strAppStartUpPath+l_strFileName),l_strFileName);
					}
				}
			}
			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{				
				// The loop runs from the oldest day down to the current day. For example, a count
				// of 3 applies "2DayIncremental…", then "1DayIncremental…", then
				// "CurrentDayIncremental…". A count of 0 skips the loop.
				for(int j=(l_nIncrementalDayCnt-1);j>=0;j--)
				{
					if(j==0)
						l_strFileName = "CurrentDayIncrementalMCXSXDERScripMaster.dat";
					else
						l_strFileName = j+"DayIncrementalMCXSXDERScripMaster.dat";

					long l_IntLen = 0;
					
					if(-1 == DownloadMastersFile(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
							"DownloadMastersFile() Failed, File :"+l_strFileName, (short)15);
						return -1;
					}
					if(-1 == GetFileSize(l_strFileName,out l_IntLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
							"GetFileSize() Failed, File :"+l_strFileName, (short)15);
						return -1;
					}
					// The downloaded size is checked against the DER record layout before any
					// record is applied.
					if(-1 == m_objMCXSEDataInfo.CheckMCXSEDERFileSizeIntegrity(l_IntLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
							"CheckNSEFAOFileSizeIntegrity() Failed, File :"+l_strFileName, (short)15);
						return -1;
					}
					if(!File.Exists(l_strAppStartUpPath + l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
							"File not exists", (short)15);
						return -1;
					}
					// This merges the day file into the options master data and sets the temporary
					// min and max times read further down.
					if(-1 == m_objMCXSEDataInfo.UpdateMCXSEOptionsScripMasterIncrementalFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
							"InitialiseMCXSEDERScripMasterFTPFileInfo() Failed, File :"+l_strFileName, (short)15);
						return -1;
					}
					// The max update time may not move backwards. For example, a baseline of 5000
					// with 4990 after applying gives -1.
					if(m_objMCXSEDataInfo.GetMCXSEOptionsMaxLastUpdateTime()<l_nMCXSEOptionsCurrentMaxTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
							"MaxLastUpdateTime is less than OriginalMaxTime", (short)15);
						return -1;
					}

					// The day file is removed before the time check, so a failed check below does
					// not leave it on disk.
					File.Delete(l_strAppStartUpPath + l_strFileName);

					int nOptionsLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEOptionsTempMaxLastUpdateTime();
					int nOptionsMinLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEOptionsTempMinLastUpdateTime();
					// The temporary max and min times from this file must equal the expected pair
					// for its day slot: j 0 matches CurrentDay, j 1 FirstDay, and so on up to j 6
					// SixthDay. For j above 6 no slot check applies.
					if(j==0)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}

					if(j==1)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}

					if(j==2)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}

					if(j==3)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}

					if(j==4)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}

					if(j==5)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}

					if(j==6)
					{
						if((nOptionsLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
							(nOptionsMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDERScripMasters()",
								"File Integrity of Max and Min Time Failed, File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDERScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDERScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}

					// Here the pack runs inside the loop, so the options master is packed once
					// after every day file. For example, a count of 3 packs three times.
					lock(CMCXSE_DataInfo.m_objMREMCXSXDEROptionScrip)
					{
						l_strFileName = "MCXSXDEROptionsScripMaster";
						CDataLayer.DataLayer.PackFile(l_strFileName);
					}
				}
				
			}	
			
			// A return of 0 also comes from a run whose incremental day count was 0.
			return 0;
		}
		/// <summary>
		/// Follows the same steps as the options method for the DEBT master, with its own time
		/// info, file names and lock object.
		/// </summary>
		private short ProcessMCXSEDEBTScripMasters(int f_nDownLoadType,ref bool IsAnyRecordDownload)
		{
			string l_strFileName="";
			string l_strAppStartUpPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
			int l_nIncrementalDayCnt=0;
			// This is the DEBT baseline; it stays 0 unless the download type is 3.
			int nMCXSEDEBTCurrentMaxTime=0;
			if(f_nDownLoadType==3)
			{	
				nMCXSEDEBTCurrentMaxTime = m_objMCXSEDataInfo.GetMCXSEDEBTMaxLastUpdateTime();
				// The decision reads the DEBT time info but writes the same shared
				// m_enumDownloadType field as the options method.
				if(-1 == FindIncrementalOrFull(nMCXSEDEBTCurrentMaxTime,m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo,
					m_stPrevTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref l_nIncrementalDayCnt))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessMCXSEDEBTScripMasters()"
						,"FindIncrementalOrFull() Failed", (short)15);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.INCREMENTAL)
				{
					IsAnyRecordDownload = true;
					if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo,l_nIncrementalDayCnt,ref m_enumDownloadType))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessMCXSEDEBTScripMasters()"
							,"CheckIncrementalRecords() Failed", (short)15);
						return -1;
					}
				}

			}
			else
				m_enumDownloadType = DownloadType.FULL;


			// Full path: the DEBT master is downloaded, the success is logged, and the file is
			// swapped in under the DEBT lock.
			if(m_enumDownloadType == DownloadType.FULL)
			{
				IsAnyRecordDownload = true;
				l_strFileName = "MCXSEDEBTScripMaster";
				if(-1 == DownloadMastersFile(l_strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
						"DownloadMastersFile() Failed, File : "+l_strFileName, (short)15);
					return -1;
				}
				

				WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
			
				// The DEBT lock object is separate from the options one, so the two masters are
				// not serialised against each other.
				lock(CMCXSE_DataInfo.m_objMREMCXSEDEBTScrip)
				{
					// If ReplaceFile reports -1, the downloaded DEBT file is copied over the main
					// file instead.
					if(-1 == CCommonFunctions.ReplaceFile((l_strAppStartUpPath+l_strFileName)))
					{
						CCommonFunctions.CopyFullDownloadedFileToMain((l_strAppStartUpPath+l_strFileName),l_strFileName);
					}
				}
			}


			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{				
				// The day files run from oldest to current. For example, a count of 2 applies
				// "1DayIncremental…" and then "CurrentDayIncremental…".
				for(int j=(l_nIncrementalDayCnt-1);j>=0;j--)
				{
					if(j==0)
						l_strFileName = "CurrentDayIncrementalMCXSEDEBTScripMaster.dat";
					else
						l_strFileName = j+"DayIncrementalMCXSEDEBTScripMaster.dat";

					long l_IntLen = 0;
					if(-1 == DownloadMastersFile(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
							"DownloadMastersFile() Failed , File : "+l_strFileName, (short)15);
						return -1;
					}
					if(-1 == GetFileSize(l_strFileName,out l_IntLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
							"GetFileSize() Failed, File : "+l_strFileName, (short)15);
						return -1;
					}
					// The downloaded size is checked against the DEBT record layout before the
					// records are applied.
					if(-1 == m_objMCXSEDataInfo.CheckMCXSEDEBTFileSizeIntegrity(l_IntLen))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()","CheckMCXSEDEBTFileSizeIntegrity() failed.",
							(short)15);
						return -1;
					}
					if(!File.Exists(l_strAppStartUpPath+l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
							"File not exists, File : "+l_strFileName, (short)15);
						return -1;
					}
					// This merges the day file into the DEBT master data, which updates the min
					// and max times read below.
					if(-1 == m_objMCXSEDataInfo.UpdateMCXSEDEBTScripMasterIncrementalFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()","InitialiseMCXSEDEBTScripMasterFTPFileInfo() failed.",
							(short)15);
						return -1;
					}
					// The DEBT max update time must be at least the value read before downloading.
					if(m_objMCXSEDataInfo.GetMCXSEDEBTMaxLastUpdateTime()<nMCXSEDEBTCurrentMaxTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()","MaxLastUpdateTime is less than OriginalMaxTime .",
							(short)15);
						return -1;
					}

					File.Delete(l_strAppStartUpPath+l_strFileName);

					// The max time here comes from the non-temp getter and the min time from the
					// temp getter. Both are compared with the per-day pair below.
					int nMCXSEDEBTLastUpdateTime = m_objMCXSEDataInfo.GetMCXSEDEBTMaxLastUpdateTime();
					int nMCXSEDEBTMinLastUpdateTime = m_objMCXSEDataInfo.GetTempMCXSEDEBTMinLastUpdateTime();

					// The slot mapping is the same as for options: j 0 matches CurrentDay, j 1 to
					// 6 match FirstDay to SixthDay, and any higher j has no check.
					if(j==0)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}

					if(j==1)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}

					if(j==2)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}

					if(j==3)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}

					if(j==4)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}

					if(j==5)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}

					if(j==6)
					{
						if((nMCXSEDEBTLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
							(nMCXSEDEBTMinLastUpdateTime!=m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessMCXSEDEBTScripMasters()",
								"File Integrity of Max and Min Time Failed,File :"+l_strFileName, (short)15);
							return -1;
						}
						WriteSuccessLog(l_strFileName,"ProcessMCXSEDEBTScripMasters()",m_stTerminalMastersTimeInfo.TerminalMCXSEDEBTScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}

				
				}

				// Here the DEBT master is packed once, after all day files are applied, and not
				// after each day.
				lock(CMCXSE_DataInfo.m_objMREMCXSEDEBTScrip)
				{
					l_strFileName = "MCXSEDEBTScripMaster";
					CDataLayer.DataLayer.PackFile(l_strFileName);	
				}
				

			}
			// A return of 0 also comes from an incremental run with no day files.
			return 0;
		}

	}
}
