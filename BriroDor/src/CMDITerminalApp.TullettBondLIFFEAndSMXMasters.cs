/*
 * Downloads scrip master files for the Tullett bond and LIFFE FAO feeds and brings the terminal's
 * copies up to date, and runs the SMX FAO master sequence. For each of the first two feeds, an
 * incremental connect request first asks FindIncrementalOrFull and CheckIncrementalRecords to
 * choose between one full file and a run of daily incremental files; any other request always
 * takes the full file. The choice is held in the shared field m_enumDownloadType, which both
 * helpers set by reference. A full file is swapped into place under a lock on the feed's shared
 * scrip object. Incremental files are each downloaded, size-checked, loaded into the feed's temp
 * data and matched against the expected per-day max and min times. Every method returns 0 on
 * success and -1 at the first failed step, after writing an error log entry.
 */
namespace BriroDor
{
    #region NameSpaces

    using System;
    using System.IO;
    using System.Data.Odbc;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using Microsoft.Win32;
    using TickerPlant_Global;
    using TickerPlant_Common;
    using TickerPlant_MCX;
    using TickerPlant_NSE;
    using TickerPlant_UI;
    using TickerPlant_NorviNor;
    using TickerPlant_DowJonesNews;
    using TickerPlant_TPContentsNews;
    using TickerPlant_NCDEX;
    using TickerPlant_BSE;
    using TickerPlant_ACE;
    using TickerPlant_BSECOM;
    using TickerPlant_CBOT;
    using VelviNor;
    using TickerPlant_ECOIND;
    using TickerPlant_CCIL;
    using TickerPlant_CME;
    using TickerPlant_DCE;
    using TickerPlant_FIMMDA;
    using TickerPlant_FBIL;
    using TickerPlant_GBOT;
    using TickerPlant_ICEX;
    using TickerPlant_ICE;
    using TickerPlant_NCX;
    using TickerPlant_GeneralFeed;
    using TickerPlant_GlobalIndices;
    using TickerPlant_COMEX;
    using TickerPlant_NSECOM;
    using TickerPlant_SMX;
    using TickerPlant_NYMEX;
    using TickerPlant_BFX;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_LIFFE;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_SGX;
    using TickerPlant_NMCE;
    using TickerPlant_USE;

    using TickerPlant_NSEL;
    using TorveZo;
    using TordaVia;

    using SelveLor;
    using DalvaRix;
    using NorviNor;
    using TickerPlant_INTL_FOREX;

    #endregion

    /// <summary>
    /// Tickerplant Windows Terminal Application Class.
    /// </summary>
    public partial class CMDITerminalApp : Form
    {
        #region Data Members

        /// <summary>
        /// Returns 0 on success and -1 on failure; f_nDownLoadType is compared with
        /// SocketCommand.COMMAND_INIT_CONNECTION_INCREMENTAL to decide whether an incremental
        /// update may be tried. Uses m_objTullettDataInfo for times and temp loading, and
        /// m_stTerminalMastersTimeInfo for the expected totals and per-day times.
        /// m_enumDownloadType is overwritten on every call.
        /// </summary>
        private short ProcessTullettBondScripMasters(int f_nDownLoadType)
        {
            // Filled in per branch below: a bare name for the full file, a ".dat" name for each
            // incremental file.
            String m_strFileName = "";
            // Folder for freshly downloaded masters; incremental files are checked for and deleted
            // here, and the full file is replaced from here.
            String m_strNewTerminalMastersPath = TickerPlant_Common.CCommonConstants.
                TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";

            // Set through FindIncrementalOrFull; it is the number of incremental files the loop
            // below walks through.
            Int32 m_nNoOfIncrementalFile = 0;
            // Stays 0 unless the incremental command is given; the incremental loop is reached
            // only on that path, so the lower-bound check inside it always sees the value read
            // here.
            Int32 m_nLastUpdaTime = 0;

            // Only an incremental connect request may avoid a full download; every other command
            // goes to the else branch and forces FULL.
            if (f_nDownLoadType == (Int32)SocketCommand.COMMAND_INIT_CONNECTION_INCREMENTAL)
            {
                // The newest last-update time the terminal already holds for Tullett bond scrips;
                // it is passed to the download decision and later acts as a lower bound for each
                // loaded file.
                m_nLastUpdaTime = m_objTullettDataInfo.GetTulletBondMaxLastUpdateTime();

                // Current and previous time info are both passed, so the choice can depend on how
                // the server-side master times have moved; the result is written into
                // m_enumDownloadType and m_nNoOfIncrementalFile by reference.
                if (-1 == FindIncrementalOrFull(m_nLastUpdaTime, m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo,
                      m_stPrevTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo,
                      ref m_enumDownloadType, ref m_nNoOfIncrementalFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettBondScripMasters()",
                        "FindIncrementalOrFull() Failed ", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                    return -1;
                }

                // The && short-circuits, so CheckIncrementalRecords runs only when INCREMENTAL was
                // chosen. Because it also takes m_enumDownloadType by reference, it may switch the
                // plan to FULL before the branch below reads it.
                if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo,
                                    m_nNoOfIncrementalFile, ref m_enumDownloadType)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTullettBondScripMasters()",
                       "CheckIncrementalRecords() Failed", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                    return -1;
                }
            }
            else
            {
                // Non-incremental commands always download the whole master, whatever
                // m_enumDownloadType held from an earlier call.
                m_enumDownloadType = DownloadType.FULL;
            }

            // Tested after the incremental helpers have run, so a fallback to FULL chosen by
            // CheckIncrementalRecords is honoured here.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The full master name has no extension, unlike the incremental ".dat" names used
                // in the loop.
                m_strFileName = "TullettBondScripMaster";

                if (-1 == DownloadMastersFile(m_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                       "DownloadMastersFile() Failed, File : " + m_strFileName,
                                        (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                    return -1;
                }

                // The success log reports the expected TotalNoOfRecords from the time info; it is
                // written before the downloaded file is swapped into place.
                WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                   m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The swap runs while holding the same object that the Tullett data class exposes
                // for its scrip data, so code that locks it does not see the file half replaced.
                lock (TickerPlant_Tullett.CTullettDataInfo.m_objMRETullettBondScrip)
                {
                    // When ReplaceFile returns -1, the downloaded file is copied to the main
                    // location instead; the outcome of that copy does not change this method's
                    // return value.
                    if (-1 == CCommonFunctions.ReplaceFile(m_strNewTerminalMastersPath + m_strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(m_strNewTerminalMastersPath + m_strFileName, m_strFileName);
                    }
                }
            }
            else
            {
                // j is the age index of an incremental file: 0 is the current day and 1 to 6 are
                // the numbered earlier days.
                int j = 0;

                // Counts down so the current-day file is applied last; for example with 3 files
                // the order is "2DayIncremental...", "1DayIncremental...", then
                // "CurrentDayIncremental...". With a count of 0 the loop body never runs and the
                // method returns 0.
                for (j = m_nNoOfIncrementalFile - 1; j >= 0; j--)
                {
                    if (j == 0)
                    {
                        // The current-day file has a fixed name, not a number prefix.
                        m_strFileName = "CurrentDayIncrementalTullettBondScripMaster.dat";
                    }
                    else
                    {
                        // The age index is prefixed as a decimal, so j = 4 gives
                        // "4DayIncrementalTullettBondScripMaster.dat".
                        m_strFileName = j + "DayIncrementalTullettBondScripMaster.dat";
                    }

                    // Receives the downloaded size through the out parameter below and is fresh
                    // for each file.
                    long m_lActualFileSize = 0;

                    // Any single file failing to download aborts the whole update; files already
                    // applied earlier in the loop are not rolled back.
                    if (-1 == DownloadMastersFile(m_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                            "DownloadMastersFile() Failed , File : " + m_strFileName,
                                             (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // The actual size is needed for the integrity check that follows.
                    if (-1 == GetFileSize(m_strFileName, out m_lActualFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                           "GetFileSize() Failed, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // The Tullett data object judges whether the downloaded size is acceptable; a
                    // -1 result aborts before the file is parsed.
                    if (-1 == m_objTullettDataInfo.CheckFileSizeIntegrity(m_lActualFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                           "CheckFileSizeIntegrity() Failed, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // Confirms the file is in the new-masters folder before it is loaded and later
                    // deleted from there.
                    if (!File.Exists(m_strNewTerminalMastersPath + m_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                            "File not exists, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // Loads the file into the Tullett temp data; the GetTemp... max and min times
                    // read below come from this load, so this call must come first.
                    if (-1 == m_objTullettDataInfo.UpdateScripMasterIncrementalFileInfo(m_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                               "UpdateScripMasterIncrementalFileInfo() Failed, File : " + m_strFileName, 
                               (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // A file whose newest record is older than what the terminal already holds is
                    // rejected; for example with m_nLastUpdaTime = 1000 and a temp max of 950 the
                    // method returns -1.
                    if (m_objTullettDataInfo.GetTempTulletBondMaxLastUpdateTime() < m_nLastUpdaTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                            "Original MAx Time less than MaxLastUpdateTime, File : " + m_strFileName,
                            (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // The file is removed once it has been loaded and passed the lower-bound
                    // check, so it is already gone if the per-day time match below fails.
                    File.Delete(m_strNewTerminalMastersPath + m_strFileName);

                    // Read once after the load and compared against the expected per-day max time
                    // for this j.
                    Int32 m_nMaxTime = m_objTullettDataInfo.GetTempTulletBondMaxLastUpdateTime();

                    // Compared against the expected per-day min time in the same way.
                    Int32 m_nMinTime = m_objTullettDataInfo.GetTempTulletBondMinLastUpdateTime();

                    // The current-day file must match CurrentDayMaxTime and CurrentDayMinTime
                    // exactly; a mismatch in either returns -1.
                    if (j == 0)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        // Logged with the expected current-day record count, not a count taken
                        // from the file.
                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    // Index 1 maps to the FirstDay fields; indexes 2 to 6 below follow the same
                    // pattern with Second to Sixth. An index of 7 or more matches none of these
                    // blocks, so such a file gets no per-day time check and no success log.
                    if (j == 1)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    // Same exact max and min match against the SecondDay fields, then the
                    // SecondDay record count is logged.
                    if (j == 2)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }


                    // Same check against the ThirdDay fields.
                    if (j == 3)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }


                    // Same check against the FourthDay fields.
                    if (j == 4)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    // Same check against the FifthDay fields.
                    if (j == 5)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // Same check against the SixthDay fields, the highest index that has its own
                    // expected times.
                    if (j == 6)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTullettBondScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                 (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessTullettBondScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalTullettBondScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Reached after the full swap, or after every incremental file has passed all its
            // checks.
            return 0;
        }

        /// <summary>
        /// This function processes LIFFE FAO Scripmasters.
        /// </summary>
        /// <returns>Returns zero for success and negative value for failure.</returns>
        private short ProcessLIFFEFAOScripMasters(int f_nDownLoadType)
        {
            // Holds the bare full name, or the ".dat" incremental name for the current loop pass.
            String m_strFileName = "";
            String m_strNewTerminalMastersPath = TickerPlant_Common.CCommonConstants.
                TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\";
            // Set through FindIncrementalOrFull and used to start the countdown loop.
            Int32 m_nNoOfIncrementalFile = 0;
            // Stays 0 on the full-only path; on the incremental path it holds the terminal's
            // newest LIFFE FAO time and is used as a lower bound.
            Int32 m_nLastUpdaTime = 0;

            // Follows the same decision path as the Tullett bond method, but with
            // m_objLIFFEDataInfo and the TerminalLIFFEFAOScripMasterTimeInfo entries.
            if (f_nDownLoadType == (Int32)SocketCommand.COMMAND_INIT_CONNECTION_INCREMENTAL)
            {
                // The newest LIFFE FAO last-update time already held; passed to the download
                // decision and later compared against each loaded file.
                m_nLastUpdaTime = m_objLIFFEDataInfo.GetLIFFEFAOMaxLastUpdateTime();

                // Writes the chosen download type and the incremental file count back through the
                // ref arguments.
                if (-1 == FindIncrementalOrFull(m_nLastUpdaTime, m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo,
                      m_stPrevTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo,
                      ref m_enumDownloadType, ref m_nNoOfIncrementalFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLIFFEFAOScripMasters()",
                        "FindIncrementalOrFull() Failed ", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                    return -1;
                }

                // Runs only when INCREMENTAL was chosen and may change m_enumDownloadType to FULL
                // by reference.
                if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo,
                                    m_nNoOfIncrementalFile, ref m_enumDownloadType)))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessLIFFEFAOScripMasters()",
                       "CheckIncrementalRecords() Failed", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                    return -1;
                }
            }
            else
            {
                // Any command other than the incremental connect request always takes the full
                // master.
                m_enumDownloadType = DownloadType.FULL;
            }

            if (m_enumDownloadType == DownloadType.FULL)
            {
                // The LIFFE FAO full master name has no extension.
                m_strFileName = "LIFFEFAOScripMaster";
                if (-1 == DownloadMastersFile(m_strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                       "DownloadMastersFile() Failed, File : " + m_strFileName,
                                       (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                    return -1;
                }

                // Logs the expected TotalNoOfRecords before the file is swapped in.
                WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                   m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);


                // The lock object comes from CLIFFEDataInfo, so the swap is serialised with code
                // holding that LIFFE FAO scrip lock.
                lock (TickerPlant_LIFFE.CLIFFEDataInfo.m_objMRELIFFEFAOScrip)
                {
                    // Falls back to copying the downloaded file to the main location when
                    // ReplaceFile returns -1.
                    if (-1 == CCommonFunctions.ReplaceFile(m_strNewTerminalMastersPath + m_strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(m_strNewTerminalMastersPath + m_strFileName, m_strFileName);
                    }
                }
            }
            else
            {
                int j = 0;

                // Files are applied from the highest numbered day down to the current day, which
                // goes last; a count of 0 skips the loop.
                for (j = m_nNoOfIncrementalFile - 1; j >= 0; j--)
                {
                    if (j == 0)
                    {
                        m_strFileName = "CurrentDayIncrementalLIFFEFAOScripMaster.dat";
                    }
                    else
                    {
                        // For example j = 2 gives "2DayIncrementalLIFFEFAOScripMaster.dat".
                        m_strFileName = j + "DayIncrementalLIFFEFAOScripMaster.dat";
                    }

                    long m_lActualFileSize = 0;

                    if (-1 == DownloadMastersFile(m_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                            "DownloadMastersFile() Failed , File : " + m_strFileName,
                                             (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // Each file's actual size feeds the LIFFE size integrity check that follows.
                    if (-1 == GetFileSize(m_strFileName, out m_lActualFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                           "GetFileSize() Failed, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // The LIFFE data object decides whether this size is acceptable before the
                    // file is loaded.
                    if (-1 == m_objLIFFEDataInfo.CheckFileSizeIntegrity(m_lActualFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                           "CheckFileSizeIntegrity() Failed, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    if (!File.Exists(m_strNewTerminalMastersPath + m_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                            "File not exists, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // Loads the file into LIFFE temp data; the temp max and min times used below
                    // are only meaningful after this call.
                    if (-1 == m_objLIFFEDataInfo.UpdateScripMasterIncrementalFileInfo(m_strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                               "UpdateScripMasterIncrementalFileInfo() Failed, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // Rejects a file whose newest record predates the terminal's current LIFFE FAO
                    // time, for example a temp max of 950 against 1000.
                    if (m_objLIFFEDataInfo.GetTempLIFFEFAOMaxLastUpdateTime() < m_nLastUpdaTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                            "Original MAx Time less than MaxLastUpdateTime, File : " + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                        return -1;
                    }

                    // The file is deleted before the per-day max and min checks, so it is already
                    // removed even when those checks fail.
                    File.Delete(m_strNewTerminalMastersPath + m_strFileName);

                    Int32 m_nMaxTime = m_objLIFFEDataInfo.GetTempLIFFEFAOMaxLastUpdateTime();

                    Int32 m_nMinTime = m_objLIFFEDataInfo.GetTempLIFFEFAOMinLastUpdateTime();

                    // Each j from 0 to 6 is checked against its own expected max and min times
                    // (CurrentDay, then FirstDay to SixthDay) and logged with its matching record
                    // count; higher indexes are not checked.
                    if (j == 0)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);

                    }

                    // Exact equality is required for both bounds; a difference of one in either
                    // returns -1.
                    if (j == 1)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (j == 2)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }


                    if (j == 3)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName, (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }


                    if (j == 4)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (j == 5)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    // SixthDay is the last age that has expected times in the time info.
                    if (j == 6)
                    {
                        if ((m_nMaxTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) ||
                            (m_nMinTime != m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessLIFFEFAOScripMasters()",
                                "File Integrity of Max and Min Time Failed,File :" + m_strFileName,
                                (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                            return -1;
                        }

                        WriteSuccessLog(m_strFileName, "ProcessLIFFEFAOScripMasters()",
                            m_stTerminalMastersTimeInfo.TerminalLIFFEFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Success means every step for the chosen path completed.
            return 0;
        }

        /// <summary>
        /// This function processes SMX FAO Masters.
        /// </summary>
        /// <returns>Returns zero for success and negative value for failure.</returns>
        private short ProcessSMXFAOMasters()
        {
            // Downloads the SMX FAO scrip masters first, because the later steps work on the data
            // this step produces.
            if (-1 == ProcessSMXFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSMXFAOMasters()",
                    "ProcessSMXFAOScripMasters Failed", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                return -1;
            }
            // Merges the SMX FAO temp file info into the main info; it runs only after the
            // download step has succeeded.
            if (-1 == m_objSMXDataInfo.AddOrUpdateTempToMainSMXFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSMXFAOMasters()",
                    "AddOrUpdateTempToMainSMXFAOScripFileInfo Failed", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                return -1;
            }

            // Writes the merged SMX FAO scrip data; a failure here still leaves the merge from the
            // step above in place.
            if (-1 == m_objSMXDataInfo.WriteSMXFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSMXFAOMasters()",
                    "WriteSMXFAOScrip() Failed", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

                return -1;
            }

            // Written only when all three steps above have returned something other than -1.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSMXFAOMasters()",
                "SMX FAO Masters Successfully Downloaded", (Int16)ErrorLogEnum.FILE_AND_DATABASE_ERROR);

            return 0;
        }

        #endregion
    }
}
