/*
 * Brings the terminal's precious-metal scrip master and its international FOREX spot and forward
 * masters up to date, as part of the CMDITerminalApp form. The precious-metal routine first asks
 * FindIncrementalOrFull and CheckIncrementalRecords whether to fetch one full file or a run of
 * daily incremental files. It then downloads each file, checks its size, its presence in the
 * MarketViewTerminalMasters folder and its update times, and for a full file swaps it in for
 * PreciousMetalScripMaster.dat. The FOREX routines run a scrip-master step, merge temp records
 * into main, and write the scrips. Each routine logs and returns -1 at the first failed step, or
 * returns 0.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Process INTERNATIONAL Scrip Masters

        /// <summary>
        /// Returns 0 on success or -1 after logging the failing step. The shared field
        /// m_enumDownloadType is read and rewritten here, so its value on return reflects the last
        /// decision made. A FULLMAX decision returns 0 with no download and no file change.
        /// </summary>
        private short ProcessPreciousMetalScripMasters()
        {
            string strFileName = "";
            // The same MarketViewTerminalMasters folder also holds PreciousMetalScripMaster.dat.
            // The temporary file and its destination therefore sit on one volume, which
            // File.Replace below requires.
            string strTempMasterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\";
            int iCnt = 0;

            // This is the baseline that every loaded file is held to. A file whose max last-update
            // time is below this value is rejected further down.
            int iMaxLastUpdateTime = m_objPRECIOUSMETALDataInfo.GetPreciousMetalMaxLastUpdateTime();


            // FindIncrementalOrFull compares the current and previous terminal time info and fills
            // m_enumDownloadType and iCnt by reference. The loop below uses iCnt as the number of
            // incremental files to fetch.
            if (-1 == FindIncrementalOrFull(iMaxLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref iCnt))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPreciousMetalScripMasters()", "FindIncrementalOrFull() failed", (Int16)15);
                return -1;
            }

            // The && means CheckIncrementalRecords runs only for INCREMENTAL. It can change
            // m_enumDownloadType by reference, so every type test below must come after it.
            if ((m_enumDownloadType == DownloadType.INCREMENTAL) && (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo, iCnt, ref m_enumDownloadType)))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPreciousMetalScripMasters()", "CheckIncrementalRecords() failed", (Int16)15);
                return -1;
            }

            // A FULLMAX result ends the method as a success right here. Nothing is downloaded,
            // checked or replaced.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxPreciousMetalScripMaster.dat";
                return 0;
            }

            // A FULL download fetches this single file. Any other type that reaches here keeps the
            // empty name and takes the incremental path.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                strFileName = "FTPPreciousMetalScripMaster.dat";
            }



            if ((m_enumDownloadType == DownloadType.FULL) || (m_enumDownloadType == DownloadType.FULLMAX))
            {
                long lFileSize = 0;
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "Download of PreciousMetal Scrip Master Failed, File :" + strFileName, (Int16)15);
                    return -1;
                }

                // The success log is written right after the download, using TotalNoOfRecords. It
                // comes before the size, existence and update-time checks, so a file logged here
                // can still fail below.
                WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // The byte size of the downloaded file is handed to CheckFileSizeIntegrity. A
                // return of -1 from either call stops the method.
                if (-1 == GetFileSize(strFileName, out lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "GetFileSize() Failed, File :" + strFileName, (Int16)15);
                    return -1;
                }

                if (-1 == m_objPRECIOUSMETALDataInfo.CheckFileSizeIntegrity(lFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "CheckFileSizeIntegrity() Failed, File :" + strFileName, (Int16)15);
                    return -1;
                }

                // The file is expected in the temp masters folder. A missing file ends the method
                // before any loading or replacing starts.
                if (!File.Exists(strTempMasterFilePath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File not exists.", (Int16)15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objPRECIOUSMETALDataInfo.InitialisePreciousMetalMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "InitialisePreciousMetalMasterFTPFileInfo() Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }
                    if (m_objPRECIOUSMETALDataInfo.GetTempPreciousMetalMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "GetTempPreciousMetalMaxLastUpdateTime() Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }
                    System.IO.File.Delete(strTempMasterFilePath + strFileName);
                }
                else
                {

                    // With ||, the temp max time is read only if
                    // InitialisePreciousMetalMasterFTPFileInfo succeeded. Either a failed load or
                    // a max time older than iMaxLastUpdateTime rejects the file.
                    if (-1 == m_objPRECIOUSMETALDataInfo.InitialisePreciousMetalMasterFTPFileInfo(strFileName) || m_objPRECIOUSMETALDataInfo.GetTempPreciousMetalMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "Condition(GetTempPreciousMetalMaxLastUpdateTime) Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }

                    if (m_enumDownloadType == DownloadType.FULL)
                    {
                        // This runs before the file swap and the reload from
                        // PreciousMetalScripMaster.dat. Both happen further down in the same
                        // branch.
                        m_objPRECIOUSMETALDataInfo.CleanUpScripInfo();
                    }

                    // The shared reader holds PreciousMetalScripMaster.dat open, so it is disposed
                    // first. File.Replace cannot overwrite a file that another handle keeps open.
                    CGetPreciousMetalScripFromFile.GetObj_CGetPreciousMetalScripFromFile().l_ReadFilePreciousMetal.Dispose();
                    // Moves the temp file onto PreciousMetalScripMaster.dat, and a null backup
                    // name keeps no copy of the old file. The temp file is gone afterwards.
                    // File.Replace throws if the destination does not already exist, and nothing
                    // here catches it.
                    System.IO.File.Replace(strTempMasterFilePath + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\" + "PreciousMetalScripMaster.dat", null);
                    // The shared reader is reopened at once so later reads find a valid stream.
                    // The path is built from TERMINAL_APP_STARTUP_PATH, so it does not depend on
                    // the current working directory.
                    CGetPreciousMetalScripFromFile.GetObj_CGetPreciousMetalScripFromFile().l_ReadFilePreciousMetal = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\" + "PreciousMetalScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);

                    // Reloads from the replaced main file, not from the temp name, so the
                    // following time check tests what now sits on disk.
                    if (-1 == m_objPRECIOUSMETALDataInfo.InitialisePreciousMetalMasterFileInfo("PreciousMetalScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "InitialisePreciousMetalMasterFileInfo() Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }

                    // This repeats the baseline check against the main file's max time. A reload
                    // that leaves older data than before fails the method.
                    if (m_objPRECIOUSMETALDataInfo.GetPreciousMetalMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "Condition(GetPreciousMetalMaxLastUpdateTime) Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }
                }
            }
            else
            {
                // Walks from the oldest file to the newest and ends with the current day. For
                // example, iCnt = 3 processes 2DayIncrementalPreciousMetalScripMaster.dat, then
                // 1Day..., then CurrentDayIncrementalPreciousMetalScripMaster.dat. With iCnt = 0
                // the body never runs and the method returns 0.
                for (int i = iCnt - 1; i >= 0; i--)
                {
                    // Index 0 maps to the CurrentDay name. Any other index is prefixed as a
                    // number, so i = 4 gives "4DayIncrementalPreciousMetalScripMaster.dat".
                    if (i == 0)
                        strFileName = "CurrentDayIncrementalPreciousMetalScripMaster.dat";
                    else
                        strFileName = i + "DayIncrementalPreciousMetalScripMaster.dat";

                    long lFileSize = 0;

                    // Every incremental file passes through the same chain as the full file:
                    // download, size, size integrity, existence and load. The first failure
                    // returns -1, and the files after it are not fetched.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFileName, out lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "GetFileSize() Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }

                    if (-1 == m_objPRECIOUSMETALDataInfo.CheckFileSizeIntegrity(lFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "CheckFileSizeIntegrity() Failed, File :" + strFileName, (Int16)15);
                        return -1;
                    }

                    if (!File.Exists(strTempMasterFilePath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File doesnot exists", (Int16)15);
                        return -1;
                    }

                    if (-1 == m_objPRECIOUSMETALDataInfo.InitialisePreciousMetalMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "InitialisePreciousMetalMasterFTPFileInfo() failed", (Int16)15);
                        return -1;
                    }

                    // Each incremental file must reach at least the baseline max time taken before
                    // the loop.
                    if (m_objPRECIOUSMETALDataInfo.GetTempPreciousMetalMaxLastUpdateTime() < iMaxLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "Condition(GetTempPreciousMetalMaxLastUpdateTime) failed", (Int16)15);
                        return -1;
                    }

                    // The temp file is deleted before the per-day comparison below. A file that
                    // then fails that comparison is already removed.
                    System.IO.File.Delete(strTempMasterFilePath + strFileName);


                    // These max and min times come from the file just loaded. They must match the
                    // expected window for this day exactly.
                    int iMaxTime = m_objPRECIOUSMETALDataInfo.GetTempPreciousMetalMaxLastUpdateTime();
                    int iMinTime = m_objPRECIOUSMETALDataInfo.GetTempPreciousMetalMinLastUpdateTime();

                    // Each index is checked against its own pair of expected times and record
                    // count: 0 against CurrentDay, 1 against FirstDay, and so on up to 6 against
                    // SixthDay. An index of 7 or more matches none of these blocks, so it gets no
                    // window check and no success log.
                    if (i == 0)
                    {

                        // Both bounds must equal the expected values. A file that covers a wider
                        // or narrower range than the terminal time info describes is rejected,
                        // even when its max time passed the baseline check.
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // The checks for i = 1 to 6 follow the same pattern as i = 0. Only the
                    // FirstDay to SixthDay fields read and the log text differ.
                    if (i == 1)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, count=1", (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (i == 2)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, count=2", (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (i == 3)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, count=3", (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (i == 4)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, count=4", (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, count=5", (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (i == 6)
                    {
                        if (iMaxTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || iMinTime != m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPreciousMetalScripMasters()", "File Integrity of Max and Min Time Failed, count=6", (Int16)15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessPreciousMetalScripMasters()", m_stTerminalMastersTimeInfo.TerminalPreciousMetalScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after the full path has finished or after every incremental file has passed
            // its checks.
            return 0;

        }

        #endregion

        #region Process Intl FOREXSpotMasters

        /// <summary>
        /// Runs three steps in a fixed order and stops at the first that returns -1. The steps
        /// fetch the spot scrip masters, merge the temp spot data into main, and write the spot
        /// scrips. A success log is written only after all three pass.
        /// </summary>
        private short ProcessIntlFOREXSpotMasters()
        {
            if (-1 == ProcessIntlFOREXSpotScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXSpotMasters()", "ProcessIntlFOREXSpotScripMasters() Failed", (Int16)15);
                return -1;
            }

            // The merge runs only once the scrip-master step has succeeded, so it never works on a
            // half-finished download.
            if (-1 == m_objIntlFOREXDataInfo.AddOrUpdateTempToMainIntlFOREXSpotScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXSpotMasters()", "AddOrUpdateTempToMainIntlFOREXSpotScripFileInfo() Failed", (Int16)15);
                return -1;
            }

            // Writing comes after the merge, so what is written includes the merged temp records.
            if (-1 == m_objIntlFOREXDataInfo.WriteIntlFOREXSpotScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXSpotMasters()", "WriteIntlFOREXSpotScrip() Failed", (Int16)15);
                return -1;
            }

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXSpotMasters()", "SUCCESS", (Int16)15);

            return 0;
        }

        #endregion

        #region Process Intl FOREXFwdMasters

        /// <summary>
        /// Same three-step order as the spot routine, applied to forward masters through the Fwd
        /// versions of each call. A failure stops before the later steps and before the success
        /// log.
        /// </summary>
        private short ProcessIntlFOREXFwdMasters()
        {
            if (-1 == ProcessIntlFOREXFwdScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXFwdMasters()", "ProcessIntlFOREXFwdScripMasters() Failed", (Int16)15);
                return -1;
            }

            // The forward merge runs only after ProcessIntlFOREXFwdScripMasters has succeeded.
            if (-1 == m_objIntlFOREXDataInfo.AddOrUpdateTempToMainIntlFOREXFwdScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXFwdMasters()", "AddOrUpdateTempToMainIntlFOREXFwdScripFileInfo() Failed", (Int16)15);
                return -1;
            }

            // The forward scrips are written after the merge, and the success log follows only
            // when this returns something other than -1.
            if (-1 == m_objIntlFOREXDataInfo.WriteIntlFOREXFwdScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXFwdMasters()", "WriteIntlFOREXFwdScrip() Failed", (Int16)15);
                return -1;
            }

            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlFOREXFwdMasters()", "SUCCESS", (Int16)15);

            return 0;
        }
        #endregion

    }
}
