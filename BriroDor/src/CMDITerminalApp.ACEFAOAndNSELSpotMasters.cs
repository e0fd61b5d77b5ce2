/*
 * Brings the ACE FAO and NSEL Spot scrip master files on disk up to date with the server for the
 * terminal form. Each scrip routine reads the current max last-update time from its data object.
 * FindIncrementalOrFull and CheckIncrementalRecords then pick a download type into the shared
 * m_enumDownloadType field. The routine either downloads one full file and swaps it in for the
 * live master, or downloads a run of per-day incremental files and checks each one's size and time
 * range against the expected values in m_stTerminalMastersTimeInfo. Each step logs and returns -1
 * on the first failure and 0 on success, and ProcessNSELSpotMasters wraps the NSEL routine, then
 * merges and writes the result.
 */
#region Directives
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration.Install;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_ACE;
using TickerPlant_NSEL;
#endregion
namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form 
	{
		#region DownloadMastersHandling
		
		//Miscellaneous to Download ACE FAO Scrip Master
		private short ProcessACEFAOScripMasters()
		{
			// Stays empty on the incremental path until the loop names each day file; on the full
			// path it is set before any download is attempted.
			string strFileName = ""; 
			string szFile;
			// Folder holding both the live masters and the downloaded files; it ends in a
			// backslash so a bare file name can be appended, as the File.Exists, File.Delete and
			// File.Replace calls do.
			szFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\";
			// Filled through ref by FindIncrementalOrFull; on the incremental path it is the
			// number of day files to fetch, so 3 means the files for counts 2, 1 and the current
			// day.
			int iNoOfRecords =0;
			//1. Find max last update time
			int iMaxLastUpdateTimeOriginalNow;
			// Captured before anything is downloaded so that each new file can be checked later
			// not to carry an older max last-update time than the master already had.
			iMaxLastUpdateTimeOriginalNow = m_objACEDataInfo.GetACEFAOMaxLastUpdateTime();
			//2. Using the above value find where incremental or full will be downloaded.
			if(-1 == FindIncrementalOrFull(iMaxLastUpdateTimeOriginalNow,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo,m_stPrevTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref iNoOfRecords))
			{
				// FindIncrementalOrFull receives the present max time plus the current and
				// previous terminal time info, and writes the chosen type into the shared
				// m_enumDownloadType field, so the tests below see the choice made for this
				// master, not an earlier one.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"FindIncrementalOrFull() Failed.",15);
				return -1;
			}
			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				// CheckIncrementalRecords takes the type by ref and may change it, so the tests
				// that follow read the field again instead of relying on the incremental choice
				// made above.
				if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo,iNoOfRecords,ref m_enumDownloadType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"CheckIncrementalRecords() Failed.",15);
					return -1;
				}
			}
			// For FULLMAX the method sets a name and returns 0 at once, so no file is downloaded
			// and the live master stays as it was.
			if(m_enumDownloadType==DownloadType.FULLMAX)
			{
				strFileName = "FullMaxACEFAOScripMaster.dat";
				return 0;
			}
			//download masters file
			if(m_enumDownloadType==DownloadType.FULL)
			{
				// For FULL the whole master comes down under its own file name and replaces the
				// live master only after the checks below pass.
				strFileName = "FTPACEFAOScripMaster.dat";
			}
			if(m_enumDownloadType==DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
			{
				long lFileSize=0;
				// A failure from here up to the swap returns -1 with the live master untouched,
				// because the replacement happens only after the download, size and existence
				// checks.
				if(-1 == DownloadMastersFile(strFileName))
				{	
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"Download of ACE FAO Scrip Master Failed, File :"+strFileName,15);
					return -1;
				}
				// The logged count is the expected TotalNoOfRecords from the time info, written
				// once the download returns and before the size check has run.
				WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
				if(-1 == GetFileSize(strFileName, out lFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"GetFileSize() failed." ,15);
					return -1;
				}
				// The downloaded byte size is handed to the data object for its integrity check; a
				// -1 stops the method before the swap.
				if(-1 == m_objACEDataInfo.CheckFileSizeIntegrityACEScrip(lFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"CheckFileSizeIntegrityACEScrip() failed." ,15);
					return -1;
				}
				// Confirms the file sits in the masters folder under the expected name, since the
				// swap below addresses it by that full path.
				if(!File.Exists(szFile + strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File not exists." ,15);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.FULLMAX)
				{
					if(-1 == m_objACEDataInfo.InitialiseACEFAOScripMasterFTPFileInfo(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"InitialiseACEFAOScripMasterFTPFileInfo() Failed, File :"+strFileName ,15);
						return -1;
					}
					if(m_objACEDataInfo.GetACEFAOTempMaxLastUpdateTime() < iMaxLastUpdateTimeOriginalNow)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"MaxLastUpdateTime is less than OriginalMaxTime." ,15);
						return -1;
					}
					File.Delete(szFile+strFileName);
				}
				else if(m_enumDownloadType == DownloadType.FULL)
				{
					// Clearing the held scrip info and disposing the shared reader come first
					// because File.Replace cannot overwrite ACEFAOScripMaster.dat while a stream
					// still holds it open.
					m_objACEDataInfo.CleanUpFAOScripInfo();
					CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO.Dispose();
					// File.Replace moves the downloaded file over the live master, so the
					// FTP-named file is gone afterwards; the null argument keeps no backup, and
					// the call throws rather than returning -1 if either file is missing.
					File.Replace(szFile + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\ACEFAOScripMaster.dat", null);
					// Reopen the shared reader stream on the new master so later scrip reads use
					// the swapped-in file, under TERMINAL_APP_STARTUP_PATH as it was replaced.
					CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().l_ReadFileACEFAO = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\ACEFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
					// Reloads the master file info by its plain name after the swap, so the max
					// time checked next belongs to the new file.
					if(-1 == m_objACEDataInfo.InitialiseACEFAOScripMasterFileInfo("ACEFAOScripMaster.dat"))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"InitialiseACEFAOScripMasterFileInfo() Failed, File :"+strFileName ,15);
						return -1;
					}
					// Rejects a full master whose max last-update time is older than the one
					// captured at the start: 1000 before and 990 now fails, equal values pass. By
					// this point the old file has already been replaced.
					if(m_objACEDataInfo.GetACEFAOMaxLastUpdateTime() < iMaxLastUpdateTimeOriginalNow)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"MaxLastUpdateTime is less than OriginalMaxTime." ,15);
						return -1;
					}
				}
			}
			else
			{
				// Walks the day files from the highest count down to 0, so with iNoOfRecords = 3
				// it fetches 2DayIncremental, then 1DayIncremental, then CurrentDayIncremental;
				// with 0 the loop body never runs and the method returns 0.
				for(int iCnt = iNoOfRecords-1; iCnt >= 0; iCnt--)
				{	
					if(iCnt == 0)
						strFileName = "CurrentDayIncrementalACEFAOScripMaster.dat";
					else
						strFileName = iCnt +"DayIncrementalACEFAOScripMaster.dat";
					long lFileSize=0;
					// Each day file passes the same download, size, existence and load checks as
					// the full file; any failure returns -1 after the files for higher counts have
					// already been processed.
					if(-1 == DownloadMastersFile(strFileName))
					{	
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"DownloadMastersFile() Failed, File :"+strFileName,15);
						return -1;
					}
					if(-1 == GetFileSize(strFileName, out lFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"GetFileSize() Failed, File :"+strFileName ,15);
						return -1;
					}
					if(-1 == m_objACEDataInfo.CheckFileSizeIntegrityACEScrip(lFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"CheckFileSizeIntegrityACEScrip() Failed, File :"+strFileName,15);
						return -1;
					}
					if(!File.Exists(szFile + strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File not exists." ,15);
						return -1;
					}
					// The day file is loaded through the FTP-file initialiser, and the temp max
					// and min times read afterwards are compared with this file's expected values.
					if(-1 == m_objACEDataInfo.InitialiseACEFAOScripMasterFTPFileInfo(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"InitialiseACEFAOScripMasterFTPFileInfo() Failed, File :"+strFileName,15);
						return -1;
					}
					// The same not-older rule as the full path, applied to each day file against
					// the time captured at the start.
					if(m_objACEDataInfo.GetACEFAOTempMaxLastUpdateTime() < iMaxLastUpdateTimeOriginalNow)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"MaxLastUpdateTime is less than OriginalMaxTime" ,15);
						return -1;
					}
					// The day file is removed before the time range checks, so a failed check
					// below leaves no downloaded file on disk.
					File.Delete(szFile+strFileName);
					// Both times are read after the delete, from the data object rather than from
					// the file.
					int iTempMaxLastUpdateTime = m_objACEDataInfo.GetACEFAOTempMaxLastUpdateTime();
					int iTempMinLastUpdateTime = m_objACEDataInfo.GetACEFAOTempMinLastUpdateTime();
					// Only counts 0 to 6 have an expected max and min pair and record count in the
					// time info; the pair for the current count must equal the file's temp times
					// exactly, e.g. count 0 is compared with CurrentDayMaxTime and
					// CurrentDayMinTime.
					if(iCnt == 0)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						// On a match the logged count is the expected record count for that day
						// from the time info, not a count taken from the file.
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					if(iCnt == 1)
					{
						// Count 1 is the file named 1DayIncrementalACEFAOScripMaster.dat and is
						// checked against the FirstDay pair.
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(iCnt == 2)
					{
						// Count 2 is checked against the SecondDay pair; a mismatch in either the
						// max or the min ends the method with -1.
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(iCnt == 3)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(iCnt == 4)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(iCnt == 5)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					// Count 6, file 6DayIncrementalACEFAOScripMaster.dat, is the highest count
					// with an expected pair.
					if(iCnt == 6)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessACEFAOScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessACEFAOScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalACEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}	
			}
			// Reached after a full swap, after FULLMAX's early exit is skipped, or after every day
			// file has passed its checks.
			return 0;
		}
		//Miscellaneous to Download NSEL Spot Masters.
		private short ProcessNSELSpotMasters()
		{

			// The scrip step must succeed before the temp info is merged into the main info and
			// written out; the three run in this order and the first -1 ends the chain.
			if(-1 == ProcessNSELSpotScripMasters())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessNSELSpotMasters()" ,"ProcessNSELSpotScripMasters() Failed",15);
				return -1;
			}
			// This merge also runs when the scrip step returned 0 without downloading anything, as
			// it does for FULLMAX, so the merge and write happen in that case too.
			if(-1 ==m_objNSELDataInfo.AddOrUpdateTempToMainNSELSPOTScripFileInfo())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessNSELSpotMasters()" ,"AddOrUpdateTempToMainNSELSPOTScripFileInfo() Failed",15);
				return -1;
			}
			// Writing comes after the merge so the output holds the merged scrip info.
			if(-1 == m_objNSELDataInfo.WriteNSELSPOTScrip())
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessNSELSpotMasters()" ,"WriteNSELSPOTScrip Failed",15);
				return -1;		
			}	
			// Logged only after all three steps returned something other than -1.
			CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP," ProcessNSELSpotMasters()" ,"NSEL Spot Masters successfully downloaded.",15);
			return 0;
		}
		//MISC to process NSEL Spot Scrip Master Information File.
		private short ProcessNSELSpotScripMasters()
		{
			string strFileName = ""; 
			string szFile;
			// Same folder as the ACE FAO routine; downloaded NSEL files and the live
			// NSELSPOTScripMaster.dat sit side by side in it.
			szFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\";
			int iNoOfRecords =0;
			//1. Find max last update time
			int iMaxLastUpdateTimeOriginalNow;
			// Same flow as the ACE FAO routine, using the NSEL data object, the NSEL Spot time
			// info and the NSELSPOT file names; this starting time is the lower bound for every
			// file checked below.
			iMaxLastUpdateTimeOriginalNow = m_objNSELDataInfo.GetNSELSPOTMaxLastUpdateTime();
			//2. Using the above value find where incremental or full will be downloaded.
			if(-1 == FindIncrementalOrFull(iMaxLastUpdateTimeOriginalNow,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo,m_stPrevTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo,ref m_enumDownloadType,ref iNoOfRecords))
			{
				// m_enumDownloadType is shared with the ACE FAO routine, so the value written here
				// replaces whatever that routine left behind.
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"FindIncrementalOrFull() Failed.",15);
				return -1;
			}
			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				// The type is passed by ref and may be changed, so the FULL and FULLMAX tests
				// below read it afresh.
				if(-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo,iNoOfRecords,ref m_enumDownloadType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"CheckIncrementalRecords() Failed.",15);
					return -1;
				}
			}
			// FULLMAX returns 0 at once without downloading, and ProcessNSELSpotMasters still goes
			// on to merge and write.
			if(m_enumDownloadType==DownloadType.FULLMAX)
			{
				strFileName = "FullMaxNSELSPOTScripMaster.dat";
				return 0;
			}

			if(m_enumDownloadType==DownloadType.FULL)
			{
				strFileName = "FTPNSELSPOTScripMaster.dat";
			}
			if(m_enumDownloadType==DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
			{
				long lFileSize=0;
				// Any failure up to the swap returns -1 with the live NSEL master untouched.
				if(-1 == DownloadMastersFile(strFileName))
				{	
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"Download of NSEL Spot Scrip Master Failed, File :"+strFileName,15);
					return -1;
				}
				// Logs the expected TotalNoOfRecords for the NSEL Spot master before the size
				// check has run.
				WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
				if(-1 == GetFileSize(strFileName, out lFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"GetFileSize() failed." ,15);
					return -1;
				}
				// The NSEL data object judges the downloaded byte size; a -1 stops the method
				// before the swap.
				if(-1 == m_objNSELDataInfo.CheckFileSizeIntegrityNSELScrip(lFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"CheckFileSizeIntegrityNSELScrip() failed." ,15);
					return -1;
				}
				if(!File.Exists(szFile + strFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File not exists." ,15);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.FULLMAX)
				{
					if(-1 == m_objNSELDataInfo.InitialiseNSELSPOTScripMasterFTPFileInfo(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"InitialiseNSELSPOTScripMasterFTPFileInfo() Failed, File :"+strFileName ,15);
						return -1;
					}
					if(m_objNSELDataInfo.GetNSELSPOTTempMaxLastUpdateTime() < iMaxLastUpdateTimeOriginalNow)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"MaxLastUpdateTime is less than OriginalMaxTime." ,15);
						return -1;
					}
					File.Delete(szFile+strFileName);
				}
				else if(m_enumDownloadType == DownloadType.FULL)
				{
					// The held scrip info is cleared and the reader disposed first because
					// File.Replace cannot overwrite NSELSPOTScripMaster.dat while a stream still
					// holds it open.
					m_objNSELDataInfo.CleanUpSPOTScripInfo();
					CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT.Dispose();
					// Moves the downloaded file over the live master with no backup, so
					// FTPNSELSPOTScripMaster.dat no longer exists afterwards.
					File.Replace(szFile + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\NSELSPOTScripMaster.dat", null);
					// Reopen the reader on the new master, under the startup path as replaced.
					CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\NSELSPOTScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
					// Reloads the main file info from the swapped-in master so the max time tested
					// next comes from the new file.
					if(-1 == m_objNSELDataInfo.InitialiseNSELSPOTScripMasterFileInfo("NSELSPOTScripMaster.dat"))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"InitialiseNSELSPOTScripMasterFileInfo() Failed, File :"+strFileName ,15);
						return -1;
					}
					// The new master's max time may equal the starting value but not be lower, or
					// -1 is returned after the swap has already happened.
					if(m_objNSELDataInfo.GetNSELSPOTMaxLastUpdateTime() < iMaxLastUpdateTimeOriginalNow)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"MaxLastUpdateTime is less than OriginalMaxTime." ,15);
						return -1;
					}
				}
			}
			else
			{
				// With iNoOfRecords = 2 this fetches 1DayIncrementalNSELSPOTScripMaster.dat first,
				// then CurrentDayIncrementalNSELSPOTScripMaster.dat.
				for(int iCnt = iNoOfRecords-1; iCnt >= 0; iCnt--)
				{	
					if(iCnt == 0)
						strFileName = "CurrentDayIncrementalNSELSPOTScripMaster.dat";
					else
						strFileName = iCnt +"DayIncrementalNSELSPOTScripMaster.dat";
					long lFileSize=0;
					if(-1 == DownloadMastersFile(strFileName))
					{	
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"DownloadMastersFile() Failed, File :"+strFileName,15);
						return -1;
					}
					if(-1 == GetFileSize(strFileName, out lFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"GetFileSize() Failed, File :"+strFileName ,15);
						return -1;
					}
					if(-1 == m_objNSELDataInfo.CheckFileSizeIntegrityNSELScrip(lFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"CheckFileSizeIntegrityNSELScrip() Failed, File :"+strFileName,15);
						return -1;
					}
					if(!File.Exists(szFile + strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File not exists." ,15);
						return -1;
					}
					// The day file goes through the FTP-file initialiser, which supplies the temp
					// max and min times compared below.
					if(-1 == m_objNSELDataInfo.InitialiseNSELSPOTScripMasterFTPFileInfo(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"InitialiseNSELSPOTScripMasterFTPFileInfo() Failed, File :"+strFileName,15);
						return -1;
					}
					if(m_objNSELDataInfo.GetNSELSPOTTempMaxLastUpdateTime() < iMaxLastUpdateTimeOriginalNow)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"MaxLastUpdateTime is less than OriginalMaxTime" ,15);
						return -1;
					}
					// Deleted before the time range comparison, so a mismatch below leaves no
					// downloaded file behind.
					File.Delete(szFile+strFileName);
					int iTempMaxLastUpdateTime = m_objNSELDataInfo.GetNSELSPOTTempMaxLastUpdateTime();
					int iTempMinLastUpdateTime = m_objNSELDataInfo.GetNSELSPOTTempMinLastUpdateTime();
					// As in the ACE FAO loop, each count from 0 to 6 has its own expected max and
					// min pair, both of which must match the file's temp times exactly.
					if(iCnt == 0)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					if(iCnt == 1)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(iCnt == 2)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(iCnt == 3)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(iCnt == 4)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(iCnt == 5)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					if(iCnt == 6)
					{
						if(iTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
							iTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP,"ProcessNSELSpotScripMasters()" ,"File Integrity of Max and Min Time Failed, File :"+strFileName,15);
							return -1;
						}
						WriteSuccessLog(strFileName,"ProcessNSELSpotScripMasters()" ,m_stTerminalMastersTimeInfo.TerminalNSELSpotScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}	
			}
			// Returns 0 after a full swap or after every day file in the run has matched its
			// expected times.
			return 0;
		}
		#endregion
	}
}
