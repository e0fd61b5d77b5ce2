/*
 * Brings the BURSAMALAYSIA commodity spread scrip master up to date on the terminal, and runs the
 * financial FAO master steps in order. The spread method compares the stored max update time with
 * the terminal's time info through FindIncrementalOrFull and CheckIncrementalRecords. Those calls
 * set the shared m_enumDownloadType and the number of day files. In FULLMIN mode one full file is
 * downloaded, size-checked, swapped in for the main master file and reloaded. In the incremental
 * path each day file is downloaded, checked, loaded as temp data, matched against the expected max
 * and min times, and then deleted. Both methods return 0 on success, or -1 after logging the first
 * step that fails.
 */
using System;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Data.OleDb;
using TickerPlant_Common;
using TickerPlant_UI;
using Tickerplant_SpreadSymbol;
using TickerPlant_NSE;
using TickerPlant_BSEINX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_NSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using TickerPlant_LIFFE;
using TickerPlant_NSEL;
using TickerPlant_SMX;
using TickerPlant_GBOT;

using TickerPlant_TPContributors;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_CME;
using TickerPlant_DowJonesNews;
using TickerPlant_AgriWatch;
using TickerPlant_BFX;
using TickerPlant_CCIL;
using TickerPlant_SGX;
using NorviNor;
using TickerPlant_MutualFund;
using TickerPlant_DGCX;
using TickerPlant_GlobalIndices;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_Insurance;
using TickerPlant_MCX_SE;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_CMOTSNews;
using TickerPlant_MoneyMarket;
using TickerPlant_TPContentsNews;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_USE;
using TickerPlant_ICEX;
using TickerPlant_ECOIND;
using TickerPlant_Global;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TorveZo;
using TordaVia;
using VelviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	/// <summary>
	/// Summary description for CMDITerminalApp.
	/// </summary>
	/// 
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		#region Private Functions
		/// <summary>
		/// Returns 0 on success and -1 at the first failing step, each failure writing an error log
		/// entry that names this method. It reads and changes the shared m_enumDownloadType. It
		/// reads the time info in m_stTerminalMastersTimeInfo and m_stPrevTerminalMastersTimeInfo,
		/// and loads data through m_objBURSAMALAYSIADataInfo.
		/// </summary>
		private short ProcessBursaMalaysiaCommoditySpreadScripMasters()
		{
			// Stays empty until the download mode picks a full file name; the incremental loop
			// sets a new name on each pass.
			string l_szCurrentMasterFileName = "";
			// Folder the downloaded files are expected in; the existence checks, deletes and the
			// replace below all build their paths from it.
			string l_MasterFileAbsolutePath =CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\";
			int l_iNoOfFiles = 0;
			// Latest update time held before this run. Every file loaded later must reach at least
			// this max time, so the held data never moves back in time.
			int l_iOriginalMaxTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADMaxLastUpdateTime();
			// Sets the download mode and the number of incremental day files through its ref
			// arguments, working from the current and previous terminal time info.
			if(-1 == FindIncrementalOrFull(l_iOriginalMaxTime,
				m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo,
				m_stPrevTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo,
				ref m_enumDownloadType, ref l_iNoOfFiles))
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
					"FindIncrementalOrFull() Failed.",15);
				return -1;
			}
			// CheckIncrementalRecords gets the mode by ref and may change it, which is why the
			// mode is tested again afterwards by separate ifs rather than by else branches.
			if(m_enumDownloadType == DownloadType.INCREMENTAL)
			{
				if(-1 == CheckIncrementalRecords(
					m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo,
					l_iNoOfFiles, ref m_enumDownloadType))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
					"CheckIncrementalRecords() Failed.",15);
					return -1;
				}
			}
			// With FULLMAX the method stops here with 0, so no file is fetched in that mode.
			if(m_enumDownloadType == DownloadType.FULLMAX)
			{
				l_szCurrentMasterFileName = "FullMaxBURSAMALAYSIACommoditySPREADScripMaster.dat";
				return 0;
			}
			if(m_enumDownloadType == DownloadType.FULLMIN)
			{
				// A full minimum download is one file holding the whole master, in place of the
				// per-day files.
				l_szCurrentMasterFileName = "FTPBURSAMALAYSIACommoditySPREADScripMaster.dat";
			}
			// A full download handles one file; every other mode value goes to the per-day loop in
			// the else branch.
			if(m_enumDownloadType == DownloadType.FULLMIN || m_enumDownloadType == DownloadType.FULLMAX)
			{
				long l_lSize = 0;
				if(-1 == DownloadMastersFile(l_szCurrentMasterFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
						"Download of BURSAMALAYSIA Commodity SPREAD Scrip Master Failed, File : "+l_szCurrentMasterFileName,15);
					return -1;
				}
				// Logs the downloaded file with the total record count from the terminal time
				// info; this is written before the size and existence checks run.
				WriteSuccessLog(l_szCurrentMasterFileName, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
					m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
				// The size is read from the downloaded file and passed to the data object's
				// integrity check, so a short or damaged transfer is rejected before the main
				// master is touched.
				if(-1 == GetFileSize(l_szCurrentMasterFileName,out l_lSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
						"GetFileSize() failed.",15);
					return -1;
				}
				if(-1 == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIACommoditySPREAD(l_lSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
						"CheckFileSizeIntegrityBURSAMALAYSIACommoditySPREAD() failed.",15);
					return -1;
				}
				// The download and size calls take only the file name; this check builds the full
				// path in the masters folder to make sure the file is really there.
				if(!System.IO.File.Exists(l_MasterFileAbsolutePath+l_szCurrentMasterFileName))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
						"File not exists.",15);
					return -1;
				}
				if(m_enumDownloadType == DownloadType.FULLMAX)
				{
					if(-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommoditySPREADScripMasterFTPFileInfo(l_szCurrentMasterFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"InitialiseBURSAMALAYSIAcOMMODITYSPREADScripMasterFTPFileInfo() Failed, File : "+l_szCurrentMasterFileName,15);
						return -1;
					}
					if(m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADTempMaxLastUpdateTime() < l_iOriginalMaxTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"MaxLastUpdateTime is less than OriginalMaxTime.File :"+l_szCurrentMasterFileName,15);
						return -1;
					}
                    System.IO.File.Delete(l_MasterFileAbsolutePath + l_szCurrentMasterFileName);
				}
				else if(m_enumDownloadType == DownloadType.FULLMIN)
				{
					// Clears the in-memory spread data and closes the shared reader stream first;
					// Windows does not let File.Replace overwrite a file that an open stream still
					// holds.
					m_objBURSAMALAYSIADataInfo.CleanupBURSAMALAYSIACOMMODITYSPREAD();
					CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIASPREAD.Dispose();
					// Swaps the downloaded file in as the main master in one step; the null backup
					// argument means no backup copy is kept, and the downloaded file name no
					// longer exists afterwards.
					System.IO.File.Replace(l_MasterFileAbsolutePath+l_szCurrentMasterFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\MarketViewTerminalMasters\\BURSAMALAYSIACommoditySPREADScripMaster.dat", 
						null);
					// The reader stream is reopened on the replaced main file so later lookups
					// read the new content; the path is built from TERMINAL_APP_STARTUP_PATH.
					CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIASPREAD = new System.IO.FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\BURSAMALAYSIACommoditySPREADScripMaster.dat",System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
					// Reloads the in-memory data from the new main file. Unlike the incremental
					// path this fills main data rather than temp data, so the check below reads
					// the main max time.
					if(-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommoditySPREADScripMasterFileInfo("BURSAMALAYSIACommoditySPREADScripMaster.dat"))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"InitialiseBURSAMALAYSIACommoditySPREADScripMasterFileInfo() Failed, File : "+l_szCurrentMasterFileName,15);
						return -1;
					}
					// A full file whose max time is below the time held before the run counts as
					// failure; by this point the main file has already been replaced.
					if(m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADMaxLastUpdateTime()<l_iOriginalMaxTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"MaxLastUpdateTime is less than OriginalMaxTime.File : "+l_szCurrentMasterFileName,15);
						return -1;
					}
				}
			}
			else
			{
				// Counts down so the current-day file is handled last. For example, with
				// l_iNoOfFiles = 3 it fetches 2DayIncremental..., then 1DayIncremental..., then
				// CurrentDayIncremental.... With 0 files the loop body never runs and the method
				// returns 0.
				for(int i=l_iNoOfFiles-1; i>=0; i--)
				{
					if(i == 0)
					{
						l_szCurrentMasterFileName = "CurrentDayIncrementalBURSAMALAYSIACommoditySPREADScripMaster.dat";
					}
					else
					{
						// Files after the current day are named by prefixing the loop index, so
						// index 4 gives
						// 4DayIncrementalBURSAMALAYSIACommoditySPREADScripMaster.dat.
						l_szCurrentMasterFileName = i+"DayIncrementalBURSAMALAYSIACommoditySPREADScripMaster.dat";
					}
					long l_lSize = 0;
					if(-1 == DownloadMastersFile(l_szCurrentMasterFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()","DownloadMastersFile() Failed, File : "+l_szCurrentMasterFileName,15);
						return -1;
					}
					if(-1 == GetFileSize(l_szCurrentMasterFileName,out l_lSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"GetFileSize() Failed",15);
						return -1;
					}
					// Each day file goes through the same size integrity check as a full file
					// before it is loaded.
					if(-1 == m_objBURSAMALAYSIADataInfo.CheckFileSizeIntegrityBURSANALAYSIACommoditySPREAD(l_lSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"CheckFileSizeIntegrityBURSAMALAYSIACommoditySPREAD() Failed",15);
						return -1;
					}
					if(!System.IO.File.Exists(l_MasterFileAbsolutePath+l_szCurrentMasterFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"File not exists, File :"+l_szCurrentMasterFileName,15);
						return -1;
					}
					// Loads the day file as temp data; the temp max and min times read below come
					// from this load.
					if(-1 == m_objBURSAMALAYSIADataInfo.InitialiseBURSAMALAYSIACommoditySPREADScripMasterFTPFileInfo(l_szCurrentMasterFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"InitialiseBURSAMALAYSIACommoditySPREADScripMasterFTPFileInfo() Failed, File : "+l_szCurrentMasterFileName,15);
						return -1;
					}
					// Each day file must also reach the time held before the run, in the same way
					// as a full file.
					if(m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADTempMaxLastUpdateTime() < l_iOriginalMaxTime)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							"MaxLastUpdateTime is less than OriginalMaxTime, File :"+l_szCurrentMasterFileName,15);
						return -1;
					}
                    // The file is removed once it is loaded and before the per-day time checks, so
                    // it is gone even when one of those checks fails.
                    System.IO.File.Delete(l_MasterFileAbsolutePath + l_szCurrentMasterFileName);
					int l_iMaxTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADTempMaxLastUpdateTime();
					int l_iMinTime = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAComoditySPREADTempMinLastUpdateTime();
					// Index i picks which per-day max time, min time and record count in the
					// terminal time info the file must match: 0 is CurrentDay, 1 FirstDay, and so
					// on up to 6 for SixthDay. Both times must be equal to the stored values, not
					// just fall inside a range.
					if(i == 0)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						// The success log takes the expected record count for that day from the
						// terminal time info, not a count read from the file.
						WriteSuccessLog(l_szCurrentMasterFileName, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
					}
					// Same match as for the current day, using the FirstDay max time, min time and
					// record count.
					if(i == 1)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						WriteSuccessLog(l_szCurrentMasterFileName,"ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
					}
					if(i == 2)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						WriteSuccessLog(l_szCurrentMasterFileName,"ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
					}
					if(i == 3)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						WriteSuccessLog(l_szCurrentMasterFileName,"ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
					}
					if(i == 4)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						WriteSuccessLog(l_szCurrentMasterFileName,"ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
					}
					if(i == 5)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						WriteSuccessLog(l_szCurrentMasterFileName,"ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
					}
					// Index 6 takes the SixthDay values, the highest day held in the terminal time
					// info.
					if(i == 6)
					{
						if(l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime
							|| l_iMinTime != m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBursaMalaysiaCommoditySpreadScripMasters()",
								"File Integrity of Max and Min Time Failed, File : "+l_szCurrentMasterFileName,15);
							return -1;
						}
						WriteSuccessLog(l_szCurrentMasterFileName,"ProcessBursaMalaysiaCommoditySpreadScripMasters()",
							m_stTerminalMastersTimeInfo.TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
					}
				}
			}
			// Reached after a full minimum swap or after every day file has been loaded and
			// matched.
			return 0;
		}

        /// <summary>
        /// Method to process BursaMalaysia Financial FAO masters.
        /// </summary>
        /// <returns></returns>
        private short ProcessBursaMalaysiaFinancialFAOMasters()
        {
            // Runs the FAO scrip master download first; it must finish before the temp data it
            // fills is merged into the main data below.
            if (-1 == ProcessBursaMalaysiaFinancialFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialFAOMasters()",
                    "ProcessBursaMalaysiaFinancialFAOScripMasters() Failed",
                    15);
                return -1;
            }

            // Merges the temp FAO data into the main data; the write below only runs after this,
            // so it saves the combined set.
            if (-1 == m_objBURSAMALAYSIADataInfo.AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialFAOMasters()",
                    "AddOrUpdateTempToMainBURSAMALAYSIAFINANCIALFAOScripFileInfo() Failed",
                    15);
                return -1;
            }

            // Saves the merged FAO scrip data; a failure here still leaves the merge done in
            // memory.
            if (-1 == m_objBURSAMALAYSIADataInfo.WriteBURSAMALAYSIAFINANCIALFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialFAOMasters()",
                    "WriteBURSAMALAYSIAFINANCIALFAOScrip() Failed",
                    15);
                return -1;
            }

            // The success entry is written only when all three steps have returned something other
            // than -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBursaMalaysiaFinancialFAOMasters()",
                "BURSAMALAYSIA Financial FAO Masters Successfully Downloaded.", 15);

            return 0;
        }
		#endregion

	}
}
