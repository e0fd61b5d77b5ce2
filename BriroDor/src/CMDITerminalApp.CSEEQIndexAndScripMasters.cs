/*
 * Brings the CSE equity scrip master and CSE index master files on disk up to date for the
 * terminal, and both go through the same sequence. Each reads the highest last-update time already
 * loaded into m_objCSEDataInfo, then lets FindIncrementalOrFull and CheckIncrementalRecords choose
 * a download type and a day count. It then fetches either one full file or one incremental file
 * per day. Each file is checked for size, presence on disk, loaded max time and, per day, expected
 * max and min times. Both methods share m_objCSEDataInfo, the two terminal time-info structures
 * and the m_enumDownloadType field, and return 0 on success or -1 at the first failed step.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_ICEX;

using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_NCX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;

using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;

using TickerPlant_LME;
using TickerPlant_CCIL;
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
using Microsoft.Win32;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Refreshes the CSE equity scrip master. It returns 0 when the chosen path finishes and -1
        /// at the first step that fails, and most failure paths write a CErrorLog entry first.
        /// m_enumDownloadType is overwritten here, so after the call it holds the type chosen for
        /// this master, not for any master processed earlier.
        /// </summary>
        short ProcessCSEScripMasters()
        {
            // Stays empty until a download type picks a name; the incremental loop reassigns it on
            // every pass.
            string              l_strFileName = "";
            // Folder holding the downloaded and working master files, ending in a backslash so
            // file names can be appended directly; the existence checks and deletes below build
            // their paths from it.
            string              l_strCSEMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            // Written by FindIncrementalOrFull through ref; it is the number of daily incremental
            // files to fetch, from the oldest day down to the current day.
            int                 l_iNoOfDaysBackDataFetch = 0;
            int                 l_iMaxLastUpdateTime = 0;
            // Receives the size of the downloaded file from GetFileSize, which the size integrity
            // check on m_objCSEDataInfo then validates.
            long                l_lFileSize = 0;

            // Baseline taken before anything is downloaded: every file loaded below must report a
            // max last-update time not lower than this. For example, with a baseline of 1000, a
            // loaded file reporting 990 fails, while one reporting 1000 or 1005 passes.
            l_iMaxLastUpdateTime = m_objCSEDataInfo.GetCSEEQMaxLastUpdateTime();

            // Compares the loaded max time with the current and previous time info for this master
            // and writes both the download type and the day count through ref parameters; a -1
            // result stops the refresh before any file is fetched.
            if (-1 == FindIncrementalOrFull(l_iMaxLastUpdateTime,
                                            m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo,
                                            m_stPrevTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo,
                                            ref m_enumDownloadType,
                                            ref l_iNoOfDaysBackDataFetch))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEScripMasters()",
                                    "FindIncrementalOrFull() Failed ", (short)CErrorCodes.MV_TERMINAL_UTILITY);
                return -1;
            }

            // Only an incremental decision is rechecked. CheckIncrementalRecords receives the same
            // field by ref, so the branches below act on whatever type it leaves there.
            if( CMDITerminalApp.DownloadType.INCREMENTAL == m_enumDownloadType )
            {
                if( -1 == CheckIncrementalRecords( m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo,
                                                  l_iNoOfDaysBackDataFetch,
                                                  ref m_enumDownloadType ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEScripMasters()",
                                        "CheckIncrementalRecords() Failed", (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }
            }

            if( CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType )
            {
                l_strFileName = "FullMaxCSEEQScripMaster.dat";                
                return 0;
            }
            else if( CMDITerminalApp.DownloadType.FULL == m_enumDownloadType )
                l_strFileName = "FTPCSEEQScripMaster.dat";
            
            // For a full download, one file, FTPCSEEQScripMaster.dat, is fetched, validated and
            // swapped in as the whole master, instead of the per-day files of the incremental
            // branch.
            if( ( CMDITerminalApp.DownloadType.FULL == m_enumDownloadType ) ||
                ( CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType ) )
            {
                l_lFileSize = 0;
                // DownloadMastersFile gets only the file name; the existence check further down
                // looks for that name under l_strCSEMasterFile.
                if( -1 == DownloadMastersFile( l_strFileName ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "DownloadMastersFile() Failed, File : " + l_strFileName,
                                        (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }

                // The success entry is written right after the transfer, with the expected
                // TotalNoOfRecords from the terminal time info, before the size and load checks
                // run, so a -1 can still follow it in the log.
                WriteSuccessLog(l_strFileName, "ProcessCSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The size comes from the file now on disk; if it cannot be read the refresh ends
                // here.
                if( -1 == GetFileSize( l_strFileName, out l_lFileSize ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "GetFileSize() Failed, File : " + l_strFileName,
                                        (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }

				// A file whose size CheckCSEEQFileSizeIntegrity rejects never reaches the load or
				// swap steps below.
				if(-1 == m_objCSEDataInfo.CheckCSEEQFileSizeIntegrity(l_lFileSize))
				{
					CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "CheckCSEEQFileSizeIntegrity() Failed, File : " + l_strFileName,
										(short)CErrorCodes.MV_TERMINAL_UTILITY);
					return -1;
				}

                if( false == File.Exists( l_strCSEMasterFile + l_strFileName ) )
                    return -1;

                if( CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType )
                {
                    if(-1 == m_objCSEDataInfo.InitialiseCSEEQScripMasterFTPFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "InitialiseBSEEQScripMasterFTPFileInfo() Failed , File :" + l_strFileName,
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}

					if( m_objCSEDataInfo.GetTempCSEEQMaxLastUpdateTime() < l_iMaxLastUpdateTime )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + l_strFileName, 
											(short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}
                    File.Delete( l_strCSEMasterFile + l_strFileName );
                }
                else if( ( CMDITerminalApp.DownloadType.FULL == m_enumDownloadType ) )
                {
                    // Clears the scrip data held by m_objCSEDataInfo before it is rebuilt from the
                    // new file.
                    m_objCSEDataInfo.CleanUp();
                    // Disposes the shared stream on CSEEQScripMaster.dat so no handle of this
                    // object stays open on the file that File.Replace overwrites next; the stream
                    // is recreated right after the replace.
                    CGetCSEEQScripFromFile.GetObj_CGetCSEEQScripFromFile().l_ReadFileCSEEQ.Dispose();

                    // Moves FTPCSEEQScripMaster.dat over CSEEQScripMaster.dat with no backup file,
                    // since the third argument is null; afterwards the downloaded name no longer
                    // exists. If CSEEQScripMaster.dat does not exist, File.Replace throws instead
                    // of the method returning -1.
                    File.Replace(l_strCSEMasterFile + l_strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CSEEQScripMaster.dat", null);
                    // The shared stream is reopened on the new master file, using the application
                    // startup path. Later reads through l_ReadFileCSEEQ depend
                    // on this stream being set again here.
                    CGetCSEEQScripFromFile.GetObj_CGetCSEEQScripFromFile().l_ReadFileCSEEQ = new System.IO.FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CSEEQScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Rebuilds the scrip info from the replaced master under its working name. The
                    // swap has already happened, so a failure here or in the time check returns -1
                    // with the new content already in CSEEQScripMaster.dat.
                    if(-1 == m_objCSEDataInfo.InitialiseCSEEQScripMasterFileInfo("CSEEQScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "InitialiseBSEEQScripMasterFTPFileInfo() Failed , File :" + l_strFileName,
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    // Uses the regular max time getter, not the Temp one, matching the non-FTP
                    // initialiser above; the reloaded master must not be older than the baseline
                    // taken at the start.
                    if( m_objCSEDataInfo.GetCSEEQMaxLastUpdateTime() < l_iMaxLastUpdateTime )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "OriginalMaxTime less than TempLastUpdateTime Condition Failed, File :" + l_strFileName, 
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }
                }
            }
            else
            {
                // Walks the days from oldest to newest so the current day's file is processed
                // last. With three days back, the files are 2DayIncrementalCSEEQScripMaster.dat,
                // then 1DayIncrementalCSEEQScripMaster.dat, then
                // CurrentDayIncrementalCSEEQScripMaster.dat. A day count of 0 skips the loop and
                // the method returns 0.
                for( int i = l_iNoOfDaysBackDataFetch-1; i >= 0 ; i-- )
                {
                    if( 0 == i )
                        l_strFileName = "CurrentDayIncrementalCSEEQScripMaster.dat";
                    else
                        l_strFileName = i.ToString() + "DayIncrementalCSEEQScripMaster.dat";

                    l_lFileSize = 0;
                    // Each day's file goes through the same download, size and existence checks as
                    // the full file; any failing day ends the whole refresh with -1, and days
                    // already handled stay handled.
                    if( -1 == DownloadMastersFile( l_strFileName ) )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "DownloadMastersFile() Failed , File : " + l_strFileName,
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    if( -1 == GetFileSize( l_strFileName, out l_lFileSize ) )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "GetFileSize() Failed, File : " + l_strFileName,
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1 ;
                    }

					// Day files are size-checked with the same scrip integrity method as the full
					// file.
					if(-1 == m_objCSEDataInfo.CheckCSEEQFileSizeIntegrity(l_lFileSize))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "CheckBSEScripFileSizeIntegrity() Failed, File : " + l_strFileName,
											(short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}

                    // A file absent after download and size check is logged and ends the refresh.
                    if( false == File.Exists( l_strCSEMasterFile + l_strFileName ) )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File not exists, File : " + l_strFileName,
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    // The day file is loaded through the FTP-file initialiser, and the checks
                    // after it read the Temp getters, unlike the full path, which uses the regular
                    // ones.
                    if(-1 == m_objCSEDataInfo.InitialiseCSEEQScripMasterFTPFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "InitialiseBSEEQScripMasterFTPFileInfo() Failed, File : " + l_strFileName,
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}

					// A day file whose temp max time is below the baseline is rejected, the same
					// rule the full file must meet.
					if( m_objCSEDataInfo.GetTempCSEEQMaxLastUpdateTime() < l_iMaxLastUpdateTime )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "Original MAx Time less than MaxLastUpdateTime, File : " + l_strFileName, 
											(short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}
                    // The day file is deleted once it passes the baseline check and before the
                    // per-day time match; the temp times are read from m_objCSEDataInfo after the
                    // delete.
                    File.Delete( l_strCSEMasterFile + l_strFileName );                    

                    // Temp max and min times of this day file, compared next with the values the
                    // terminal time info expects for the same day.
                    int l_iMaxTime = m_objCSEDataInfo.GetTempCSEEQMaxLastUpdateTime();
                    int l_iMinTime = m_objCSEDataInfo.GetTempCSEEQMinLastUpdateTime();

                    // i picks which expected pair to match: 0 uses CurrentDay, 1 FirstDay, 2
                    // SecondDay and so on up to 6 with SixthDay. Both max and min must be equal;
                    // for example, expected max 500 and min 100 against a file with max 500 and
                    // min 120 fails. Values of i above 6 match no branch, so such days get no time
                    // match and no success entry.
                    if( 0 == i )
                    {
                        // The current-day file must carry exactly CurrentDayMaxTime and
                        // CurrentDayMinTime; a mismatch in either one is enough to end the refresh
                        // with -1.
                        if( ( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }

                        // A matching day logs its expected record count, CurrentDayNoOfRecords
                        // here; each other branch passes the count of its own day.
                        WriteSuccessLog(l_strFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords );
                    }
                    else if( 1 == i )
                    {
                        // Same match for the file of one day back, against FirstDayMaxTime and
                        // FirstDayMinTime.
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords );
                    }
                    else if( 2 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords );
                    }
                    else if( 3 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords );
                    }
                    else if( 4 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords );
                    }
                    else if( 5 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessBSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords );
                    }
                    else if( 6 == i )
                    {
                        // Six days back is the furthest day that has an expected time pair in the
                        // terminal time info.
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEScripMasters()", "File Integrity of Max and Min Time Failed,File :" + l_strFileName,
                                                (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEScripMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords );
                    }
                }
            }
            // Reached after the full path completes or after every day file in the loop has passed
            // its checks.
            return 0;
        }

        /// <summary>
        /// Refreshes the CSE index master along the same steps as ProcessCSEScripMasters, reading
        /// the index entries of the time info and the index getters of m_objCSEDataInfo, and it
        /// also overwrites m_enumDownloadType. The main difference is the full path, which loads
        /// and checks the downloaded file before swapping it in and touches no shared stream.
        /// </summary>
        private short ProcessCSEEQIndexMasters()
        {
            string              l_strFileName="";
            string              l_strCSEMasterFile = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int                 l_iNoOfDaysBackDataFetch = 0;
            int                 l_iMaxLastUpdateTime = 0;
            long                l_lFileSize = 0;

            // Baseline for the index master; every index file loaded below must report a max
            // last-update time at least this high.
            l_iMaxLastUpdateTime = m_objCSEDataInfo.GetCSEEQIndexMaxLastUpdateTime();

            // Same decision as for the scrip master, fed with the index entries of the current and
            // previous time info; the day count and type come back through ref.
            if( -1 == FindIncrementalOrFull( l_iMaxLastUpdateTime,
                                             m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo,
                                             m_stPrevTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo,
                                             ref m_enumDownloadType,
                                             ref l_iNoOfDaysBackDataFetch ))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                    "FindIncrementalOrFull() Failed.", (short)CErrorCodes.MV_TERMINAL_UTILITY);
                return -1;
            }

            if( DownloadType.INCREMENTAL == m_enumDownloadType )
            {
                // Recheck of the incremental decision; the type it leaves in m_enumDownloadType
                // selects the branch below.
                if( -1 == CheckIncrementalRecords( m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo, l_iNoOfDaysBackDataFetch, ref m_enumDownloadType ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                        "CheckIncrementalRecords() Failed.", (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }
            }
            
            if( CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType )
            {
                l_strFileName     = "FullMaxCSEIndexMaster.dat";
                return 0;
            }
            else if(CMDITerminalApp.DownloadType.FULL == m_enumDownloadType )
                l_strFileName = "FTPCSEIndexMaster.dat";

            // Full path for the index master: the single file FTPCSEIndexMaster.dat is fetched and
            // checked, then takes the place of CSEIndexMaster.dat.
            if( ( CMDITerminalApp.DownloadType.FULL == m_enumDownloadType ) ||
                ( CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType ) )
            {
                l_lFileSize = 0;
                if( -1 == DownloadMastersFile( l_strFileName ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                        "DownloadMastersFile() Failed,File : " + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }

                // As in the scrip method, this success entry uses TotalNoOfRecords and is logged
                // before the size and load checks run.
                WriteSuccessLog( l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords );

                if( -1 == GetFileSize( l_strFileName, out l_lFileSize ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                        "GetFileSize() Failed,File : " + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }

                // Index files are size-checked by their own integrity method, separate from the
                // scrip check.
                if(-1 == m_objCSEDataInfo.CheckFileSizeIntegrityCSEEQIndex(l_lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                        "CheckFileSizeIntegrityCSEEQIndex() Failed,File : " + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }

                // A file absent after the download and size checks is logged and ends the refresh
                // with -1.
                if( false == File.Exists( l_strCSEMasterFile + l_strFileName ) )
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                        "File not exists,File : " + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                    return -1;
                }

                if( CMDITerminalApp.DownloadType.FULLMAX == m_enumDownloadType )
				{
					if(-1 == m_objCSEDataInfo.InitialiseCSEEQIndexMasterFTPFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                             "InitialiseCSEEQIndexMasterFTPFileInfo() Failed,File : " + l_strFileName, 
                                             (short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}

					if(m_objCSEDataInfo.GetCSEEQIndexTempMaxLastUpdateTime() < l_iMaxLastUpdateTime )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "MaxLastUpadteTime is less than OriginalMaxTime,File : " + l_strFileName, 
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}

                    File.Delete( l_strCSEMasterFile + l_strFileName );
                }
                else if(CMDITerminalApp.DownloadType.FULL == m_enumDownloadType )
                {
                    // Clears the loaded index info before it is rebuilt from the downloaded file.
                    m_objCSEDataInfo.CleanUpIndexInfo();
                    // Loads straight from FTPCSEIndexMaster.dat, before any replace. A failure
                    // here or in the time check returns -1 while CSEIndexMaster.dat still holds
                    // its earlier content.
                    if(-1 == m_objCSEDataInfo.InitialiseCSEEQIndexMasterFileInfo(l_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "InitialiseCSEEQIndexMasterFileInfo() Failed,File : " + l_strFileName, 
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    // The reloaded index data must not be older than the baseline taken at the
                    // start of the method.
                    if(m_objCSEDataInfo.GetCSEEQIndexMaxLastUpdateTime() < l_iMaxLastUpdateTime )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "MaxLastUpadteTime is less than OriginalMaxTime,File : " + l_strFileName, 
                                            (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }
                    // The swap happens only after the load and time check pass; the downloaded
                    // file takes the place of CSEIndexMaster.dat with no backup, and its own name
                    // is gone afterwards. If CSEIndexMaster.dat does not exist, File.Replace
                    // throws rather than the method returning -1.
                    File.Replace(l_strCSEMasterFile + l_strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\CSEIndexMaster.dat", null);
                }
            }
            else
            {
                // Same oldest-to-newest order as the scrip loop: with two days back,
                // 1DayIncrementalCSEIndexMaster.dat is processed before
                // CurrentDayIncrementalCSEIndexMaster.dat, and a day count of 0 skips the loop.
                for( int i = l_iNoOfDaysBackDataFetch-1; i >= 0 ; i-- )
                {
                    if( 0 == i )
                        l_strFileName = "CurrentDayIncrementalCSEIndexMaster.dat";
                    else
                        l_strFileName = i.ToString() + "DayIncrementalCSEIndexMaster.dat";

                    l_lFileSize = 0;
                    // Each index day file must pass download, size, existence, load and baseline
                    // checks; the first failure ends the refresh with -1.
                    if( -1 == DownloadMastersFile( l_strFileName ) )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "DownloadMastersFile() Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    if( -1 == GetFileSize(l_strFileName, out l_lFileSize) )
                    {
					    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "GetFileSize() Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    // Day files use the same index size check as the full index file.
                    if(-1 == m_objCSEDataInfo.CheckFileSizeIntegrityCSEEQIndex(l_lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "CheckFileSizeIntegrityCSEEQIndex() Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    if( false == File.Exists( l_strCSEMasterFile + l_strFileName ) )
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "File not exists.", (short)CErrorCodes.MV_TERMINAL_UTILITY);
                        return -1;
                    }

                    // Loaded through the FTP-file initialiser and read back through the index Temp
                    // getters in the checks that follow.
                    if(-1 == m_objCSEDataInfo.InitialiseCSEEQIndexMasterFTPFileInfo(l_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "InitialiseCSEEQIndexMasterFTPFileInfo() Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}

					// The day file's temp max time must not fall below the baseline read at the
					// start.
					if( m_objCSEDataInfo.GetCSEEQIndexTempMaxLastUpdateTime() < l_iMaxLastUpdateTime )
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexMasters()", 
                                            "MaxLastUpadteTime is less than OriginalMaxTime.", (short)CErrorCodes.MV_TERMINAL_UTILITY);
						return -1;
					}
                    // The day file is removed after the baseline check and before the per-day time
                    // match.
                    File.Delete( l_strCSEMasterFile + l_strFileName );

                    // Temp max and min for this day, to be matched against the expected index
                    // times.
                    int l_iMaxTime = m_objCSEDataInfo.GetCSEEQIndexTempMaxLastUpdateTime();
                    int l_iMinTime = m_objCSEDataInfo.GetCSEEQIndexTempMinLastUpdateTime();

                    // Same mapping as in the scrip loop: 0 to CurrentDay, 1 to FirstDay, up to 6
                    // to SixthDay. Both times must match exactly, and i above 6 gets no time match
                    // and no success entry.
                    if( 0 == i )
                    {
                        if( ( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }

                        // Logs the expected current-day record count once both times match.
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords );
                    }
                    else if( 1 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords );
                    }
                    else if( 2 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords );
                    }
                    else if( 3 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords );
                    }
                    else if( 4 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords );
                    }
                    else if( 5 == i )
                    {
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords );
                    }
                    else if( 6 == i )
                    {
                        // Six days back is the last day with an expected index time pair.
                        if( l_iMaxTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            ( l_iMinTime != m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime ) )
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCSEEQIndexMasters()", 
                                                "File Integrity of Max and Min Time Failed, File :" + l_strFileName, (short)CErrorCodes.MV_TERMINAL_UTILITY);
                            return -1;
                        }
                        WriteSuccessLog(l_strFileName, "ProcessCSEEQIndexMasters()", m_stTerminalMastersTimeInfo.TerminalCSEEQIndexMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords );
                    }
                }
                
            }

            // Reached after the full path completes or after every index day file has passed its
            // checks.
            return 0;
        }
    }
}
