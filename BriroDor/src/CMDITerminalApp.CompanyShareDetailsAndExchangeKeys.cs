/*
 * Downloads and installs the company share details master for the terminal, and builds the table
 * of exchange segments the logged-on user may use. ProcessCompanyShareDetailsMasters checks
 * privileges, then calls ProcessCompanyShareDetailsScripMasters in mode 3. In that mode
 * FindIncrementalOrFull decides between one full master file and a chain of per-day incremental
 * files. If that attempt returns -1, the caller retries in mode 0, which forces a full download.
 * Both paths share the field m_enumDownloadType, and both change the master while holding a lock
 * on CGlobalDataInfo.m_objMRECompanyShareDetails. InitializeExchangeList turns each allowed
 * segment id from the logon response into a string key and publishes the resulting table through
 * CUIFunctions.m_objExchangeList.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_Global;
using System.Net.Sockets;
using TickerPlant_UI;

using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_CMOTSNews;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_NMCE;
using TickerPlant_NCX;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_ICEX;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_MutualFund;
using VelviNor;
using TickerPlant_DGCX;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_ICE;
using TickerPlant_ECOIND;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX_SE;
using NorviNor;
using TickerPlant_SGX;
using TickerPlant_PRECIOUSMETAL;
using Tickerplant_SpreadSymbol;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using SelveLor;
using TickerPlant_NSEL;
using DalvaRix;
using TickerPlant_USE;
using TorveZo;
using TickerPlant_SMX;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region Events
        /// <summary>
        /// Handlers are kept in the delegate field g; removing a handler that was never added
        /// leaves g unchanged, as delegate removal does.
        /// </summary>
        public event m_objSetDataStatus m_eventSetDataStatus
        {
            add
            {
                g += value;
            }
            remove
            {
                g -= value;
            }
        }
        /// <summary>
        /// Same pattern as the event above, with handlers combined into the delegate field h.
        /// </summary>
        public event m_objSetDataStatusDatedColumn m_eventSetDataStatus_DatedColumn
        {
            add
            {
                h += value;
            }
            remove
            {
                h -= value;
            }
        }

        /// <summary>
        /// Private event whose handlers live in i, so only code inside this class can subscribe.
        /// </summary>
        private event m_objDelegateToPumpDataToMWForMiniMaxi m_objEventDelegateToPumpDataToMWForMiniMaxi
        {
            add
            {
                i += value;
            }
            remove
            {
                i -= value;
            }
        }

        #endregion
        #region Company Share Details Master

        /// <summary>
        /// Returns 0 in every case, including when an exception is caught, so the outcome shows
        /// only in the logs and in the master files on disk.
        /// </summary>
        private short ProcessCompanyShareDetailsMasters()
        {

            bool IsAnyRecordDownload = false;
            try
            {
                // The download runs when any one of the three privilege checks returns 1; if none
                // does, nothing is fetched and the method still returns 0.
                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1)
                    || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1)
                    || 1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3))
                {
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Company Share Details Scrip MAster Master  Downloading Start", CErrorLog.LOG_LEVEL_SUCCESS);
                    // Advances the download popup's progress bar once for this master, and only
                    // when the popup exists.
                    if ((object)m_objFrmDownloadPopUp != null) m_objFrmDownloadPopUp.PerformStepForProgressBar();

                    IsAnyRecordDownload = false;
                    // Because of short-circuit evaluation, no attempt is made when
                    // m_bIsDownloadCanBePossible is false, and so the fallback is skipped too.
                    // Only a -1 from the mode 3 attempt triggers the mode 0 retry, and the retry's
                    // own result is ignored.
                    if (m_bIsDownloadCanBePossible == true && -1 == ProcessCompanyShareDetailsScripMasters(3, ref IsAnyRecordDownload))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyShareDetailsMasters()", "ProcessCompanyShareDetailsScripMasters() Failed", CErrorLog.LOG_LEVEL_SUCCESS);
                        ProcessCompanyShareDetailsScripMasters(0, ref IsAnyRecordDownload);
                    }
                    CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ", "Company Share Details Scrip MAster Master  Downloading End", CErrorLog.LOG_LEVEL_SUCCESS);
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CDataLayer", " ProcessCompanyShareDetailsMasters()", " ProcessCompanyShareDetailsMasters() Failed." + e.Message, CErrorLog.LOG_LEVEL_ERROR);
                return 0;
            }
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNSEEQMasters()", "NSE EQ Masters Successfully Downloaded", CErrorLog.LOG_LEVEL_SUCCESS);
            return 0;
        }

        /// <summary>
        /// f_nDownLoadType 3 lets the server time info choose full or incremental; any other value
        /// forces FULL. Returns -1 at the first failing step and 0 otherwise. IsAnyRecordDownload
        /// is set to true as soon as either download path is taken.
        /// </summary>
        short ProcessCompanyShareDetailsScripMasters(int f_nDownLoadType, ref bool IsAnyRecordDownload)
        {
            string strScrip = "";
            string strMasterPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nRecordDownloadDay = 0;
            long lFileSize;
            // nOriginalMaxTime stays 0 unless mode 3 is used; it is read only in the incremental
            // loop, which mode 3 alone can reach.
            int nTempCompanyShareMaxTime = 0, nOriginalMaxTime = 0;
            int nTempCompany_ShareMinTime = 0;

            if (f_nDownLoadType == 3)
            {
                // Baseline last-update time of the master already held locally; every incremental
                // file merged below must keep the temporary maximum at or above this value.
                nOriginalMaxTime = m_objGlobalDataInfo.GetCompanyShareDetailsMasterMaxLastUpdateTime();
                // FindIncrementalOrFull compares the current and previous terminal time info for
                // this master. It sets m_enumDownloadType and nRecordDownloadDay, the number of
                // day files the incremental loop fetches.
                if (-1 == FindIncrementalOrFull(nOriginalMaxTime,
                                                 m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo,
                                                 m_stPrevTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo,
                                                 ref m_enumDownloadType, ref nRecordDownloadDay))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyShareDetailsScripMasters()", "FindIncrementalOrFull() Failed", CErrorLog.LOG_LEVEL_SUCCESS);
                    return -1;
                }
                if (m_enumDownloadType == DownloadType.INCREMENTAL)
                {
                    IsAnyRecordDownload = true;
                    // m_enumDownloadType is passed by ref, so CheckIncrementalRecords can change
                    // the decision made just above before the branches below read it.
                    if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo, nRecordDownloadDay, ref m_enumDownloadType))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessCompanyShareDetailsScripMasters()", "CheckIncrementalRecords() Failed", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;
                    }
                }

            }
            else
            {
                m_enumDownloadType = DownloadType.FULL;
            }
            // This is a separate if rather than an else, so a switch to FULL made by
            // CheckIncrementalRecords is still acted on here.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                IsAnyRecordDownload = true;
                strScrip = "WELNORIXCompanyShareDetails";

                // The full master is fetched under its base name, with no day prefix and no .dat
                // extension, unlike the incremental files.
                if (-1 == DownloadMastersFile(strScrip))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "Download of Company Share Details Scrip Master Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                    return -1;
                }
                // The expected record count is logged before the file's presence on disk is
                // checked.
                WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                if (System.IO.File.Exists(strMasterPath + strScrip) == false)
                {
                    return -1;
                }

                // Installs the file under the same lock that the incremental pack takes. If
                // ReplaceFile returns -1, the downloaded file is copied into place with
                // CopyFullDownloadedFileToMain instead.
                lock (CGlobalDataInfo.m_objMRECompanyShareDetails)
                {
                    //Moving file to Main
                    if (-1 == CCommonFunctions.ReplaceFile(strMasterPath + strScrip)) CCommonFunctions.CopyFullDownloadedFileToMain(strMasterPath + strScrip, strScrip);
                }
            }
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
            {

                // Counts down from nRecordDownloadDay - 1 to 0. For example, nRecordDownloadDay 3
                // fetches "2DayIncremental…", then "1DayIncremental…", then
                // "CurrentDayIncremental…". When nRecordDownloadDay is 0, no file is fetched and
                // only the pack below runs.
                for (int i = nRecordDownloadDay - 1; i >= 0; i--)
                {

                    if (i == 0)
                    {
                        strScrip = "CurrentDayIncrementalWELNORIXCompanyShareDetails.dat";
                    }
                    else
                    {
                        strScrip = i.ToString() + "DayIncrementalWELNORIXCompanyShareDetails.dat";

                    }
                    lFileSize = 0;
                    if (-1 == DownloadMastersFile(strScrip))
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "DownloadMastersFile() failed.", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;
                    }
                    // The size from GetFileSize feeds the integrity check that follows; a failure
                    // from either call aborts the whole incremental run.
                    if (-1 == GetFileSize(strScrip, out lFileSize))
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "GetFileSize() failed.", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;
                    }
                    // The file size must pass CheckCompanyShareDetailsMasterFileSizeIntegrity
                    // before its contents are merged.
                    if (-1 == m_objGlobalDataInfo.CheckCompanyShareDetailsMasterFileSizeIntegrity(lFileSize))
                    {

                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "CheckFileSizeIntegrity() failed.", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;
                    }
                    if (System.IO.File.Exists(strMasterPath + strScrip) == false)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File not exists.", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;
                    }
                    // Merges this day file into the temporary data whose minimum and maximum
                    // update times are read next.
                    if (-1 == m_objGlobalDataInfo.UpdateCompanyShareDetailsScripMasterIncrementalFileInfo(strScrip))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "UpdateCompanyShareDetailsScripMasterIncrementalFileInfo() failed.", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;
                    }
                    nTempCompanyShareMaxTime = m_objGlobalDataInfo.GetTempCompanyShareDetailsMaxLastUpdateTime();

                    // The temporary maximum must not fall below the local baseline. For example,
                    // baseline 500 and temporary maximum 480 abort with -1, while 500 or more
                    // continues.
                    if (nTempCompanyShareMaxTime < nOriginalMaxTime)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime .", CErrorLog.LOG_LEVEL_SUCCESS);
                        return -1;

                    }

                    // The day file is deleted here, before the per-day time checks, so a later
                    // mismatch leaves no copy of it on disk.
                    File.Delete(strMasterPath + strScrip);

                    nTempCompanyShareMaxTime = m_objGlobalDataInfo.GetTempCompanyShareDetailsMaxLastUpdateTime();
                    // Both bounds are read again and compared with the server-announced values for
                    // the same day.
                    nTempCompany_ShareMinTime = m_objGlobalDataInfo.GetTempCompanyShareDetailsMinLastUpdateTime();
                    // i 0 maps to the CurrentDay fields and i 1 to 6 map to FirstDay through
                    // SixthDay. For any i above 6 the file is still merged, but no time check and
                    // no success log follow.
                    if (i == 0)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    if (i == 1)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);

                    }

                    if (i == 2)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);

                    }
                    if (i == 3)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);

                    }
                    if (i == 4)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    if (i == 5)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);

                    }
                    if (i == 6)
                    {
                        if (nTempCompanyShareMaxTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                           nTempCompany_ShareMinTime != m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessCompanyShareDetailsScripMasters()", "File Integrity of Max and Min Time Failed, File :" + strScrip, CErrorLog.LOG_LEVEL_SUCCESS);
                            return -1;
                        }
                        WriteSuccessLog(strScrip, "ProcessCompanyShareDetailsScripMasters()", m_stTerminalMastersTimeInfo.TerminalWELNORIXCompanyshareDetailsTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
                // Once every day file has been merged, the master is packed under its base name
                // while holding the same lock used by the full-replace path.
                lock (CGlobalDataInfo.m_objMRECompanyShareDetails)
                {
                    strScrip = "WELNORIXCompanyShareDetails";
                    CDataLayer.DataLayer.PackFile(strScrip);
                }

            }
            return 0;
        }

        #endregion
        #region Exchange Key Helper Methods

        /// <summary>
        /// The key is just the decimal text of the segment id, so segment 13 becomes "13". The
        /// method always returns 0.
        /// </summary>
        private short CreateExchangeKey(int f_nSegmentId, ref string f_strExchangeKey)
        {
            f_strExchangeKey = f_nSegmentId.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is already present and 0 when it is not, following the 1/0
        /// convention used by the privilege checks.
        /// </summary>
        private short IsExchangeKeyExists(string f_strExchangeKey)
        {
            if (false == m_objHashPrivilegeExchangeList.ContainsKey(f_strExchangeKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Reads the first nNoOfRecord entries of SegmentAllowed. nNoOfRecord must not exceed the
        /// array's length, or the indexing throws IndexOutOfRangeException.
        /// </summary>
        private short InitializeExchangeList(tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse)
        {
            tagInfoFeedSegmentAllowed[] stSegmentAllowed = m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed;
            // After the assignment at the end of this method, both fields refer to the same table.
            // On later calls this Clear therefore also empties m_objHashPrivilegeExchangeList
            // before it is filled again.
            if (CUIFunctions.m_objExchangeList != null) CUIFunctions.m_objExchangeList.Clear();
            for (int nIndex = 0; nIndex < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; nIndex++)
            {
                int nSegmentId = stSegmentAllowed[nIndex].SegmentId;
                string strExchangeKey = "";
                if (-1 == CreateExchangeKey(nSegmentId, ref strExchangeKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " InitializeExchangeList()", "CreateExchangeKey failed", CErrorLog.LOG_LEVEL_CRITICAL);
                    return -1;
                }

                // Duplicates are skipped because Add would throw on a repeated key. For example,
                // segment ids 13, 13, 5 produce two entries: "13" maps to 13 and "5" maps to 5.
                if (0 == IsExchangeKeyExists(strExchangeKey))
                    m_objHashPrivilegeExchangeList.Add(strExchangeKey, nSegmentId);
            }
            // Publishes the private table to CUIFunctions. This is the same table object, so later
            // changes to one field show through the other.
            CUIFunctions.m_objExchangeList = m_objHashPrivilegeExchangeList;
            return 0;
        }
        #endregion

        /// <summary>
        /// Read-only view of m_nScreenLastPoint; nothing in this class assigns it through the
        /// property.
        /// </summary>
        private int ScreenLastPoint
        {
            get { return m_nScreenLastPoint; }
        }

        /// <summary>
        /// Reads and writes m_nTabCount directly, with no validation or side effects.
        /// </summary>
        private int SetTabCount
        {
            get { return m_nTabCount; }
            set { m_nTabCount = value; }
        }

        /// <summary>
        /// Public entry point that runs ReadworkSpaceXml with a fixed argument instead of a
        /// caller-supplied one.
        /// </summary>
        public void DummyWorkSapceReadFun()
        {
            ReadworkSpaceXml("AAAA");
        }

    }
}
