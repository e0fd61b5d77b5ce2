/*
 * Keeps the news master XML files in the terminal's MarketViewTerminalMasters folder current by
 * downloading them again only when the local copy is out of date. Each Process method for a single
 * file reads the local copy, finds its largest nLastUpdateTime and compares it with that master's
 * FullMaxTime in m_stTerminalMastersTimeInfo. It skips the download when the file is at least that
 * recent, and otherwise calls DownloadMastersFile and WriteSuccessLog. These methods return 0 for
 * up to date or downloaded and -1 for failure. ProcessDJNewsMasters runs the five DJ masters in a
 * fixed order. ProcessNewsPredefinedMaster also writes m_nNewsPredefinedFileModified, and the
 * other methods here only read the shared time info.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using NorviNor;
using TickerPlant_Global;
using TickerPlant_TPContributors;
using System.IO;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns 0 when the local scheme code file is already current or was just downloaded.
        /// Returns -1 when the download reports failure or an exception escapes the inner check.
        /// The inner check never causes a -1 by itself, because its failures only lead to a
        /// download.
        /// </summary>
        private short ProcessTWSchemeCodeMaster()
        {
            // The outer try covers the download and success-log steps, so any exception they throw
            // becomes a -1 result after being logged, instead of reaching the caller.
            try
            {
                // The folder name is joined with backslashes straight onto the startup path. This
                // full path is used only for the local existence check, the read and the failure
                // message. DownloadMastersFile is given the bare file name.
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NorviNorSchemeCode.xml";

                // The DataSet is created fresh on each call and is filled only when the file
                // exists, so nothing read on an earlier call affects this comparison.
                DataSet dsXMLData = new DataSet();

                // Stays 0 unless a non-blank stamp is found. It is used only for the single
                // comparison below and is not kept after the method returns.
                int nFileMaxTime = 0;
                
                // This inner try turns every problem with the local copy, such as malformed XML, a
                // missing nLastUpdateTime column or a non-numeric stamp, into a logged message
                // followed by a fresh download, rather than a -1 result.
                try
                {

                    // When there is no local file, none of the checks below run, and control goes
                    // straight to the download.
                    if (File.Exists(strXMLFileName))
                    {
                        // ReadXml infers the tables from the file. Only the first table is
                        // examined, and any other tables in the file play no part in the freshness
                        // decision.
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            // Sorting through a DataView leaves the table's own row order
                            // unchanged. The descending sort puts the row with the largest
                            // nLastUpdateTime at index 0, so that row alone decides the outcome.
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            // An empty table, or a blank stamp on the top row, skips the
                            // comparison and so forces a download.
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                // Convert.ToInt32 throws FormatException for non-numeric text and
                                // OverflowException for values outside the int range. Both are
                                // caught by the inner catch below, which leads to a download.
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // For example, a local stamp of 1200 against a FullMaxTime of 1150
                                // returns 0 with no download, and an equal stamp also counts as
                                // current. A local stamp of 1100 falls through to the download.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWSchemeCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    // This only logs. Execution continues to the download, so an unreadable local
                    // file gets replaced rather than failing the method.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWSchemeCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }
                
                // Only an exact -1 from DownloadMastersFile is treated as failure. Any other
                // return value goes on to the success log.
                if (-1 == DownloadMastersFile("NorviNorSchemeCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWSchemeCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                // The record count logged is taken from the stored time info for this master, not
                // counted from any file read in this method.
                WriteSuccessLog("NorviNorSchemeCode.xml", "ProcessTWSchemeCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWSchemeCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                // This catch is reached only from the download or success-log steps, since the
                // inner catch absorbs failures from the local check.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWSchemeCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// This method follows the same check-then-download sequence as the scheme code method, for
        /// NorviNorCompany.xml, with freshness judged against the company code entry in
        /// m_stTerminalMastersTimeInfo.
        /// </summary>
        private short ProcessTWCompanyCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NorviNorCompany.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                // A corrupt or partly written company file ends up here rather than aborting the
                // method, so the next step downloads a replacement.
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            // The blank-string test matters because a row can exist while its
                            // nLastUpdateTime element is empty or absent. That case is treated
                            // like a missing file.
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // The comparison is inclusive, so a local file whose newest stamp
                                // equals the stored FullMaxTime is left as it is.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWCompanyCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCompanyCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                // If the download fails, the existing local company file, if any, is not touched
                // by this method, and the method reports -1.
                if (-1 == DownloadMastersFile("NorviNorCompany.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWCompanyCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                // Logging success happens only after a download. The early return 0 above does not
                // reach this line, so an up-to-date file produces no success entry.
                WriteSuccessLog("NorviNorCompany.xml", "ProcessTWCompanyCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWCompanyCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCompanyCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps NorviNorCategory.xml current against the category entry in
        /// m_stTerminalMastersTimeInfo, using the same steps and the same 0 and -1 return values as
        /// the other single-file methods.
        /// </summary>
        private short ProcessTWCategoryCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NorviNorCategory.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    // File.Exists returns false rather than throwing for an invalid or
                    // inaccessible path, so that case also goes straight to the download.
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            // Only the top row after sorting is read, so a file whose newest row
                            // carries a blank stamp is downloaded again even if older rows have
                            // valid stamps.
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // For example, if the stored category FullMaxTime is 5000 and the
                                // newest local row says 4999, the method downloads. With 5000 or
                                // more it returns 0.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWCategoryMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCategoryCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }
                
                // The bare file name passed here must match the one used to build strXMLFileName,
                // or the freshness check and the download would refer to different files.
                if (-1 == DownloadMastersFile("NorviNorCategory.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("NorviNorCategory.xml", "ProcessTWCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWCategoryMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCategoryCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps NorviNorSubCategory.xml current against the sub-category entry in
        /// m_stTerminalMastersTimeInfo, using the same steps as the category method above.
        /// </summary>
        private short ProcessTWSubCategoryCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NorviNorSubCategory.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {

                    if (File.Exists(strXMLFileName))
                    {
                        // Reading happens inside the inner try, so an IOException from a file that
                        // is locked or unreadable leads to a download attempt rather than a -1.
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // A local stamp that is newer than FullMaxTime also returns 0.
                                // Only a strictly older stamp triggers a download.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWSubCategoryMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWSubCategoryCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                // The result of the download alone decides between -1 and continuing. The earlier
                // inner-catch message does not affect the return value.
                if (-1 == DownloadMastersFile("NorviNorSubCategory.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWSubCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("NorviNorSubCategory.xml", "ProcessTWSubCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalTWSubCategoryMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWSubCategoryCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps NorviNorCategoryInstrumentMapping.xml current against the category-instrument
        /// mapping entry in m_stTerminalMastersTimeInfo, with the same skip, download and return
        /// rules as the other single-file methods.
        /// </summary>
        private short ProcessTWCategoryInstrumentMappingMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NorviNorCategoryInstrumentMapping.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        // Only the first inferred table is considered, even if the mapping file
                        // produces several tables when read.
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // If this entry's FullMaxTime is 0, any non-negative local stamp
                                // satisfies the test and the download is skipped. Only
                                // ProcessNewsPredefinedMaster handles a zero FullMaxTime
                                // differently.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWCategoryInstrumentMappingMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCategoryInstrumentMappingMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                // Reached when the file is missing, empty, unreadable, has a blank top stamp, or
                // has a stamp older than FullMaxTime.
                if (-1 == DownloadMastersFile("NorviNorCategoryInstrumentMapping.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWCategoryInstrumentMappingCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("NorviNorCategoryInstrumentMapping.xml", "ProcessTWCategoryInstrumentMappingMaster()", m_stTerminalMastersTimeInfo.TerminalTWCategoryInstrumentMappingMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCategoryInstrumentMappingMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }


        /// <summary>
        /// Keeps NorviNorKeyWord.xml current against the keyword entry in
        /// m_stTerminalMastersTimeInfo, following the same check-then-download steps as the other
        /// single-file methods.
        /// </summary>
        private short ProcessTWKeyWordMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NorviNorKeyWord.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            // The count check guards the index 0 access on the view. An empty
                            // keyword table would otherwise throw, and the exception would end up
                            // in the inner catch anyway.
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // For example, with a keyword FullMaxTime of 300, local stamps of
                                // 250, 310 and 120 sort to 310 first. The method returns 0 because
                                // 310 is at least 300.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWKeyWordMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWKeyWordMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }
                
                // Any value other than -1 from the download counts as success here, and the method
                // then logs the stored record count.
                if (-1 == DownloadMastersFile("NorviNorKeyWord.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWKeyWordMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("NorviNorKeyWord.xml", "ProcessTWKeyWordMaster()", m_stTerminalMastersTimeInfo.TerminalTWKeyWordMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWKeyWordMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }


        /// <summary>
        /// Same freshness check and download, for the common category list. Unlike the others, this
        /// file's name carries no "NorviNor" or "DJNews" prefix.
        /// </summary>
        private short ProcessTWCommonCategoryMaster()
        {
            // The outer try gives the same result as in the other methods: 0 when the file is
            // current or downloaded, -1 when the download fails or throws.
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "AllNewsCommonCategory.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // Freshness uses the common category entry of
                                // m_stTerminalMastersTimeInfo, and equal or newer local stamps
                                // avoid a download.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWCommonCategoryMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCommonCategoryMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                // The file name passed to the download and used in the success log matches the
                // name in strXMLFileName, with no prefix.
                if (-1 == DownloadMastersFile("AllNewsCommonCategory.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessTWCommonCategoryMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("AllNewsCommonCategory.xml", "ProcessTWCommonCategoryMaster()", m_stTerminalMastersTimeInfo.TerminalTWCommonCategoryMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessTWCommonCategoryMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Unlike the other single-file methods, this one compares local stamps only when a
        /// non-zero FullMaxTime is stored for the predefined filter master. It also sets
        /// m_nNewsPredefinedFileModified whenever it goes on to download.
        /// </summary>
        private short ProcessNewsPredefinedMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "NewsPreDefinedFilterMaster.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;

                // A FullMaxTime of 0 skips the whole local check. The method then always
                // downloads, even when a local file exists with valid stamps.
                if (m_stTerminalMastersTimeInfo.TerminalTWNewsPreDefinedFilterMasterTimeInfo.TerminalTimeInfo.FullMaxTime != 0)
                {
                    try
                    {

                        if (File.Exists(strXMLFileName))
                        {
                            dsXMLData.ReadXml(strXMLFileName);
                            if (dsXMLData.Tables.Count > 0)
                            {
                                DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                                dvXmlFile.Sort = "nLastUpdateTime desc ";
                                // As elsewhere, an empty table or blank top stamp falls out of
                                // this block and continues to the flag and the download.
                                if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                                {
                                    nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                    // For example, with FullMaxTime 700 and a newest local stamp
                                    // of 700, the method returns 0 here and leaves
                                    // m_nNewsPredefinedFileModified unchanged. A stamp of 650
                                    // continues on and sets the flag.
                                    if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalTWNewsPreDefinedFilterMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                        return 0;
                                }
                            }
                        }
                    }
                    catch (System.Exception exError)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNewsPredefinedMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                    }
                }

                // The flag is set before the download is attempted. It becomes 1 on every path
                // that reaches the download, including when the download then returns -1. It is
                // never set back to 0 in this file.
                m_nNewsPredefinedFileModified = 1;
                
                // Reached when FullMaxTime is 0, when the local file is missing or unreadable, or
                // when its newest stamp is older than FullMaxTime.
                if (-1 == DownloadMastersFile("NewsPreDefinedFilterMaster.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNewsPredefinedMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("NewsPreDefinedFilterMaster.xml", "ProcessNewsPredefinedMaster()", m_stTerminalMastersTimeInfo.TerminalTWNewsPreDefinedFilterMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessNewsPredefinedMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Runs the five DJ masters in a fixed order: industry, subject, subject category, region,
        /// statistics. A failure in one is logged and does not stop the rest. The method always
        /// returns 0.
        /// </summary>
        private short ProcessDJNewsMasters()
        {
            // Each child method reports failure only as -1 and catches its own exceptions, so a
            // failure here does not keep the following masters from being processed.
            if (-1 == ProcessDJIndustryCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJNewsMasters()", 
                    "ProcessDJIndustryCodeMaster Failed", (short)Exceptions.ExceptionCategories.Terminal);
            }

            // The subject master is attempted whatever the industry master returned.
            if (-1 == ProcessDJSubjectCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJNewsMasters()", 
                    "ProcessDJSubjectCodeMaster Failed", (short)Exceptions.ExceptionCategories.Terminal);
            }

            // Each call is independent, and no child's result is passed on to the next one.
            if (-1 == ProcessDJSubjectCategoryCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJNewsMasters()", 
                    "ProcessDJSubjectCategoryCodeMaster Failed", (short)Exceptions.ExceptionCategories.Terminal);
            }

            if (-1 == ProcessDJRegionCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJNewsMasters()", 
                    "ProcessDJRegionCodeMaster Failed", (short)Exceptions.ExceptionCategories.Terminal);
            }

            // This is the last master in the sequence, and its result, like the others, affects
            // only the log.
            if (-1 == ProcessDJStatisticsCodeMaster())
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJNewsMasters()", 
                    "ProcessDJStatisticsCodeMaster Failed", (short)Exceptions.ExceptionCategories.Terminal);
            }

            // This success entry is written whether or not any of the five child methods failed.
            // Their individual failure entries above are the only record of which ones did.
            CErrorLog.WriteSuccessLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJNewsMasters()", 
                "Dow Jones  News Masters Successfully Downloaded", (short)Exceptions.ExceptionCategories.Terminal);
            
            // Callers cannot tell from this return value whether any DJ master failed, because the
            // failures are only logged.
            return 0;
        }

        /// <summary>
        /// Keeps DJNewsIndustryCode.xml current against the industry code entry in
        /// m_stTerminalMastersTimeInfo. Returns 0 or -1 to ProcessDJNewsMasters, which logs a -1
        /// and carries on.
        /// </summary>
        private short ProcessDJIndustryCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "DJNewsIndustryCode.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // For example, a FullMaxTime of 42 and a newest local stamp of 41
                                // lead to a download. A local stamp of 42 returns 0.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalDJIndustryCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJIndustryCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                // A -1 here is returned to ProcessDJNewsMasters, which logs it and goes on with
                // the subject master.
                if (-1 == DownloadMastersFile("DJNewsIndustryCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDJIndustryCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("DJNewsIndustryCode.xml", "ProcessDJIndustryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalDJIndustryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJIndustryCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps DJNewsSubjectCode.xml current, with freshness judged by the
        /// TerminalDJSubectCodeMasterTimeInfo entry of m_stTerminalMastersTimeInfo.
        /// </summary>
        private short ProcessDJSubjectCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "DJNewsSubjectCode.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // Both this comparison and the success log below must use the same
                                // time info entry, so the logged count belongs to the master being
                                // checked.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalDJSubectCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJSubjectCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                if (-1 == DownloadMastersFile("DJNewsSubjectCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDJSubjectCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("DJNewsSubjectCode.xml", "ProcessDJSubjectCodeMaster()", m_stTerminalMastersTimeInfo.TerminalDJSubectCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJSubjectCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps DJNewsSubjectCategory.xml current against the subject category entry in
        /// m_stTerminalMastersTimeInfo, using the same check-then-download steps as the other DJ
        /// masters.
        /// </summary>
        private short ProcessDJSubjectCategoryCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "DJNewsSubjectCategory.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            // A view count of 0 means the first table has no rows, and the file is
                            // downloaded again.
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalDJSubjectCategoryCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJSubjectCategoryCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                if (-1 == DownloadMastersFile("DJNewsSubjectCategory.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDJSubjectCategoryCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("DJNewsSubjectCategory.xml", "ProcessDJSubjectCategoryCodeMaster()", m_stTerminalMastersTimeInfo.TerminalDJSubjectCategoryCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJSubjectCategoryCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps the region master current. The local and downloaded file is
        /// DJNewsRegionalCode.xml, while the time info entry is named for region code.
        /// </summary>
        private short ProcessDJRegionCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "DJNewsRegionalCode.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // Only the newest row's stamp is compared, so older rows carrying
                                // lower stamps in the same file have no effect.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalDJRegionCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJRegionCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                if (-1 == DownloadMastersFile("DJNewsRegionalCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDJRegionCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                WriteSuccessLog("DJNewsRegionalCode.xml", "ProcessDJRegionCodeMaster()", m_stTerminalMastersTimeInfo.TerminalDJRegionCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJRegionCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

        /// <summary>
        /// Keeps DJNewsStatisticsCode.xml current against the statistics code entry in
        /// m_stTerminalMastersTimeInfo. It is the last master that ProcessDJNewsMasters runs.
        /// </summary>
        private short ProcessDJStatisticsCodeMaster()
        {
            try
            {
                string strCurDirectory = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\";
                string strXMLFileName = strCurDirectory + "DJNewsStatisticsCode.xml";

                DataSet dsXMLData = new DataSet();

                int nFileMaxTime = 0;
                
                try
                {
                    if (File.Exists(strXMLFileName))
                    {
                        dsXMLData.ReadXml(strXMLFileName);
                        if (dsXMLData.Tables.Count > 0)
                        {
                            DataView dvXmlFile = new DataView(dsXMLData.Tables[0]);
                            dvXmlFile.Sort = "nLastUpdateTime desc ";
                            if (dvXmlFile.Count > 0 && (dvXmlFile[0]["nLastUpdateTime"].ToString() != ""))
                            {
                                nFileMaxTime = Convert.ToInt32((dvXmlFile[0]["nLastUpdateTime"].ToString()));
                                // An equal or newer local stamp returns 0 without logging, and
                                // ProcessDJNewsMasters then writes only its overall success entry.
                                if (nFileMaxTime >= m_stTerminalMastersTimeInfo.TerminalDJStatisticsCodeMasterTimeInfo.TerminalTimeInfo.FullMaxTime)
                                    return 0;
                            }
                        }
                    }
                }
                catch (System.Exception exError)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJStatisticsCodeMaster(): Inner Exception ", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                }

                if (-1 == DownloadMastersFile("DJNewsStatisticsCode.xml"))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, "ProcessDJStatisticsCodeMaster()", "DownloadMastersFile() Failed, File : " + strXMLFileName, (short)Exceptions.ExceptionCategories.Terminal);
                    return -1;
                }

                // The record count comes from the stored statistics time info rather than from the
                // downloaded file.
                WriteSuccessLog("DJNewsStatisticsCode.xml", "ProcessDJStatisticsCodeMaster()", m_stTerminalMastersTimeInfo.TerminalDJStatisticsCodeMasterTimeInfo.TerminalTimeInfo.TotalNoOfRecords);
                return 0;
            }
            catch (System.Exception exError)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_DOWNLOAD_MASTERS_APP, " ProcessDJStatisticsCodeMaster()", exError.Message.ToString(), (short)Exceptions.ExceptionCategories.Terminal);
                return -1;
            }
        }

    }
}
