/*
 * Downloads and applies terminal master files for three feeds: an economic-indicator scrip master,
 * the DCE FAO scrip master, and the CSE equity and index masters. The economic-indicator and DCE
 * routines choose between a full and an incremental download by comparing the server's max
 * last-update time with the terminal's stored time info. They fetch files into the
 * MarketViewTerminalMasters folder and check each file's size and min/max update times before
 * using it. The choice sits in the shared field m_enumDownloadType, which FindIncrementalOrFull
 * and CheckIncrementalRecords set by ref and later steps read, so that call order matters.
 * Routines return 0 on success and -1 on failure, logging each failing step.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE ;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_UI;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_ICEX;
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
    public partial class CMDITerminalApp : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Brings the economic-indicator scrip master up to date. f_nDownLoadType 3 lets the server
        /// time decide between full and incremental; any other value forces a full download.
        /// IsAnyRecordDownload is set to true only when a full or incremental download is chosen,
        /// and is otherwise left as the caller passed it.
        /// </summary>
        private short ProcessECONINDINDIAScripMasters(int f_nDownLoadType, ref Boolean IsAnyRecordDownload)
        {
            string strFileName = "";
            // Every file name below is joined to this folder for existence checks, deletes and
            // replaces, so DownloadMastersFile is expected to save into the same folder.
            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nTotalNoOfDays = 0;
            Int32 nServerMaxTime = 0;

            // Only type 3 consults the server time. Any other type skips straight to a full
            // download of the whole master.
            if (f_nDownLoadType == 3)
            {
                nServerMaxTime = m_objECOINDDataInfo.GetECOINDINDIAMaxLastUpdateTime();

                // Compares the server max time with the current and previous terminal time info.
                // It writes the chosen type into m_enumDownloadType and the number of incremental
                // day files into nTotalNoOfDays, which drives the loop further down.
                if (-1 == FindIncrementalOrFull(nServerMaxTime, m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nTotalNoOfDays))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessECONINDINDIAScripMasters()", "FindIncrementalOrFull() Failed ", 15);
                    return -1;
                }

                // CheckIncrementalRecords receives m_enumDownloadType by ref and can change it.
                // That is why the FULL and INCREMENTAL blocks below each test the field again
                // instead of hanging off an else.
                if (DownloadType.INCREMENTAL == m_enumDownloadType)
                {
                    IsAnyRecordDownload = true;

                    //Check For Difference between servermaxlastupdatetime and clientmaxlastuptime (m_stFileTimeInfo.CurrentDayMaxTime)
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo, nTotalNoOfDays, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessECONINDINDIAScripMasters()", "CheckIncrementalRecords() Failed", 15);
                        return -1;
                    }
                }
            }
            else
            {
                // A non-3 type never touches nTotalNoOfDays, so it stays 0 and the incremental
                // loop is never reached in this case.
                m_enumDownloadType = DownloadType.FULL;
            }

            if (DownloadType.FULL == m_enumDownloadType)
            {
                IsAnyRecordDownload = true;

                // The full file has no .dat suffix here, unlike the incremental names. The same
                // bare name is later handed to ReplaceFile, CopyFullDownloadedFileToMain and
                // PackFile.
                strFileName = "ECOINDINDIAScripMaster";
                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }

                WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The main master file is swapped while holding the lock on
                // CECOINDDataInfo.m_objMREECOINDINDIAScrip. Any other code that locks the same
                // object cannot run during the swap.
                lock (CECOINDDataInfo.m_objMREECOINDINDIAScrip)
                {
                    // When ReplaceFile reports -1, the downloaded file is instead handed to
                    // CopyFullDownloadedFileToMain with the same path and name.
                    if (-1 == CCommonFunctions.ReplaceFile(strPath + strFileName))
                    {
                        CCommonFunctions.CopyFullDownloadedFileToMain(strPath + strFileName, strFileName);
                    }
                }
            }

            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                // Walks the day files from the highest index down to 0. For example,
                // nTotalNoOfDays = 3 fetches "2DayIncrementalECOINDINDIAScripMaster.dat", then
                // "1Day…", then "CurrentDayIncrementalECOINDINDIAScripMaster.dat". Any failure
                // stops the loop with -1, so files not yet reached are left undownloaded.
                for (int i = nTotalNoOfDays - 1; i >= 0; i--)
                {
                    // Index 0 is the current-day file. Every other index puts its number in front
                    // of the name, with no zero padding.
                    if (0 == i)
                    {
                        strFileName = "CurrentDayIncrementalECOINDINDIAScripMaster.dat";
                    }
                    else
                    {
                        strFileName = i + "DayIncrementalECOINDINDIAScripMaster.dat";
                    }

                    long nFtpIncrementalECOINDINDIAScriptFileSize = 0;

                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "DownloadMastersFile() Failed , File : " + strFileName, 15);
                        return -1;
                    }

                    // The size is read before the existence check below, so a missing file is
                    // reported by GetFileSize first if that call fails on it.
                    if (-1 == GetFileSize(strFileName, out nFtpIncrementalECOINDINDIAScriptFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "GetFileSize() Failed, File : " + strFileName, 15);
                        return -1;
                    }

                    // The data-info object judges the downloaded byte count. A -1 result rejects
                    // the file before any of its records are applied.
                    if (-1 == m_objECOINDDataInfo.CheckECOINDINDIAScripFileSizeIntegrity(nFtpIncrementalECOINDINDIAScriptFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "CheckECOINDINDIAScripFileSizeIntegrity() Failed, File : " + strFileName, 15);
                        return -1;
                    }

                    if (!File.Exists(strPath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File not exists, File : " + strFileName, 15);
                        return -1;
                    }

                    // Applies the file's records to the scrip info. It must run before the delete
                    // below, because the file is read by name from the masters folder.
                    if (-1 == m_objECOINDDataInfo.UpdateECOINDINDIAScripMasterIncrementalFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "UpdateECOINDINDIAScripMasterIncrementalFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }

                    m_objECOINDDataInfo.GetECOINDINDIATempMaxLastUpdateTime();
                    // The incremental file is removed once applied. The temp min and max times
                    // read next come from the data-info object, not from the file.
                    File.Delete(strPath + strFileName);

                    // These are the min and max update times of the records just applied. They are
                    // compared below with the times the terminal time info records for the same
                    // day slot.
                    Int32 nTempMaxLastUpdateTime = m_objECOINDDataInfo.GetECOINDINDIATempMaxLastUpdateTime();
                    Int32 nTempMinLastUpdateTime = m_objECOINDDataInfo.GetECOINDINDIATempMinLastUpdateTime();
                    
                    // Each index is checked against its own pair of fields: 0 against CurrentDay,
                    // 1 against FirstDay, and so on up to 6 against SixthDay. Any mismatch in
                    // either min or max fails the whole run. An index above 6 matches none of
                    // these blocks, so it gets no time check and no success log.
                    if (0 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (1 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    if (2 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessECONINDINDIAScripMasters()", "File Integrity of Max and Min Time Failed,File :" + strFileName, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFileName, "ProcessECONINDINDIAScripMasters()", m_stTerminalMastersTimeInfo.TerminalECOINDINDIAScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                
                } //For LOOP - INCREMENTAL

                // After all day files are applied, the main master is packed under the same lock
                // used for the full replace.
                lock (CECOINDDataInfo.m_objMREECOINDINDIAScrip)
                {
                    strFileName = "ECOINDINDIAScripMaster";
                    CDataLayer.DataLayer.PackFile(strFileName);
                }
            } //If(DownloadType.INCREMENTAL == m_enumDownloadType)

            // Also reached when the download type is neither FULL nor INCREMENTAL, in which case
            // no file is touched.
            return 0;
        }

        //-----------------------DCE--------------------
        private short ProcessDCEMasters()
        {
            // Runs the DCE FAO steps in a fixed order: download into temp info, merge temp into
            // main, then write the scrip. Each step runs only if the one before it returned
            // something other than -1.
            if (-1 == ProcessDCEFAOScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEMasters()", "ProcessDCEFAOScripMasters() Failed", 15);
                return -1;
            }

            // The merge depends on temp info filled by the download step above, so it cannot be
            // moved ahead of it.
            if (-1 == m_objDCEDataInfo.AddOrUpdateTempToMainDCEFAOScripFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEMasters()", "AddOrUpdateTempToMainDCEFAOScripFileInfo() Failed", 15);
                return -1;
            }

            // Writes the merged scrip info. A failure here still returns -1 even though the files
            // were already downloaded.
            if (-1 == m_objDCEDataInfo.WriteDCEFAOScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEMasters()", "WriteDCEFAOScrip() Failed", 15);
                return -1;
            }

            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEMasters()", "SUCCESS", 15);
            return 0;
        }

        /// <summary>
        /// Downloads the DCE FAO scrip master in full or in incremental day files. For DCE the
        /// decision is always made from the server time; there is no forced-full path.
        /// </summary>
        private short ProcessDCEFAOScripMasters()
        {
            string strFileName = "";
            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

            Int32 nTotalNoOfDays = 0;


            // The server max time is read once and reused below as the lower bound that loaded
            // files must reach.
            Int32 nServerMaxTime = m_objDCEDataInfo.GetDCEFAOMaxLastUpdateTime();
            if (-1 == FindIncrementalOrFull(nServerMaxTime, m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nTotalNoOfDays))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "FindIncrementalorFull() Failed", 15);
                return -1;
            }

            // CheckIncrementalRecords can switch m_enumDownloadType by ref. The tests that follow
            // read the field after this call.
            if (DownloadType.INCREMENTAL == m_enumDownloadType)
            {
                //Check For Difference between servermaxlastupdatetime and clientmaxlastuptime (m_stFileTimeInfo.CurrentDayMaxTime)
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo, nTotalNoOfDays, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "CheckIncrementalRecords() Failed", 15);
                    return -1;
                }
            }
            // In the FULLMAX case the method returns 0 right after setting the name, so no file is
            // fetched or checked.
            if (DownloadType.FULLMAX == m_enumDownloadType)
            {
                strFileName = "FullMaxDCEFAOScripMaster.dat";
                return 0;
            }

            // A full download arrives under an FTP-prefixed name. It only becomes the main
            // DCEFAOScripMaster.dat through the File.Replace further down.
            if (DownloadType.FULL == m_enumDownloadType)
            {
                strFileName = "FTPDCEFAOScripMaster.dat";
            }


            // FULL and FULLMAX share download, size and existence checks. Any other type,
            // including INCREMENTAL, takes the day-file loop in the else branch.
            if ((DownloadType.FULL == m_enumDownloadType) || (DownloadType.FULLMAX == m_enumDownloadType))
            {
                long nFtpNSXCDScriptFileSize = 0;

                if (-1 == DownloadMastersFile(strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "DownloadMastersFile() Failed, File :" + strFileName, 15);
                    return -1;
                }
                // The success entry is logged with the expected total record count before the size
                // check, so it appears even if the later checks fail.
                WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                if (-1 == GetFileSize(strFileName, out nFtpNSXCDScriptFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "GetFileSize() Failed, File :" + strFileName, 15);
                    return -1;
                }

                // One size-integrity check serves both the full file and the incremental files in
                // this routine.
                if (-1 == m_objDCEDataInfo.CheckDCEFAOFileSizeIntegrity(nFtpNSXCDScriptFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "CheckDCEFAOFileSizeIntegrity() Failed, File :" + strFileName, 15);
                    return -1;
                }

                // The size check passes only a byte count, so the file's presence in the masters
                // folder is confirmed separately before it is loaded or replaced.
                if (!File.Exists(strPath + strFileName))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "File not exists", 15);
                    return -1;
                }

                if (DownloadType.FULLMAX == m_enumDownloadType)
                {
                    if (-1 == m_objDCEDataInfo.InitialiseDCEScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "InitialiseDCEScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }
                    if (m_objDCEDataInfo.GetTempDCEFAOMaxLastUpdateTime() < nServerMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "Condition(GetTempDCEFAOMaxLastUpdateTime) failed", 15);
                        return -1;
                    }
                    File.Delete(strPath + strFileName);
                }
                else if (DownloadType.FULL == m_enumDownloadType)
                {
                    // In-memory scrip info is cleared before the main file is swapped, so it can
                    // be rebuilt from the new file by InitialiseDCEScripMasterFileInfo below.
                    m_objDCEDataInfo.CleanUpScripInfo();
                    // The read stream on the main master is disposed before File.Replace, so this
                    // stream holds no handle on the file while it is overwritten.
                    CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE.Dispose();
                    File.Replace(strPath + strFileName, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\DCEFAOScripMaster.dat", null);
                    // The stream is reopened on the new master through the startup path, as in the
                    // replace above. Later reads depend on this handle.
                    CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().l_ReadFileDCE = new FileStream(CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\DCEFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    // Rebuilds the main file info from the replaced master. This is a different
                    // initialiser from the FTP one used for temp info.
                    if (-1 == m_objDCEDataInfo.InitialiseDCEScripMasterFileInfo("DCEFAOScripMaster.dat"))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "InitialiseDCEScripMasterFileInfo() failed", 15);
                        return -1;
                    }
                    // After a full load, the main max update time must be at least the server time
                    // read at the start. For example, a main max of 100 against a server max of
                    // 105 fails with -1.
                    if (m_objDCEDataInfo.GetDCEFAOMaxLastUpdateTime() < nServerMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "Condition(GetDCEFAOMaxLastUpdateTime) failed", 15);
                        return -1;
                    }
                }
            }
            else  // For INCREMENTAL Case
            {
                // Same ordering as the economic-indicator loop: the highest day index first, the
                // current day last. Each file is loaded into temp info rather than written to the
                // main file directly.
                for (int i = nTotalNoOfDays - 1; i >= 0; i--)
                {
                    if (0 == i)
                    {
                        strFileName = "CurrentDayIncrementalDCEFAOScripMaster.dat";
                    }
                    else
                    {
                        strFileName = i + "DayIncrementalDCEFAOScripMaster.dat";
                    }

                    // The size variable is fresh for each file, so a value from an earlier day
                    // cannot carry over into the integrity check.
                    long nFtpNSXCDScriptFileSize = 0;

                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "DownloadMastersFile() failed", 15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFileName, out nFtpNSXCDScriptFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "GetFileSize() failed", 15);
                        return -1;
                    }

                    if (-1 == m_objDCEDataInfo.CheckDCEFAOFileSizeIntegrity(nFtpNSXCDScriptFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "CheckDCEFAOFileSizeIntegrity() failed", 15);
                        return -1;
                    }

                    if (!File.Exists(strPath + strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "file not exists", 15);
                        return -1;
                    }
                    // Loads this day file into the temp info. That temp info is merged into the
                    // main info later by ProcessDCEMasters.
                    if (-1 == m_objDCEDataInfo.InitialiseDCEScripMasterFTPFileInfo(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "InitialiseDCEScripMasterFTPFileInfo() failed", 15);
                        return -1;
                    }
                    // Each day file must leave the temp max update time at or above the server max
                    // read at the start. Otherwise the run stops before the file is deleted.
                    if (m_objDCEDataInfo.GetTempDCEFAOMaxLastUpdateTime() < nServerMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDCEFAOScripMasters()", "Condition(GetTempDCEFAOMaxLastUpdateTime) failed", 15);
                        return -1;
                    }

                    // The file is deleted only after loading and the max-time check succeed. A
                    // file that fails is left in the masters folder.
                    File.Delete(strPath + strFileName);

                    // These values are read after the delete. They come from the temp info filled
                    // by InitialiseDCEScripMasterFTPFileInfo, not from the file.
                    Int32 nTempMaxLastUpdateTime = m_objDCEDataInfo.GetTempDCEFAOMaxLastUpdateTime();
                    Int32 nTempMinLastUpdateTime = m_objDCEDataInfo.GetTempDCEFAOMinLastUpdateTime(); 

                    // Each index is checked against its own day slot, from CurrentDay for 0 up to
                    // SixthDay for 6. A mismatch in either the min or the max time fails the run.
                    if (0 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (1 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (2 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    if (3 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    if (4 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (5 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    if (6 == i)
                    {
                        if ((nTempMaxLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime) || (nTempMinLastUpdateTime != m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDCEFAOScripMasters()", "File Max and Min Time Integrity,File :" + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessDCEFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalDCEScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }

            // Returned after a full load or after all incremental day files pass their checks.
            return 0;
        }

        /// <summary>
        /// Updates the CSE masters, index first, then equity scrip, then merge and write. The
        /// equity steps return -1 on failure; the index step does not.
        /// </summary>
        private short ProcessCSEMasters()
        {
            // A failed index step is only logged. The equity scrip steps below still run, and the
            // method can still return 0.
            if (-1 == ProcessCSEEQIndexScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEMasters()", "ProcessCSEEQIndexScripMasters() Failed", 15);
            }

            // Equity scrip download. Its failure ends the method with -1 before the merge step.
            if (-1 == ProcessCSEScripMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEMasters()", "ProcessCSEScripMasters Failed",
                    15);
                return -1;
            }

            // Moves the downloaded equity temp info into main. This must follow the scrip
            // download, which fills the temp info.
            if (-1 == m_objCSEDataInfo.AddOrUpdateTempToMainCSEEQScripFileInfo())
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEMasters()", "AddOrUpdateTempToMainBSEEQScripFileInfo Failed",
                    15);
                return -1;
            }

            // Writes the merged equity scrip. The success log below is reached only if this write
            // and both steps before it succeed.
            if (-1 == m_objCSEDataInfo.WriteCSEEQScrip())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEMasters()", "WriteCSEEQScrip() Failed",
                    15);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEMasters()", "CSE EQ Masters Successfully Downloaded", 15);


           
            // Success here says nothing about the index step, whose failure was only logged above.
            return 0;


        }

        /// <summary>
        /// Runs the CSE index chain: download index masters into temp info, merge temp into main,
        /// then write the index. It stops at the first step that returns -1.
        /// </summary>
        private short ProcessCSEEQIndexScripMasters()
        {
            // Index download. If it fails, nothing is merged or written.
            if (-1 == ProcessCSEEQIndexMasters())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexScripMasters()", "ProcessCSEEQIndexMasters() Failed",
                    15);
                return -1;
            }

            // The merge reads the temp info the download step just filled, so these two calls keep
            // this order.
            if (-1 == m_objCSEDataInfo.AddOrUpdateTempToMainCSEEQIndexFileInfo())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexScripMasters()", "AddOrUpdateTempToMainCSEEQIndexFileInfo() Failed",
                    15);
                return -1;
            }
            // Writes the merged index info. It runs only after a successful merge.
            if (-1 == m_objCSEDataInfo.WriteCSEEQIndex())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexScripMasters()", "WriteCSEEQIndex() Failed",
                    15);
                return -1;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCSEEQIndexScripMasters()", "CSEEQ Index Masters Successfully Downloaded", 15);

            // 0 means all three index steps succeeded. The caller, ProcessCSEMasters, logs a -1
            // from here and goes on to the equity steps.
            return 0;
        }
        
    }
}
