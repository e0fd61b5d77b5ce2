/*
 * Keeps local master files current: category and sub-category XML files for four news groups, and
 * the SGX FAO scrip master data file. Each XML master method builds a path in the
 * MarketViewTerminalMasters folder under TERMINAL_APP_STARTUP_PATH, decides whether the local copy
 * can stay, and otherwise calls DownloadMastersFile and logs a record count taken from
 * m_stTerminalMastersTimeInfo. The scrip master path compares timing figures from
 * m_stTerminalMastersTimeInfo and m_stPrevTerminalMastersTimeInfo, stores the chosen download type
 * in the shared field m_enumDownloadType, and loads the files it fetches into m_objSGXDataInfo.
 * ProcessSGXFAOMasters then merges and writes that data, so it must follow the scrip master step.
 * Results are short codes, with -1 marking failure.
 */
using System;
using System.Data;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the category master and then the sub-category master. A -1 from either one is only
        /// logged, and the second master still runs. The success message is written anyway and the
        /// result is always 0, so a caller cannot detect a failed AgriWatch master from the return
        /// value.
        /// </summary>
        private short ProcessAgriWatchNewsMasters()
        {
            if (-1 == ProcessAgriWatchCategoryCodeMaster())
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchNewsMasters()", "ProcessAgriWatchCategoryCodeMaster Failed", 15);


            if (-1 == ProcessAgriWatchSubCategoryCodeMaster())
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchNewsMasters()", "ProcessAgriWatchSubCategoryCodeMaster Failed", 15);

            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchNewsMasters()", "Agri Watch News Masters Successfully Downloaded", 15);

            return 0;
        }
        /// <summary>
        /// Keeps an existing AgriwatchNewsCategory.xml as it is, with no freshness check, and
        /// downloads only when the file is absent. Returns 0 when the file is kept or the download
        /// succeeds. Returns -1 when DownloadMastersFile returns -1 or when anything outside the
        /// inner block throws.
        /// </summary>
        private short ProcessAgriWatchCategoryCodeMaster()
        {
            try
            {
                // The folder string ends in a backslash so that a bare file name can be appended.
                // strFileName is used only for the existence test and the error text;
                // DownloadMastersFile receives just the bare name.
                string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                string strFileName = strPath + "AgriwatchNewsCategory.xml";
                System.Data.DataSet objDataSetTemp = new DataSet();
                // An exception raised while testing for the file is logged as an inner exception
                // and does not end the method. Control falls through to the download, as if the
                // file were missing.
                try
                {

                    if (System.IO.File.Exists(strFileName))
                    {
                        return 0;
                    }
                }
                catch (System.Exception Ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchCategoryCodeMaster(): Inner Exception ", Ex.Message.ToString(), 15);
                }


                // Only -1 counts as a failed download; any other return value is treated as
                // success.
                if (-1 == DownloadMastersFile("AgriwatchNewsCategory.xml"))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessAgriWatchCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }
                // The logged count is TotalNoOfRecords from the category entry of
                // m_stTerminalMastersTimeInfo. It is not counted from the downloaded file.
                WriteSuccessLog("AgriwatchNewsCategory.xml", "ProcessAgriWatchCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalAgriWatchCategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;

            }
            catch (System.Exception Ex)
            {
                // Errors from DownloadMastersFile or WriteSuccessLog land here and become -1. The
                // error is logged without the inner-exception label.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchCategoryCodeMaster()", Ex.Message.ToString(), 15);
                return -1;
            }
        }
        /// <summary>
        /// Follows the same flow as ProcessAgriWatchCategoryCodeMaster, applied to
        /// AgriwatchNewsSubCategory.xml. An existing file is kept unchanged and a missing one is
        /// downloaded. The logged count comes from the sub-category entry of
        /// m_stTerminalMastersTimeInfo.
        /// </summary>
        private short ProcessAgriWatchSubCategoryCodeMaster()
        {
            try
            {
                string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                string strFileName = strPath + "AgriwatchNewsSubCategory.xml";
                System.Data.DataSet objDataSetTemp = new DataSet();
                try
                {

                    if (System.IO.File.Exists(strFileName))
                    {
                        return 0;
                    }
                }
                catch (System.Exception Ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchSubCategoryCodeMaster(): Inner Exception ", Ex.Message.ToString(), 15);
                }
                // Reached only when the file did not exist or the existence test threw.
                if (-1 == DownloadMastersFile("AgriwatchNewsSubCategory.xml"))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessAgriWatchSubCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }
                WriteSuccessLog("AgriwatchNewsSubCategory.xml", "ProcessAgriWatchSubCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalAgriWatchSubCategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;

            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessAgriWatchSubCategoryCodeMaster()", Ex.Message.ToString(), 15);
                return -1;
            }
        }

        /// <summary>
        /// Has a single child master. If that child fails, the failure is logged, but the success
        /// message is still written and 0 is returned.
        /// </summary>
        private short ProcessPTINewsMasters()
        {
            if (-1 == ProcessPTICategoryCodeMaster())
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPTINewsMasters()", "ProcessPTICategoryCodeMaster Failed", 15);

            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPTINewsMasters()", "PTI News Masters Successfully Downloaded", 15);

            return 0;
        }
        /// <summary>
        /// Keeps PTINewsCategory.xml only when its newest nLastUpdateTime is at least FullMaxTime
        /// from the PTI category entry of m_stTerminalMastersTimeInfo; otherwise the file is
        /// downloaded. Example: a local top value of 5000 against a FullMaxTime of 4800 returns 0
        /// with no download. A top value of 4700 against the same 4800 downloads the file again.
        /// </summary>
        private short ProcessPTICategoryCodeMaster()
        {
            try
            {
                string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                string strFileName = strPath + "PTINewsCategory.xml";
                System.Data.DataSet objDataSetTemp = new DataSet();
                // nMaxTime stays 0 unless a top-row value is parsed, and it is compared only after
                // a successful parse.
                int nMaxTime = 0;
                try
                {

                    if (System.IO.File.Exists(strFileName))
                    {
                        // ReadXml loads the file into the DataSet. Only the first table is
                        // examined below, so rows in any later table play no part in the decision.
                        objDataSetTemp.ReadXml(strFileName);
                        if (objDataSetTemp.Tables.Count > 0)
                        {
                            System.Data.DataView objDataView = new DataView(objDataSetTemp.Tables[0]);
                            // Sorting the view in descending order puts the row with the largest
                            // nLastUpdateTime at index 0, and that single row stands for the whole
                            // file. If the table has no nLastUpdateTime column, setting Sort
                            // throws, and the inner catch sends control on to the download.
                            objDataView.Sort = "nLastUpdateTime desc ";
                            // An empty table, or a blank value in the top row, skips the
                            // comparison, and the method falls through to a fresh download.
                            if (objDataView.Count > 0 && objDataView[0]["nLastUpdateTime"].ToString() != "")
                            {
                                // A value that Convert.ToInt32 cannot parse, or one outside the
                                // int range, throws here. The inner catch logs it and the file is
                                // downloaded again.
                                nMaxTime = Convert.ToInt32(objDataView[0]["nLastUpdateTime"].ToString());
                                // Equality also keeps the local file. A file whose newest row
                                // equals FullMaxTime exactly is treated as current.
                                if (nMaxTime >= m_stTerminalMastersTimeInfo.TerminalPTICategoryCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }

                    }
                }
                catch (System.Exception Ex)
                {
                    // Any failure while reading or judging the local file is logged here and
                    // treated like a stale file. The method goes on to download instead of
                    // returning -1.
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPTICategoryCodeMaster(): Inner Exception ", Ex.Message.ToString(), 15);
                }

                // Reached when the file is missing, unreadable, has no usable top row, or is older
                // than FullMaxTime.
                if (-1 == DownloadMastersFile("PTINewsCategory.xml"))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessPTICategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }

                // Logs the expected total from the PTI category entry of the time info, not a
                // count of the rows just downloaded.
                WriteSuccessLog("PTINewsCategory.xml", "ProcessPTICategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalPTICategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;
            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessPTICategoryCodeMaster()", Ex.Message.ToString(), 15);
                return -1;
            }
        }

        /// <summary>
        /// Has a single child master. If it fails, the failure is logged, but the success message
        /// is still written and 0 is returned.
        /// </summary>
        private short ProcessBSENewsMasters()
        {
            if (-1 == ProcessBSECategoryCodeMaster())
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSENewsMasters()", "ProcessBSECategoryCodeMaster Failed", 15);

            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSENewsMasters()", "BSE News Masters Successfully Downloaded", 15);

            return 0;
        }
        /// <summary>
        /// Applies the same freshness test as ProcessPTICategoryCodeMaster to BSENewsCategory.xml,
        /// comparing against FullMaxTime from the BSE category entry of
        /// m_stTerminalMastersTimeInfo.
        /// </summary>
        private short ProcessBSECategoryCodeMaster()
        {
            try
            {
                string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                string strFileName = strPath + "BSENewsCategory.xml";
                System.Data.DataSet objDataSetTemp = new DataSet();
                int nMaxTime = 0;
                try
                {

                    if (System.IO.File.Exists(strFileName))
                    {
                        objDataSetTemp.ReadXml(strFileName);
                        if (objDataSetTemp.Tables.Count > 0)
                        {
                            System.Data.DataView objDataView = new DataView(objDataSetTemp.Tables[0]);
                            objDataView.Sort = "nLastUpdateTime desc ";
                            // The check on the top row requires both a non-empty view and a
                            // non-blank value. Either missing condition leads to a download.
                            if (objDataView.Count > 0 && objDataView[0]["nLastUpdateTime"].ToString() != "")
                            {
                                nMaxTime = Convert.ToInt32(objDataView[0]["nLastUpdateTime"].ToString());
                                // Example: a top value of 3000 against a FullMaxTime of 3000
                                // returns 0, while 2999 goes on to download.
                                if (nMaxTime >= m_stTerminalMastersTimeInfo.TerminalBSECategoryCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }

                    }
                }
                catch (System.Exception Ex)
                {
                    // Read or parse errors are logged here and do not stop the method, so a
                    // corrupt local file is simply fetched again.
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSECategoryCodeMaster(): Inner Exception ", Ex.Message.ToString(), 15);
                }

                if (-1 == DownloadMastersFile("BSENewsCategory.xml"))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessBSECategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }

                WriteSuccessLog("BSENewsCategory.xml", "ProcessBSECategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalBSECategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;
            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessBSECategoryCodeMaster()", Ex.Message.ToString(), 15);
                return -1;
            }
        }

        /// <summary>
        /// Runs the category master first and then the sub-category master, attempting both
        /// regardless of failures. The method ends with the same unconditional success log and a 0
        /// result.
        /// </summary>
        private short ProcessTPContentNewsMasters()
        {
            if (-1 == ProcessTPContentCategoryCodeMaster())
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentNewsMasters()", "ProcessTPContentCategoryCodeMaster Failed", 15);

            if (-1 == ProcessTPContentSubCategoryCodeMaster())
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentNewsMasters()", "ProcessTPContentSubCategoryCodeMaster Failed", 15);

            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentNewsMasters()", "ProcessTPContentNewsMasters Successfully Downloaded", 15);

            return 0;
        }
        /// <summary>
        /// Applies the same freshness test to TPContentsCategory.xml, comparing against FullMaxTime
        /// from the TPContent category entry of m_stTerminalMastersTimeInfo.
        /// </summary>
        private short ProcessTPContentCategoryCodeMaster()
        {
            try
            {
                string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                string strFileName = strPath + "TPContentsCategory.xml";
                System.Data.DataSet objDataSetTemp = new DataSet();
                int nMaxTime = 0;
                try
                {

                    if (System.IO.File.Exists(strFileName))
                    {
                        objDataSetTemp.ReadXml(strFileName);
                        if (objDataSetTemp.Tables.Count > 0)
                        {
                            System.Data.DataView objDataView = new DataView(objDataSetTemp.Tables[0]);
                            objDataView.Sort = "nLastUpdateTime desc ";
                            if (objDataView.Count > 0 && objDataView[0]["nLastUpdateTime"].ToString() != "")
                            {
                                nMaxTime = Convert.ToInt32(objDataView[0]["nLastUpdateTime"].ToString());
                                // A local file at or beyond the expected full time is kept, and no
                                // download happens.
                                if (nMaxTime >= m_stTerminalMastersTimeInfo.TerminalTPContentCategoryCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }

                    }
                }
                catch (System.Exception Ex)
                {
                    // Logged as an inner exception; control continues to the download.
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentCategoryCodeMaster(): Inner Exception ", Ex.Message.ToString(), 15);
                }

                if (-1 == DownloadMastersFile("TPContentsCategory.xml"))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContentCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }

                WriteSuccessLog("TPContentsCategory.xml", "ProcessTPContentCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTPContentCategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;
            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentCategoryCodeMaster()", Ex.Message.ToString(), 15);
                return -1;
            }
        }
        /// <summary>
        /// Applies the same freshness test to TPContentsSubCategory.xml, using FullMaxTime and
        /// TotalNoOfRecords from the TPContent sub-category entry of m_stTerminalMastersTimeInfo.
        /// </summary>
        private short ProcessTPContentSubCategoryCodeMaster()
        {
            try
            {
                string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";

                string strFileName = strPath + "TPContentsSubCategory.xml";
                System.Data.DataSet objDataSetTemp = new DataSet();
                int nMaxTime = 0;
                try
                {

                    if (System.IO.File.Exists(strFileName))
                    {
                        objDataSetTemp.ReadXml(strFileName);
                        if (objDataSetTemp.Tables.Count > 0)
                        {
                            System.Data.DataView objDataView = new DataView(objDataSetTemp.Tables[0]);
                            objDataView.Sort = "nLastUpdateTime desc ";
                            if (objDataView.Count > 0 && objDataView[0]["nLastUpdateTime"].ToString() != "")
                            {
                                nMaxTime = Convert.ToInt32(objDataView[0]["nLastUpdateTime"].ToString());
                                // Only this entry's FullMaxTime is consulted. The category file's
                                // result from ProcessTPContentCategoryCodeMaster has no effect on
                                // this one.
                                if (nMaxTime >= m_stTerminalMastersTimeInfo.TerminalTPContentSubCategoryCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                {
                                    return 0;
                                }
                            }
                        }

                    }
                }
                catch (System.Exception Ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentSubCategoryCodeMaster(): Inner Exception ", Ex.Message.ToString(), 15);
                }
                // Reached when the sub-category file is missing, unreadable, blank at the top, or
                // older than its FullMaxTime.
                if (-1 == DownloadMastersFile("TPContentsSubCategory.xml"))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTPContentSubCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                    return -1;
                }
                WriteSuccessLog("TPContentsSubCategory.xml", "ProcessTPContentSubCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTPContentSubCategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                return 0;

            }
            catch (System.Exception Ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTPContentSubCategoryCodeMaster()", Ex.Message.ToString(), 15);
                return -1;
            }
        }

        /// <summary>
        /// Chains three steps. ProcessSGXFAOScripMasters fetches and loads scrip data,
        /// AddOrUpdateTempToMainSGXFAOScripFileInfo merges it, and WriteSGXFAOScrip writes the
        /// result. The first -1 stops the chain and is returned, so a failed load never reaches the
        /// merge or the write.
        /// </summary>
        private short ProcessSGXFAOMasters()
        {
            if (-1 == ProcessSGXFAOScripMasters())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSGXFAOMasters()", "ProcessSGXFAOScripMasters() Failed", 15);
                return -1;
            }
            // Runs only after ProcessSGXFAOScripMasters has returned something other than -1.
            if (-1 == m_objSGXDataInfo.AddOrUpdateTempToMainSGXFAOScripFileInfo())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSGXFAOMasters()", "AddOrUpdateTempToMainSGXFAOScripFileInfo() Failed", 15);
                return -1;
            }

            // The write comes last, so a failure in either earlier step leaves it unrun.
            if (-1 == m_objSGXDataInfo.WriteSGXFAOScrip())
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSGXFAOMasters()", "WriteSGXFAOScrip() Failed", 15);
                return -1;
            }

            TickerPlant_Common.CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessSGXFAOMasters()", "SGX FAO Masters Successfully Downloaded.", 15);

            return 0;
        }
        /// <summary>
        /// Picks a download type, fetches the matching scrip master files, checks their size and
        /// update times, and loads them into m_objSGXDataInfo. Returns 0 on success and -1 at the
        /// first failed check. The method has no try block, so exceptions from the file operations
        /// propagate to the caller.
        /// </summary>
        private short ProcessSGXFAOScripMasters()
        {
            // Stays empty until one of the branches below assigns the name of the file to fetch.
            string strFileName = "";
            string strPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
            int nNoOfRecordsDownLoaded = 0;
            // Captured before any new data is loaded. Every later check rejects downloaded data
            // whose newest update time is below this value.
            int nOriginalMaxTime = m_objSGXDataInfo.GetMaxLastUpdateTime();
            // Passes the current maximum together with the current and previous time info for the
            // scrip master. The call writes the chosen type into the shared field
            // m_enumDownloadType and sets nNoOfRecordsDownLoaded, which the incremental branch
            // uses as the number of daily files to fetch.
            if (-1 == FindIncrementalOrFull(nOriginalMaxTime, m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo, m_stPrevTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo, ref m_enumDownloadType, ref nNoOfRecordsDownLoaded))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "FindIncrementalOrFull() Failed.", 15);
                return -1;
            }
            // Runs only for INCREMENTAL. Because the type is passed by reference,
            // CheckIncrementalRecords can change the choice before the tests below read it.
            if (m_enumDownloadType == DownloadType.INCREMENTAL)
                if (-1 == CheckIncrementalRecords(m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo, nNoOfRecordsDownLoaded, ref m_enumDownloadType))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "CheckIncrementalRecords() Failed.", 15);
                    return -1;
                }
            // For FULLMAX, the method records the file name and returns 0 at once, with no
            // download and no change to m_objSGXDataInfo.
            if (m_enumDownloadType == DownloadType.FULLMAX)
            {
                strFileName = "FullMaxSGXFAOScripMaster.dat";
                return 0;
            }

            // FULL uses FTPSGXFAOScripMaster.dat as the name for the download, the size check, and
            // the replace below.
            if (m_enumDownloadType == DownloadType.FULL)
            {
                strFileName = "FTPSGXFAOScripMaster.dat";
            }

            // The FULL steps run in this order: download, success log, size check through
            // GetFileSize and CheckFileSizeIntegrity, existence check under strPath, and then
            // replacement and reload of the main file.
            if (m_enumDownloadType == DownloadType.FULL || m_enumDownloadType == DownloadType.FULLMAX)
            {
                long nFileSize = 0;
                if (-1 == DownloadMastersFile(strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "Download of SGX FAO Scrip Master Failed, File : " + strFileName, 15);
                    return -1;
                }
                WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);

                // GetFileSize takes the bare file name, while the existence check below uses the
                // full path under strPath.
                if (-1 == GetFileSize(strFileName, out nFileSize))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "GetFileSize() failed.", 15);
                    return -1;
                }
                // A size rejected by this check stops the method before the main file is touched.
                if (-1 == m_objSGXDataInfo.CheckFileSizeIntegrity(nFileSize))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "CheckFileSizeIntegrity() failed.", 15);
                    return -1;
                }
                if (!System.IO.File.Exists(strPath + strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File not exists.", 15);
                    return -1;
                }

                if (m_enumDownloadType == DownloadType.FULLMAX)
                {
                    if (-1 == m_objSGXDataInfo.InitialiseSGXScripMasterFTPFileInfo(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "InitialiseSGXScripMasterFTPFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    if (m_objSGXDataInfo.GetTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File :" + strFileName, 15);
                        return -1;
                    }
                    System.IO.File.Delete(strPath + strFileName);
                }
                else
                    if (m_enumDownloadType == DownloadType.FULL)
                    {
                        // Order matters from here. The in-memory scrip info is cleared first. Then
                        // the shared FileStream l_ReadFileSGX is disposed so that its handle no
                        // longer holds SGXFAOScripMaster.dat open when File.Replace swaps the
                        // file.
                        m_objSGXDataInfo.CleanUpScripInfo();
                        TickerPlant_SGX.CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().l_ReadFileSGX.Dispose();
                        // File.Replace moves the downloaded file into the main file's place, and
                        // the downloaded name no longer exists afterwards. Passing null as the
                        // backup name means no backup copy is kept. File.Replace throws if
                        // SGXFAOScripMaster.dat does not already exist.
                        System.IO.File.Replace(strPath + strFileName, TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\SGXFAOScripMaster.dat", null);
                        // This path is built from TERMINAL_APP_STARTUP_PATH, as in the replace above.
                        TickerPlant_SGX.CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().l_ReadFileSGX = new System.IO.FileStream(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\SGXFAOScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);

                        // Loads the replaced main file by its bare name. The main file has already
                        // been replaced by the time this load or the time check below can return
                        // -1.
                        if (-1 == m_objSGXDataInfo.InitialiseSGXScripMasterFileInfo("SGXFAOScripMaster.dat"))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "InitialiseSGXScripMasterFileInfo() Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        // Uses GetMaxLastUpdateTime, the same getter that supplied
                        // nOriginalMaxTime. Example: an original of 9000 and a new maximum of 8900
                        // returns -1, while any value of 9000 or more passes.
                        if (m_objSGXDataInfo.GetMaxLastUpdateTime() < nOriginalMaxTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime.File : " + strFileName, 15);
                            return -1;
                        }
                    }
            }
            else
            {
                // Counts down from nNoOfRecordsDownLoaded - 1 to 0, so the current-day file is
                // handled last. A count of 0 or less fetches nothing, and the method returns 0.
                // Example with a count of 3: indices 2, 1 and 0 fetch
                // 2DayIncrementalSGXFAOScripMaster.dat, 1DayIncrementalSGXFAOScripMaster.dat and
                // CurrentDayIncrementalSGXFAOScripMaster.dat, in that order.
                for (int nFileCountDownload = nNoOfRecordsDownLoaded - 1; nFileCountDownload >= 0; nFileCountDownload--)
                {
                    // Index 0 maps to the CurrentDay name. Any other index n is prefixed to the
                    // shared suffix; for example, 5 gives 5DayIncrementalSGXFAOScripMaster.dat.
                    if (nFileCountDownload == 0)
                        strFileName = "CurrentDayIncrementalSGXFAOScripMaster.dat";
                    else
                        strFileName = nFileCountDownload + "DayIncrementalSGXFAOScripMaster.dat";

                    long nFileSize = 0;
                    // Any failure ends the whole method. Files handled in earlier iterations have
                    // already been loaded and deleted by then.
                    if (-1 == DownloadMastersFile(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "DownloadMastersFile() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    if (-1 == GetFileSize(strFileName, out nFileSize))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "GetFileSize() Failed", 15);
                        return -1;
                    }
                    if (-1 == m_objSGXDataInfo.CheckFileSizeIntegrity(nFileSize))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "CheckFileSizeIntegrity() Failed", 15);
                        return -1;
                    }
                    if (!System.IO.File.Exists(strPath + strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File not exists, File :" + strFileName, 15);
                        return -1;
                    }

                    // Loads the day file through InitialiseSGXScripMasterFTPFileInfo. The Temp
                    // getters used below read the bounds of what this call loaded.
                    if (-1 == m_objSGXDataInfo.InitialiseSGXScripMasterFTPFileInfo(strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "InitialiseSGXScripMasterFTPFileInfo() Failed, File : " + strFileName, 15);
                        return -1;
                    }
                    // The same rule as the full path applies to every day file: a newest time
                    // below nOriginalMaxTime returns -1.
                    if (m_objSGXDataInfo.GetTempMaxLastUpdateTime() < nOriginalMaxTime)
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "MaxLastUpdateTime is less than OriginalMaxTime, File :" + strFileName, 15);
                        return -1;
                    }
                    // The file is deleted once loaded and before its bounds are compared below, so
                    // a file that fails that comparison is not left on disk.
                    System.IO.File.Delete(strPath + strFileName);
                    // Both bounds must equal the day's figures exactly; falling within range is
                    // not enough. Example for index 0: a file with a maximum of 1200 and a minimum
                    // of 1000 passes only if CurrentDayMaxTime is 1200 and CurrentDayMinTime is
                    // 1000.
                    int nMaxTime = m_objSGXDataInfo.GetTempMaxLastUpdateTime();
                    int nMinTime = m_objSGXDataInfo.GetTempMinLastUpdateTime();
                    // Only indices 0 to 6 have a check block below. Each block pairs its index
                    // with that day's MaxTime, MinTime and NoOfRecords fields, and the success log
                    // uses that day's record count.
                    if (nFileCountDownload == 0)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.CurrentDayNoOfRecords);
                    }
                    // Index 1 pairs with the FirstDay fields, and the blocks that follow do the
                    // same for SecondDay through SixthDay. The blocks are separate ifs, but at
                    // most one of them matches a given index.
                    if (nFileCountDownload == 1)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FirstDayNoOfRecords);
                    }
                    // Index 2 is checked against the SecondDay bounds, and SecondDayNoOfRecords is
                    // logged.
                    if (nFileCountDownload == 2)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.SecondDayNoOfRecords);
                    }
                    // Index 3 is checked against the ThirdDay bounds, and ThirdDayNoOfRecords is
                    // logged.
                    if (nFileCountDownload == 3)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.ThirdDayNoOfRecords);
                    }
                    // Index 4 is checked against the FourthDay bounds, and FourthDayNoOfRecords is
                    // logged.
                    if (nFileCountDownload == 4)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FourthDayNoOfRecords);
                    }
                    // Index 5 is checked against the FifthDay bounds, and FifthDayNoOfRecords is
                    // logged.
                    if (nFileCountDownload == 5)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.FifthDayNoOfRecords);
                    }
                    // Index 6 is checked against the SixthDay bounds, and SixthDayNoOfRecords is
                    // logged.
                    if (nFileCountDownload == 6)
                    {
                        if (nMaxTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMaxTime ||
                            nMinTime != m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayMinTime)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessSGXFAOScripMasters()", "File Integrity of Max and Min Time Failed, File : " + strFileName, 15);
                            return -1;
                        }
                        WriteSuccessLog(strFileName, "ProcessSGXFAOScripMasters()", m_stTerminalMastersTimeInfo.TerminalSGXFAOScripMasterTimeInfo.TerminalTimeInfo.SixthDayNoOfRecords);
                    }
                }
            }
            // Reached after a FULL replace and reload, after every incremental file has passed its
            // checks, or when the loop had no files to fetch.
            return 0;
        }
    }
}
