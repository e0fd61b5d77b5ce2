/*
 * Brings the GBOT FAO scrip master, the GBOT index master and the BFX FAO masters up to date from
 * downloaded master files. Each method returns 0 on success or -1 once a step fails, and every
 * step that fails is logged first. Each GBOT method first reads the highest last-update time that
 * m_objGBOTDataInfo already holds. It then lets FindIncrementalOrFull and CheckIncrementalRecords
 * set the shared m_enumDownloadType field, and takes either a full path or an incremental path.
 * The full path downloads one file, checks it and puts it in place of the master in the startup
 * path's MarketViewTerminalMasters folder. The incremental path downloads one file per day, loads
 * each, checks its min and max update times against the per-day values in
 * m_stTerminalMastersTimeInfo, and deletes it.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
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
using System.IO;
using Microsoft.Win32;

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
using VelviNor;
using TordaVia;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
    //Main Application class,inherits Form class.
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Updates the GBOT FAO scrip master and returns 0, or -1 after logging the step that
        /// failed. The method writes m_enumDownloadType, a field that is not local to this call, so
        /// after return that field holds this master's decision. Any caller that reads it later
        /// sees the decision for this master, not for another one.
        /// </summary>
        private short ProcessGBOTFAOScripMasters()
        {
            // Despite the m_ prefix these four are locals, so nothing carries over between calls.
            // The path ends in a backslash, so a bare file name can be appended to it, as the
            // File.Exists, Delete and Replace calls below do.
            string m_strDownloadFileName = "";
            string m_strDownLoadPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int m_iNoOfDownloadRequired = 0;
            // Read before anything new is loaded, so this is the top update time of the data
            // already on the terminal. Every later check rejects a loaded file whose max time
            // falls below it. Example: held data tops out at 500 and a downloaded file tops out at
            // 480, so the call returns -1.
            int m_iOriginalMaxLastUpdateTime = m_objGBOTDataInfo.GetGBOTFAOMaxLastUpdateTime();

            // FindIncrementalOrFull compares the held max time with the current and the previous
            // terminal time info for this master. It writes back, by ref, both the download type
            // and the number of day files needed. A -1 here ends the call before any download.
            if (-1 == FindIncrementalOrFull(m_iOriginalMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref m_iNoOfDownloadRequired))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOScripMasters()", "FindIncrementalOrFull() Failed ", 15);
                return -1;
            }

            // Only an INCREMENTAL decision is re-checked against the expected record counts.
            // Because the type is passed by ref, CheckIncrementalRecords can replace the decision
            // before the branches below read it. The && keeps it from running for any other type.
            if ((DownloadType.INCREMENTAL == m_enumDownloadType) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo, m_iNoOfDownloadRequired, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTFAOScripMasters()", "CheckIncrementalRecords() Failed", 15);
                return -1;
            }

            // With FULLMAX the method sets a file name and returns 0 at once, so for that type
            // nothing is downloaded, checked or loaded for this master.
            if(m_enumDownloadType == DownloadType.FULLMAX)
            {
                m_strDownloadFileName = "FullMaxGBOTFAOScripMaster.dat";
                return 0;
            }
            // Only FULL gets a fixed name here. For INCREMENTAL the name is built for each day
            // inside the loop further down.
            if(m_enumDownloadType == DownloadType.FULL)
                m_strDownloadFileName = "FTPGBOTFAOScripMaster.dat";

            if ((m_enumDownloadType == DownloadType.FULL) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long lnDownloadedFileSizeInBytes = 0;

                // The full file is fetched first. The success log right after it reports
                // TotalNoOfRecords from the expected time info, not a count read from the file.
                if (-1 == DownloadMastersFile(m_strDownloadFileName))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("DownloadMastersFile() Failed, File : " + m_strDownloadFileName)), 15);
                    return -1;
                }
                WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize takes the bare file name and hands back the byte count through an
                // out parameter. CheckFileSizeIntegrity then accepts or rejects that count before
                // the file is parsed at all.
                if (-1 == this.GetFileSize(m_strDownloadFileName, out lnDownloadedFileSizeInBytes))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("GetFileSize() Failed, File : " + m_strDownloadFileName)), 15);
                    return -1;
                }

                if (-1 == m_objGBOTDataInfo.CheckFileSizeIntegrity(lnDownloadedFileSizeInBytes))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("CheckFileSizeIntegrity() Failed, File : " + m_strDownloadFileName)), 15);
                    return -1;
                }
                // Confirms that the downloaded file is at the full path that File.Replace moves
                // from further down.
                if(false == System.IO.File.Exists(m_strDownLoadPath + m_strDownloadFileName))
                    return -1;

                if(m_enumDownloadType == DownloadType.FULLMAX)
                {					
				    if (-1 == m_objGBOTDataInfo.InitialiseGBOTScripMasterFTPFileInfo(m_strDownloadFileName))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", ("InitialiseGBOTScripMasterFTPFileInfo() Failed , File :" + m_strDownloadFileName), 15);
						return -1;
					}
				    if(m_objGBOTDataInfo.GetTempGBOTFAOMaxLastUpdateTime() < m_iOriginalMaxLastUpdateTime)
				    {
					    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", ("OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + m_strDownloadFileName), 15);
					    return -1;
				    }
					System.IO.File.Delete(m_strDownLoadPath + m_strDownloadFileName);
                }
				else if(m_enumDownloadType == DownloadType.FULL)
				{
					// Before the swap, the in-memory FAO data is cleaned up and the shared reader
					// stream on GBOTFAOScripMaster.dat is disposed, so no handle this process
					// holds on the master can block File.Replace.
					m_objGBOTDataInfo.CleanUpGBOTFAO();
					CGetGBOTFAOScripFromFile.GetObj_CGetGBOTFAOScripFromFile().l_ReadFileGBOTFAO.Dispose();
					// A null backup path means the downloaded FTP file is moved over
					// GBOTFAOScripMaster.dat and no backup copy is kept. After this the FTP file
					// no longer exists under its own name.
					System.IO.File.Replace(m_strDownLoadPath + m_strDownloadFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\GBOTFAOScripMaster.dat", null);
					// The reader stream is reopened on the replaced master through
					// TERMINAL_APP_STARTUP_PATH, as every other path here is built.
					CGetGBOTFAOScripFromFile.GetObj_CGetGBOTFAOScripFromFile().l_ReadFileGBOTFAO = new System.IO.FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\GBOTFAOScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
					// Here the load comes after the replace and uses the master's own name, so the
					// data comes from the file that was just swapped in. If it fails, the new file
					// stays in place and -1 is returned.
					if (-1 == m_objGBOTDataInfo.InitialiseGBOTScripMasterFileInfo("GBOTFAOScripMaster.dat"))
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", ("InitialiseGBOTScripMasterFileInfo() Failed , File :" + m_strDownloadFileName), 15);
						return -1;
					}
					// The full load is checked through the main max-time getter, whereas the
					// day-file loads below are checked through the Temp getter. A value below the
					// floor taken on entry fails the call.
					if(m_objGBOTDataInfo.GetGBOTFAOMaxLastUpdateTime() < m_iOriginalMaxLastUpdateTime)
					{
						CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", ("OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + m_strDownloadFileName), 15);
						return -1;
					}
				}
            }
            else
            {
                // Walks from the highest day index down to the current day. With 3 days required,
                // iIndex runs 2, 1, 0 and fetches 2DayIncrementalGBOTFAOScripMaster.dat, then
                // 1DayIncrementalGBOTFAOScripMaster.dat, then
                // CurrentDayIncrementalGBOTFAOScripMaster.dat. A count of 0 skips the loop, and 0
                // is returned with nothing fetched.
                for (int iIndex = (m_iNoOfDownloadRequired -1); iIndex >= 0; iIndex--)
                {
                    if (iIndex == 0)
                        m_strDownloadFileName = "CurrentDayIncrementalGBOTFAOScripMaster.dat";
                    else
                        m_strDownloadFileName = iIndex + "DayIncrementalGBOTFAOScripMaster.dat";
                    long lnDownloadedFileSizeInBytes = 0;

                    // Each day file goes through the same download, size, existence and load
                    // checks as a full file. Any failure stops the whole chain, so later days are
                    // never applied on top of a day that failed.
                    if (-1 == DownloadMastersFile(m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("DownloadMastersFile() Failed , File : " + m_strDownloadFileName)), 15);
                        return -1;
                    }

                    if (-1 == this.GetFileSize(m_strDownloadFileName, out lnDownloadedFileSizeInBytes))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("GetFileSize() Failed, File : " + m_strDownloadFileName)), 15);
                        return -1;
                    }

                    // Day files use the same size check as the full FAO file. The count must pass
                    // before the file is parsed.
                    if (-1 == m_objGBOTDataInfo.CheckFileSizeIntegrity(lnDownloadedFileSizeInBytes))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("CheckFileSizeIntegrity() Failed, File : " + m_strDownloadFileName)), 15);
                        return -1;
                    }

                    if (false == System.IO.File.Exists(m_strDownLoadPath + m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File not exists, File : " + m_strDownloadFileName)), 15);
                        return -1;
                    }

                    // Loads the day file through the FTP initialiser. Its times are then read back
                    // through the Temp getters, not through the main getter that the full path
                    // uses.
                    if (-1 == m_objGBOTDataInfo.InitialiseGBOTScripMasterFTPFileInfo(m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("InitialiseGBOTScripMasterFTPFileInfo() Failed, File : " + m_strDownloadFileName)), 15);
                        return -1;
                    }

                    // Every day file must reach at least the floor taken on entry. A file whose
                    // max time is below it is rejected before the file is deleted.
                    if (m_objGBOTDataInfo.GetTempGBOTFAOMaxLastUpdateTime() < m_iOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("Original MAx Time less than MaxLastUpdateTime, File : " + m_strDownloadFileName)), 15);
                        return -1;
                    }
                    // The day file is deleted once it is loaded and before its window is compared.
                    // The min and max below therefore come from what was loaded, and a day that
                    // fails the comparison leaves no file behind.
                    System.IO.File.Delete(m_strDownLoadPath + m_strDownloadFileName);

                    // Each day must match its expected window exactly. Both the max and the min
                    // time of the loaded file must equal the per-day values carried in
                    // m_stTerminalMastersTimeInfo, so a day file that matches only at its top
                    // still fails.
                    int iMaxTimeOfFile = m_objGBOTDataInfo.GetTempGBOTFAOMaxLastUpdateTime();
                    int iMinTimeOfFile = m_objGBOTDataInfo.GetTempGBOTFAOMinLastUpdateTime();
                    // Index 0 maps to the CurrentDay fields, and indices 1 to 6 map to the
                    // FirstDay through SixthDay fields. An index above 6 matches none of these
                    // blocks, so that file is loaded with no window check and no success log.
                    if (0 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        // The success log for a day file reports that day's expected record count,
                        // here CurrentDayNoOfRecords, not a count read from the file.
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 uses the FirstDay fields. Each block below repeats the same test and
                    // log, one index higher each time, up to the SixthDay fields.
                    if (1 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (2 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTFAOScripMasters()", (("File Integrity of Max and Min Time Failed,File :" + m_strDownloadFileName)), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after a full replace and reload, after every day file passed its checks, or
            // at once when no day files were required.
            return 0;

        }

        /// <summary>
        /// Follows the same full-or-incremental steps as ProcessGBOTFAOScripMasters, but for the
        /// GBOT index master, with index-specific size, load and time calls. It writes the same
        /// shared m_enumDownloadType field, so each of the two calls overwrites the type the other
        /// one left.
        /// </summary>
        private short ProcessGBOTIndexMasters()
        {
            string m_strDownloadFileName = "";
            string m_strDownLoadPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int m_iNoOfDownloadRequired = 0;
            // The floor for this master comes from the index data, not the FAO data, so the two
            // masters keep separate update times and can differ.
            int m_iOriginalMaxLastUpdateTime = m_objGBOTDataInfo.GetGBOTIndexMaxLastUpdateTime();

            if (-1 == FindIncrementalOrFull(m_iOriginalMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref m_iNoOfDownloadRequired))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", "FindIncrementalOrFull() Failed.", 15);
                return -1;
            }

            if ((DownloadType.INCREMENTAL == m_enumDownloadType) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo, m_iNoOfDownloadRequired, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", "CheckIncrementalRecords() Failed.", 15);
                return -1;
            }

            // As in the FAO method, FULLMAX sets a name and returns 0 here without downloading
            // anything.
            if(m_enumDownloadType == DownloadType.FULLMAX)
            {
                m_strDownloadFileName = "FullMaxGBOTIndexMaster.dat";
                return 0;
            }
            if(m_enumDownloadType == DownloadType.FULL)
                m_strDownloadFileName = "FTPGBOTIndexMaster.dat";

            if ((m_enumDownloadType == DownloadType.FULL) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long lnDownloadedFileSizeInBytes = 0;

                // On the full path the success log is written right after the download, before the
                // size and existence checks, using TotalNoOfRecords from the expected index time
                // info.
                if (-1 == DownloadMastersFile(m_strDownloadFileName))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("DownloadMastersFile() Failed,File : " + m_strDownloadFileName), 15);
                    return -1;
                }
                WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                
				if (-1 == this.GetFileSize(m_strDownloadFileName, out lnDownloadedFileSizeInBytes))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("GetFileSize() Failed,File : " + m_strDownloadFileName), 15);
                    return -1;
                }

                // The index file has its own size check, CheckFileSizeIntegrityGBOTIndex, rather
                // than the FAO one, so the two masters are judged by different rules.
                if (-1 == m_objGBOTDataInfo.CheckFileSizeIntegrityGBOTIndex(lnDownloadedFileSizeInBytes))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("CheckFileSizeIntegrityGBOTIndex() Failed,File : " + m_strDownloadFileName), 15);
                    return -1;
                }
                if(false == System.IO.File.Exists(m_strDownLoadPath + m_strDownloadFileName))
                {
                    CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", "File not exists,File : " + m_strDownloadFileName, 15);
                    return -1;
                }

                if(m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if(-1 == m_objGBOTDataInfo.InitialiseGBOTIndexMasterFTPFileInfo(m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("InitialiseGBOTIndexMasterFTPFileInfo() Failed,File : " + m_strDownloadFileName), 15);
                        return -1;
                    }
                    if(m_objGBOTDataInfo.GetGBOTIndexTempMaxLastUpdateTime() < m_iOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("MaxLastUpadteTime is less than OriginalMaxTime,File : " + m_strDownloadFileName), 15);
                        return -1;
                    }
                    System.IO.File.Delete(m_strDownLoadPath + m_strDownloadFileName);      
                }
                else if(m_enumDownloadType == DownloadType.FULL)
                {
                    // Unlike the FAO full path, the index data is cleaned up and reloaded from the
                    // downloaded FTP file under its own name before any swap. The max-time check
                    // also runs first, so a file that fails it never replaces GBOTIndexMaster.dat
                    // on disk.
                    m_objGBOTDataInfo.CleanUpIndexInfo();
                    if(-1 == m_objGBOTDataInfo.InitialiseGBOTIndexMasterFileInfo(m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("InitialiseGBOTIndexMasterFileInfo() Failed,File : " + m_strDownloadFileName), 15);
                        return -1;
                    }
                    // The main index max-time getter is used here because the data was just loaded
                    // through the non-FTP initialiser.
                    if(m_objGBOTDataInfo.GetGBOTIndexMaxLastUpdateTime() < m_iOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("MaxLastUpadteTime is less than OriginalMaxTime,File : " + m_strDownloadFileName), 15);
                        return -1;
                    }

                    try
                    {
                        // A null backup path moves the FTP file over GBOTIndexMaster.dat and keeps
                        // no copy of the old master.
                        System.IO.File.Replace(m_strDownLoadPath + m_strDownloadFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\GBOTIndexMaster.dat", null );
                    }
                    catch(Exception)
                    {}
                }
            }
            else
            {
                // Walks the day indices the same way as the FAO loop, with names ending in
                // DayIncrementalGBOTIndexMaster.dat. For example, 2 required days gives
                // 1DayIncrementalGBOTIndexMaster.dat and then
                // CurrentDayIncrementalGBOTIndexMaster.dat.
                for (int iIndex = (m_iNoOfDownloadRequired -1); iIndex >= 0; iIndex--)
                {
                    if (iIndex == 0)
                        m_strDownloadFileName = "CurrentDayIncrementalGBOTIndexMaster.dat";
                    else
                        m_strDownloadFileName = iIndex + "DayIncrementalGBOTIndexMaster.dat";
                    long lnDownloadedFileSizeInBytes = 0;

                    if (-1 == DownloadMastersFile(m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()",("DownloadMastersFile() Failed, File :" + m_strDownloadFileName), 15);
                        return -1;
                    }

                    if (-1 == this.GetFileSize(m_strDownloadFileName, out lnDownloadedFileSizeInBytes))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("GetFileSize() Failed, File :" + m_strDownloadFileName), 15);
                        return -1;
                    }

                    // Each index day file must pass the index size check before it is loaded.
                    if (-1 == m_objGBOTDataInfo.CheckFileSizeIntegrityGBOTIndex(lnDownloadedFileSizeInBytes))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("CheckFileSizeIntegrityGBOTIndex() Failed, File :" + m_strDownloadFileName), 15);
                        return -1;
                    }

                    if (false == System.IO.File.Exists(m_strDownLoadPath + m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", "File not exists.", 15);
                        return -1;
                    }

                    // Loads the index day file through the FTP initialiser, so its times are read
                    // back through the index Temp getters.
                    if (-1 == m_objGBOTDataInfo.InitialiseGBOTIndexMasterFTPFileInfo(m_strDownloadFileName))
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", ("InitialiseGBOTIndexMasterFTPFileInfo() Failed, File :" + m_strDownloadFileName), 15);
                        return -1;
                    }

                    // The day file's top update time must not fall below the index floor taken on
                    // entry.
                    if (m_objGBOTDataInfo.GetGBOTIndexTempMaxLastUpdateTime() < m_iOriginalMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessGBOTIndexMasters()", "MaxLastUpadteTime is less than OriginalMaxTime.", 15);
                        return -1;
                    }
                    // Deleted before the window comparison, so the min and max used below come
                    // from the loaded data, not from the file.
                    System.IO.File.Delete(m_strDownLoadPath + m_strDownloadFileName);

                    int iMaxTimeOfFile = m_objGBOTDataInfo.GetGBOTIndexTempMaxLastUpdateTime();
                    int iMinTimeOfFile = m_objGBOTDataInfo.GetGBOTIndexTempMinLastUpdateTime();
                    // Index 0 checks the CurrentDay fields of the index time info, and indices 1
                    // to 6 use FirstDay to SixthDay. Any higher index gets no window check and no
                    // success log.
                    if (0 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (1 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (2 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == iIndex)
                    {
                        if ((iMaxTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (iMinTimeOfFile != m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessGBOTIndexMasters()", ("File Integrity of Max and Min Time Failed, File :" + m_strDownloadFileName), 15);
                            return -1;
                        }
                        WriteSuccessLog(m_strDownloadFileName, "ProcessGBOTIndexMasters()", m_stTerminalMastersTimeInfo.TerminalGBOTIndexMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after the full swap, after every index day file passed its checks, or when
            // no day files were required.
            return 0;
        }

        /// <summary>
        /// Runs the BFX steps in a fixed order: the BFX index scrip masters, the BFX FAO scrip
        /// masters, the merge of temporary FAO data into the main set, and the write. A failed
        /// index step is only logged and the FAO steps still run. Any failure from the FAO step
        /// onward returns -1 and skips the rest, including the success log.
        /// </summary>
        private short ProcessBFXFAOMasters()
        {
            // The result of the index step is logged on -1 but never returned, so it cannot stop
            // the FAO work below.
            if (-1 == ProcessBFXIndexScripMasters())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOMasters()", "ProcessBFXIndexScripMasters() Failed", 15);
            }
            if (-1 == ProcessBFXFAOScripMasters())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOMasters()", "ProcessBFXFAOScripMasters Failed", 15);
                return -1;
            }
            // Runs only after ProcessBFXFAOScripMasters has succeeded, and WriteBFXFAOScrip runs
            // only after this merge has succeeded, so nothing is merged or written after a failed
            // FAO step.
            if (-1 == m_objBFXDataInfo.AddOrUpdateTempToMainBFXFAOScripFileInfo())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOMasters()", "AddOrUpdateTempToMainBFXFAOScripFileInfo Failed", 15);
                return -1;
            }
            
            if (-1 == m_objBFXDataInfo.WriteBFXFAOScrip())
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOMasters()", "WriteBFXFAOScrip() Failed", 15);
                return -1;
            }
            // The success entry is written only when the FAO load, the merge and the write each
            // returned something other than -1. The index step's outcome does not affect it.
            CErrorLog.WriteSuccessLog(CMDITerminalApp.TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBFXFAOMasters()", "BFX FAO Masters Successfully Downloaded", 15);
            return 0;
        }

    }
}
