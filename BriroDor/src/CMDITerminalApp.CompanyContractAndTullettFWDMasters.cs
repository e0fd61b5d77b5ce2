/*
 * Downloads master data files into the MarketViewTerminalMasters folder under the startup path and
 * swaps them in. The masters handled are company, international contributor, commodity contract
 * info and company catalog. Most methods first call FindIncrementalOrFull, which sets the shared
 * m_enumDownloadType field and a day count through ref parameters from current and previous time
 * info. The chosen mode then decides which files DownloadMastersFile fetches. The downloads are
 * checked by size or timestamps and moved over the live files, with some swaps done under a lock
 * on a shared global object. Every method returns 0 on success or -1 after writing an error log,
 * and m_enumDownloadType keeps only the mode of the most recent call.
 */
using System;
using System.Configuration.Install;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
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
        /// Both FULL and INCREMENTAL fetch the one whole file "CompanyMasterData"; any other mode
        /// returns 0 without downloading or replacing anything.
        /// </summary>
        private short ProcessCompanyMaster(int f_nDownLoadType)
        {
            string strFile = "";
            // The trailing backslash lets a bare file name be appended directly, giving the full
            // local path of the downloaded file.
            string strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\";
            int nDownloadType = 0;
            // The in-memory maximum last-update time of the loaded company master is the baseline
            // FindIncrementalOrFull compares against.
            int nPrevLastUpdateTime = m_objGlobalDataInfo.GetCompanyMasterMaxLastUpadateTime();

            // FindIncrementalOrFull gets the baseline plus the current and previous company master
            // time info, and writes the mode into m_enumDownloadType and a count into
            // nDownloadType through ref.
            if (-1 == FindIncrementalOrFull(nPrevLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCompanyMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCompanyMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nDownloadType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyMaster()", "FindIncrementalOrFull() Failed", 15);
                return -1;
            }

            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                strFile = "CompanyMasterData";
            }

            // This repeats the test that set strFile, so DownloadMastersFile is never called with
            // the empty name.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == DownloadMastersFile(strFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyMaster()", "DownloadMastersFile() Failed, File : " + strFile, 15);
                    return -1;
                }
                // The record count logged is the server-side total, not a count taken from the
                // downloaded file.
                WriteSuccessLog(strFile, "ProcessCompanyMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The swap is done while holding the lock on
                // CGlobalDataInfo.m_objMRECompanyMaster, so any other code that locks this object
                // waits until the file is in place.
                lock (CGlobalDataInfo.m_objMRECompanyMaster)
                {
                    // When ReplaceFile reports -1, CopyFullDownloadedFileToMain is tried instead;
                    // its result is not checked, so the method still returns 0.
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strTerminalMastersPath + strFile))
                    {
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalMastersPath + strFile, strFile);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Unlike the company master, this path validates record size, swaps the file with
        /// File.Replace and then reloads the in-memory contributor data.
        /// </summary>
        private short ProcessIntlContributorMasters()
        {
            string strFile = "";
            string strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\";
            int nDownloadType = 0;
            // The baseline here comes from a property rather than a getter method, but it plays
            // the same role as in ProcessCompanyMaster.
            int nPrevLastUpdateTime = m_objGlobalDataInfo.IntlContributorMasterMaxLastUpdateTime;

            if (-1 == FindIncrementalOrFull(nPrevLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalIntlContributorScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalIntlContributorScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nDownloadType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessIntlContributorMasters()", "FindIncrementalOrFull() Failed", 15);
                return -1;
            }

            // FULLMAX returns success at once, skipping both the download and the dispose call at
            // the end of the method.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                return 0;
            }

            {
                if ((m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL))
                {
                    strFile = "FTPIntlContributorMaster.dat";
                    long nFileSize = 0;

                    if (-1 == DownloadMastersFile(strFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessIntlContributorMasters()", "DownloadMastersFile() Failed, File : " + strFile, 15);
                        return -1;
                    }

                    WriteSuccessLog(strFile, "ProcessIntlContributorMasters()", m_stTerminalMastersTimeInfo.TerminalIntlContributorScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                    // GetFileSize receives only the file name, so it is assumed to resolve the
                    // name against the same masters folder the download wrote to.
                    if (-1 == GetFileSize(strFile, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessIntlContributorMasters()", "GetFileSize() Failed", 15);
                        return -1;
                    }

                    // The file must hold whole records of
                    // Marshal.SizeOf(tagTerminalIntlContributorScripInfo) bytes. If a record were
                    // 120 bytes, a 2400-byte file (20 records) passes and a 2430-byte file leaves
                    // remainder 30 and is rejected. The remainder is always smaller than the
                    // record size, so the int cast cannot overflow.
                    if ((0 != ((int)(nFileSize % Marshal.SizeOf(new tagTerminalIntlContributorScripInfo())))))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessIntlContributorMasters()", "GetFileSize() Failed, File : " + strFile, 15);
                        return -1;
                    }

                    try
                    {
                        // File.Replace with a null backup path moves the downloaded file over
                        // IntlContributorMaster.dat and removes the downloaded name. It throws if
                        // the destination does not exist yet, and that case ends up here as -1.
                        File.Replace(strTerminalMastersPath + strFile, CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\" + "IntlContributorMaster.dat", null);
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessIntlContributorMasters()", "File.Replace() Failed, File : " + strFile + " " + ex.Message, 15);
                        return -1;
                    }
                    // The old in-memory contributor data is cleared before
                    // InitializeIntlContributorFileInfo reloads, so the reload reads only the file
                    // just replaced.
                    m_objGlobalDataInfo.CleanUPIntlContributroMaster();
                    if (-1 == m_objGlobalDataInfo.InitializeIntlContributorFileInfo())
                    {
                        // This failure is logged under the initialize log file name rather than
                        // the download one.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_LORVADEX_INITIALIZE, "InitializeGlobalFileInfo()", "InitializeIntlContributorFileInfo() Failed .", 1);
                        return -1;
                    }
                }
            }

            // Every non-FULLMAX mode reaches this call, including modes that downloaded nothing.
            // It disposes the cross-currency reader held by the shared
            // CGetTPContributorsCrossCurrencyScripFromFile instance.
            TickerPlant_TPContributors.CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency.Dispose();

            return 0;
        }

        /// <summary>
        /// The mode is forced to FULL on every call, with no time comparison, so the file is
        /// downloaded and replaced each time. Forcing the mode also overwrites the shared
        /// m_enumDownloadType seen by later code.
        /// </summary>
        private short ProcessContractInfoMasters()
        {
            string strFile = "";
            string strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\";
            int nPrevLastUpdateTime = m_objGlobalDataInfo.ContractInfoMasterMaxLastUpdateTime;

            m_enumDownloadType = DownloadType.FULL;
            if ((m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.INCREMENTAL))
            {
                // The name is kept without ".dat" so the extension is added where needed; the logs
                // below show the name without it.
                strFile = "FTPCommodityContractInfoMaster";
                long nFileSize = 0;

                if (-1 == DownloadMastersFile(strFile + ".dat"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessContractInfoMasters()", "DownloadMastersFile() Failed, File : " + strFile, 15);
                    return -1;
                }

                if (-1 == GetFileSize(strFile + ".dat", out nFileSize))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessContractInfoMasters()", "GetFileSize() Failed", 15);
                    return -1;
                }

                // The same whole-record rule as for contributors applies, here with
                // tagTerminalContractInfoMasterInfo as the record size.
                if ((0 != ((int)(nFileSize % Marshal.SizeOf(new tagTerminalContractInfoMasterInfo())))))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessContractInfoMasters()", "GetFileSize() Failed, File : " + strFile, 15);
                    return -1;
                }
                // The destination folder is built without a trailing backslash so it can be
                // checked and created first; the separator is added afterwards.
                string sDestMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters";
                if (sDestMasterPath != null && !System.IO.Directory.Exists(sDestMasterPath))
                {
                    System.IO.Directory.CreateDirectory(sDestMasterPath);
                }
                if (!sDestMasterPath.EndsWith("\\"))
                {
                    sDestMasterPath += "\\";
                }
                string sDestMaster = sDestMasterPath + "CommodityContractInfoMaster.dat";
                // File.Replace needs an existing destination, so on first run an empty
                // CommodityContractInfoMaster.dat is created to replace.
                if (!System.IO.File.Exists(sDestMaster))
                {
                    // CreateNew throws if the file appeared after the Exists check; it is closed
                    // at once because only its existence matters.
                    FileStream objDestMaster = new FileStream(sDestMaster, FileMode.CreateNew);
                    objDestMaster.Close();
                }

                // This File.Replace has no try/catch, so a failure here reaches the caller as an
                // exception rather than as -1.
                File.Replace(strTerminalMastersPath + strFile + ".dat", CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\" + "CommodityContractInfoMaster.dat", null);
            }
            return 0;
        }

        /// <summary>
        /// This master also supports day-by-day incremental files, each checked against the
        /// server's per-day min/max times before the next is handled.
        /// </summary>
        private short ProcessCompanyCatalogMaster(int f_nDownLoadType)
        {
            string strFile = "";
            string strTerminalMastersPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + "MarketViewTerminalMasters" + "\\";
            int nDownloadType = 0;
            int nPrevLastUpdateTime = m_objGlobalDataInfo.GetCompanyCatalogMaxLastUpadateTime();

            if (-1 == FindIncrementalOrFull(nPrevLastUpdateTime, m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nDownloadType))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyCatalogMaster()", "FindIncrementalOrFull() Failed ", 15);
                return -1;
            }

            // CheckIncrementalRecords can change m_enumDownloadType through ref, so an incremental
            // request may turn into a full download below.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo, nDownloadType, ref m_enumDownloadType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyCatalogMaster()", "CheckIncrementalRecords() Failed", 15);
                    return -1;
                }
            }

            int i;

            // FULL downloads the whole file, and every other mode falls to the incremental loop.
            // If nDownloadType is 0 the loop runs zero times and the method still logs success.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                strFile = "CompanyCatalogMasterData";
                if (-1 == DownloadMastersFile(strFile))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "DownloadMastersFile() Failed, File : " + strFile, 15);
                    return -1;
                }
                WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                // The full file is swapped under the lock on CGlobalDataInfo.m_objMREComCMaster,
                // with the same ReplaceFile then copy fallback as the company master.
                lock (CGlobalDataInfo.m_objMREComCMaster)
                {
                    if (-1 == TickerPlant_Common.CCommonFunctions.ReplaceFile(strTerminalMastersPath + strFile))
                    {
                        TickerPlant_Common.CCommonFunctions.CopyFullDownloadedFileToMain(strTerminalMastersPath + strFile, strFile);
                    }
                }
            }
            else
            {
                // Files are processed oldest first. With nDownloadType = 3 the order is
                // "2DayIncrementalCompanyCatalogMasterData.dat", then "1DayIncremental...", then
                // "CurrentDayIncremental...".
                for (i = nDownloadType - 1; i >= 0; i--)
                {
                    if (i == 0)
                    {
                        strFile = "CurrentDayIncrementalCompanyCatalogMasterData.dat";
                    }
                    else
                    {
                        strFile = i.ToString() + "DayIncrementalCompanyCatalogMasterData.dat";
                    }

                    long nFileSize = 0;
                    if (-1 == DownloadMastersFile(strFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "DownloadMastersFile() Failed , File : " + strFile, 15);
                        return -1;
                    }

                    if (-1 == GetFileSize(strFile, out nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "GetFileSize() Failed, File : " + strFile, 15);
                        return -1;
                    }

                    // Size integrity is checked by the global data object, so the record-size rule
                    // lives there.
                    if (-1 == m_objGlobalDataInfo.CheckCompanyCatalogFileSizeIntegrity(nFileSize))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "CheckCompanyCatalogFileSizeIntegrity() Failed, File : " + strFile, 15);
                        return -1;
                    }

                    // The path is checked before UpdateScripMasterIncrementalFileInfo is given
                    // only the bare file name.
                    if (System.IO.File.Exists(strTerminalMastersPath + strFile) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File not exists, File : " + strFile, 15);
                        return -1;
                    }

                    // After this call the temp max/min update times reflect this day file, and the
                    // checks below read them.
                    if (-1 == m_objGlobalDataInfo.UpdateScripMasterIncrementalFileInfo(strFile))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "InitializeCompanyCatalogMasterFTPFileInfo() Failed, File : " + strFile, 15);
                        return -1;
                    }
                    // A day file whose newest record is older than the baseline taken at the start
                    // is rejected. For example, a baseline of 500 and a temp max of 480 fail.
                    if (m_objGlobalDataInfo.GetCompanyCatalogTempMaxLastUpadateTime() < nPrevLastUpdateTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "Original MAx Time less than MaxLastUpdateTime, File : " + strFile, 15);
                        return -1;
                    }

                    // The day file is deleted once loaded, before the per-day time checks, so a
                    // failed check below leaves no local copy.
                    System.IO.File.Delete(strTerminalMastersPath + strFile);

                    int nCurMaxTime = m_objGlobalDataInfo.GetCompanyCatalogTempMaxLastUpadateTime();
                    int nCurMinTime = m_objGlobalDataInfo.GetCompanyCatalogTempMinLastUpadateTime();

                    // Each index maps to one day's expected values: 0 is CurrentDay and 1 to 6 are
                    // FirstDay to SixthDay. Both max and min must match exactly. An index above 6
                    // passes with no check and no success log.
                    if (i == 0)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }

                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }

                    if (i == 1)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }

                    if (i == 2)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }

                    if (i == 3)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }

                    if (i == 4)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }

                    if (i == 5)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }

                    if (i == 6)
                    {
                        if (nCurMaxTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime || nCurMinTime != m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyCatalogMaster()", "File Integrity of Max and Min Time Failed,File :" + strFile, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFile, "ProcessCompanyCatalogMaster()", m_stTerminalMastersTimeInfo.TerminalCompanyCatalogMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Both the full and the incremental paths end here.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyCatalogMaster()", "CompanyCatalog Masters Successfully Downloaded", 15);
            return 0;
        }

        /// <summary>
        /// The parameter is not read, and the method returns success at once without downloading
        /// anything.
        /// </summary>
        private short ProcessTullettForexFWDMasters(int f_nDownLoadType)
        {
            return 0;
        }
    }
}
