/*
 * Brings the terminal's local LME metal scrip master and the spreads ring-kerb scrip master up to
 * date, with two routines that follow the same steps. Each one chooses a full or an incremental
 * download and records that choice in the shared field m_enumDownloadType. A full download fetches
 * one whole file and swaps it into place while holding a lock. An incremental download fetches day
 * files from the oldest to the current day, checks and merges each one, and then packs the master
 * while holding the same lock. Both routines return 0 on success and -1 at the first failed step,
 * after logging it.
 */
namespace BriroDor
{
    #region DECLARATIONS

    using System.IO;
    using System.Xml.Serialization;
    using System.Windows.Forms;

    using TickerPlant_Common;
	using TickerPlant_UI;
	using TickerPlant_Global;
	using TickerPlant_LME;
	using Microsoft.Win32;

	#endregion

	#region  MDI MAIN

	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region LME Metal ScripMaster
		/// <summary>
		/// Updates the plain metal master. The arguments "" and 0, passed to every m_objLMEDataInfo
		/// call here, select that master; the spreads routine below passes "SPREADS" and 1 instead.
		/// Any f_nDownLoadType other than MASTER_DOWNLOAD_REQTYPE skips the comparison and forces a
		/// full download.
		/// </summary>
		private short ProcessLMEMetalScripMasters(int f_nDownLoadType)
		{
			string struploadedFileName = "";
			// Downloaded files are expected in this folder. The existence check and the delete
			// join this path to the bare file name.
			string strTickerPlantDataPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
			int nIndex = 0;
			// Stays 0 unless this is a master download request. It is read only on the incremental
			// path, and that path can only be reached through such a request.
			int nTempFileMaxLastUpdateTime = 0;			
			
			if(f_nDownLoadType == (int)REQTYPE.MASTER_DOWNLOAD_REQTYPE)
			{
				// Newest last-update time among the records already held locally. It decides
				// between full and incremental, and it later serves as the floor that each merged
				// day file must reach.
				nTempFileMaxLastUpdateTime = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("", 0);
				// FindIncrementalOrFull compares the local time with the current and the previous
				// terminal time info. It writes both m_enumDownloadType and nIndex, the number of
				// day files to fetch. For example, nIndex 3 makes the loop below run for i = 2, 1,
				// 0.
				if(-1 == FindIncrementalOrFull(nTempFileMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo,
					ref m_enumDownloadType, ref nIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "FindIncrementalOrFull() Failed", MSGTYPE.ERROR);
					return -1;
				}

				// The && short-circuit calls CheckIncrementalRecords only when the mode is
				// INCREMENTAL. The mode is passed by ref, so this call may still change it before
				// the branches below read it.
				if((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo, nIndex, ref m_enumDownloadType)))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckIncrementalRecords() Failed", MSGTYPE.ERROR);
					return -1;
				}			
			}
			else
			{	
				m_enumDownloadType = DownloadType.FULL;
			}

			if(m_enumDownloadType == DownloadType.FULL)
			{
				struploadedFileName = "LMEMetalScripMaster";
				// The success entry logs the total record count from the current time info, not a
				// count taken from the downloaded file.
				if(-1 == DownloadMastersFile(struploadedFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() Failed, File :" + struploadedFileName, MSGTYPE.ERROR);
					return -1;
				}
				else
					WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				// Holds the same static lock object that the incremental pack uses. If ReplaceFile
				// returns -1, the downloaded file is copied over the main file instead.
				lock(CLMEDataInfo.m_objMRELMEMetalScrip)
				{
					if(-1 == CCommonFunctions.ReplaceFile(strTickerPlantDataPath + struploadedFileName))
						CCommonFunctions.CopyFullDownloadedFileToMain(strTickerPlantDataPath + struploadedFileName, struploadedFileName);
				}
			}
			
			if(m_enumDownloadType == DownloadType.INCREMENTAL) 
			{
				// Counts down so that older day files merge before newer ones, and the current-day
				// file comes last. If nIndex is 0 the loop body never runs, but PackFile below
				// still runs.
				for(int i = (nIndex - 1); i >= 0; i--)
				{
					// Index 0 maps to the current-day file. Any other index is put in front of the
					// name, so i = 2 gives "2DayIncrementalLMEMetalScripMaster.dat".
					if(i == 0)
						struploadedFileName = "CurrentDayIncrementalLMEMetalScripMaster.dat";
					else
						struploadedFileName = i.ToString() + "DayIncrementalLMEMetalScripMaster.dat";
					long lnFileSize = 0;

					if(-1 == DownloadMastersFile(struploadedFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() failed", MSGTYPE.ERROR);
						return -1;
					}
					// The file size must pass CheckLMEMetalFileSizeIntegrity before the file's
					// contents are merged. That check receives no master selector, so both
					// routines apply the same rule.
					if(-1 == GetFileSize(struploadedFileName, out lnFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "GetFileSize() failed", MSGTYPE.ERROR);
						return -1;
					}
					if(-1 == m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(lnFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckLMEMetalFileSizeIntegrity() failed", MSGTYPE.ERROR);
						return -1;
					}					
					if(!File.Exists(strTickerPlantDataPath + struploadedFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "File not exists", MSGTYPE.ERROR);
						return -1;
					}						
					// Merges this day file into the temporary data for the plain metal master.
					if (-1 == m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(struploadedFileName,"",0))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "InitialiseLMEMetalScripMasterFTPFileInfo() failed", MSGTYPE.ERROR);
						return -1;
					}
					
					// After the merge, the newest temporary update time must not be older than the
					// local maximum read at the start. If it is, the routine returns with the
					// downloaded file still on disk, because the delete comes after this check.
					if(m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("", 0) < nTempFileMaxLastUpdateTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "Condition(GetTempLMEMetalMaxLastUpdateTime) failed", MSGTYPE.ERROR);
						return -1;
					}
					
					// The file is removed before the min/max comparison, so a file that fails that
					// comparison is already gone when the routine returns -1.
					File.Delete(strTickerPlantDataPath + struploadedFileName);
					
					// The temporary minimum and maximum update times are compared with the
					// expected values for the day slot that i selects. Index 0 maps to the
					// CurrentDay fields, and 1 to 6 map to the FirstDay through SixthDay fields.
					int nMaxLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("", 0);
					int nMinLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime("", 0);
					
					// The current-day file must match CurrentDayMaxTime and CurrentDayMinTime
					// exactly. A mismatch on either value aborts the whole update.
					if(i == 0)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, File :" + struploadedFileName, MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					// The remaining blocks repeat the exact-match test for one day slot each. On
					// success each logs that day's record count from the current time info.
					if(i == 1)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 1", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(i == 2)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 2", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(i == 3)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 3", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(i == 4)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 4", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(i == 5)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 5", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					if(i == 6)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 6", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}

				// Once every day file has merged, the main master file is packed while holding the
				// lock that the full path uses for its swap.
				struploadedFileName = "LMEMetalScripMaster";
				lock(CLMEDataInfo.m_objMRELMEMetalScrip)
				{
					CDataLayer.DataLayer.PackFile(struploadedFileName);
				}
			}
			// Reached after either path finishes, or right away when the mode is neither FULL nor
			// INCREMENTAL.
			return 0;
		}
		#endregion
		#region LME Metal Spreads RingKerb ScripMaster
		/// <summary>
		/// Updates the spreads ring-kerb master with the same steps as the metal routine. It uses
		/// its own time info fields, file names and lock object, and it passes "SPREADS" and 1 to
		/// select its data. Most of its error entries carry the source name
		/// ProcessLMEMetalScripMasters(), so the message text and file name tell its entries apart.
		/// </summary>
		private short ProcessLMEMetalSpreadsRingKerbScripMasters(int f_nDownLoadType)
		{
			string struploadedFileName = "";
			string strTickerPlantDataPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
			int nIndex = 0;
			int nTempFileMaxLastUpdateTime = 0;			
			
			if(f_nDownLoadType == (int)REQTYPE.MASTER_DOWNLOAD_REQTYPE)
			{
				// Newest local update time of the spreads data. It plays the same two roles here
				// as in the metal routine: it drives the mode choice and acts as the floor for
				// each merge.
				nTempFileMaxLastUpdateTime = m_objLMEDataInfo.GetLMEMetalMaxLastUpdateTime("SPREADS", 1);
				// FindIncrementalOrFull writes the shared m_enumDownloadType and nIndex, so this
				// routine's choice replaces whatever the metal routine left in the field.
				if(-1 == FindIncrementalOrFull(nTempFileMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo,
					ref m_enumDownloadType, ref nIndex))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "FindIncrementalOrFull() Failed", MSGTYPE.ERROR);
					return -1;
				}

				if((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo, nIndex, ref m_enumDownloadType)))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckIncrementalRecords() Failed", MSGTYPE.ERROR);
					return -1;
				}			
			}
			else
			{	
				// Any request type other than a master download goes straight to a full download
				// of the spreads master.
				m_enumDownloadType = DownloadType.FULL;
			}

			if(m_enumDownloadType == DownloadType.FULL)
			{
				struploadedFileName = "LMEMetalSpreadsRingKerbScripMaster";
				if(-1 == DownloadMastersFile(struploadedFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalSpreadsRingKerbScripMasters()", "DownloadMastersFile() Failed, File :" + struploadedFileName, MSGTYPE.ERROR);
					return -1;
				}
				else
					WriteSuccessLog(struploadedFileName, "ProcessLMEMetalSpreadsRingKerbScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

				// Holds the spreads lock object, not the metal one, so the swap here and the swap
				// in the metal routine use different locks.
				lock(CLMEDataInfo.m_objMRELMEMetalSpreadsRingKerbScrip)
				{
					if(-1 == CCommonFunctions.ReplaceFile(strTickerPlantDataPath + struploadedFileName))
						CCommonFunctions.CopyFullDownloadedFileToMain(strTickerPlantDataPath + struploadedFileName, struploadedFileName);
				}
			}
			
			if(m_enumDownloadType == DownloadType.INCREMENTAL) 
			{
				// Fetches the day files oldest first, as in the metal routine. For nIndex 2 it
				// fetches "1DayIncrementalLMEMetalSpreadsRingKerbScripMaster.dat" and then the
				// current-day file.
				for(int i = (nIndex - 1); i >= 0; i--)
				{
					if(i == 0)
						struploadedFileName = "CurrentDayIncrementalLMEMetalSpreadsRingKerbScripMaster.dat";
					else
						struploadedFileName = i.ToString() + "DayIncrementalLMEMetalSpreadsRingKerbScripMaster.dat";
					long lnFileSize = 0;

					if(-1 == DownloadMastersFile(struploadedFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "DownloadMastersFile() failed", MSGTYPE.ERROR);
						return -1;
					}
					if(-1 == GetFileSize(struploadedFileName, out lnFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "GetFileSize() failed", MSGTYPE.ERROR);
						return -1;
					}
					// Uses the same size check as the metal routine; this call carries no
					// selector.
					if(-1 == m_objLMEDataInfo.CheckLMEMetalFileSizeIntegrity(lnFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "CheckLMEMetalFileSizeIntegrity() failed", MSGTYPE.ERROR);
						return -1;
					}					
					if(!File.Exists(strTickerPlantDataPath + struploadedFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "File not exists", MSGTYPE.ERROR);
						return -1;
					}						
					// Merges into the spreads temporary data, selected by "SPREADS" and 1.
					if (-1 == m_objLMEDataInfo.UpdateMetalScripMasterIncrementalFileInfo(struploadedFileName, "SPREADS", 1))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "InitialiseLMEMetalScripMasterFTPFileInfo() failed", MSGTYPE.ERROR);
						return -1;
					}
					
					// The merged maximum must reach the spreads maximum read at the start, or the
					// routine stops before deleting the file.
					if(m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS", 1) < nTempFileMaxLastUpdateTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLMEMetalScripMasters()", "Condition(GetTempLMEMetalMaxLastUpdateTime) failed", MSGTYPE.ERROR);
						return -1;
					}
					
					// Deleted before the min/max comparison, as in the metal routine.
					File.Delete(strTickerPlantDataPath + struploadedFileName);
					
					// Both values come from the spreads temporary data after the merge and are
					// compared exactly against this master's per-day fields.
					int nMaxLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMaxLastUpdateTime("SPREADS", 1);
					int nMinLastUpdateTime = m_objLMEDataInfo.GetLMEMetalTempMinLastUpdateTime("SPREADS", 1);
					
					if(i == 0)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, File :" + struploadedFileName, MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					if(i == 1)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 1", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(i == 2)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 2", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(i == 3)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 3", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(i == 4)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 4", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(i == 5)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 5", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					if(i == 6)
					{
						if((nMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (nMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLMEMetalScripMasters()", "File Integrity of Max and Min Time Failed, 6", MSGTYPE.ERROR);
							return -1;
						}
						WriteSuccessLog(struploadedFileName, "ProcessLMEMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}

				// Packs the spreads master under its own lock after the last day file merges. This
				// also runs when nIndex is 0.
				struploadedFileName = "LMEMetalSpreadsRingKerbScripMaster";
				lock(CLMEDataInfo.m_objMRELMEMetalSpreadsRingKerbScrip)
				{
					CDataLayer.DataLayer.PackFile(struploadedFileName);
				}
			}
			// Returns 0 whenever no step has failed.
			return 0;
		}
		#endregion		
	}

	#endregion
}
