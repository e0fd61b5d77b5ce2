/*
 * Empties three per-user attachment folders under the terminal's startup path: BSE announcements,
 * news and research attachments. Each method builds its folder path from the startup path and
 * m_strUserId and returns quietly if that folder does not exist. Otherwise it deletes every file
 * directly inside the folder and leaves subfolders alone. Failures are logged, never thrown: a
 * failed delete is logged and the loop moves on, while an error before the loop ends that method
 * after logging.
 */
using System;
using System.IO;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region UTILITY FUNCTION
        private void CleanUpBSEAnnouncementsAttachments()
        {
            String strDirectoryPath;
            DirectoryInfo objDirInfo;
            FileSystemInfo[] objFileInfos;
            FileSystemInfo objFileSystemInfo;
            FileInfo objFileInfo;

            try
            {
                strDirectoryPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\BSEAnnouncementsAttachments";

                objDirInfo = new DirectoryInfo(strDirectoryPath);
                if (!objDirInfo.Exists)
                {
                    return;
                }

                // The listing is a snapshot taken before any delete, so removing files inside the
                // loop does not disturb the enumeration.
                objFileInfos = objDirInfo.GetFileSystemInfos();
                foreach (FileSystemInfo objFileSystemInfo_loopVariable in objFileInfos)
                {
                    objFileSystemInfo = objFileSystemInfo_loopVariable;
                    // Subdirectories also come back from GetFileSystemInfos and are skipped here,
                    // so nested folders and their contents survive.
                    if (objFileSystemInfo is FileInfo)
                    {
                        objFileInfo = (FileInfo)objFileSystemInfo;
                        // A per-file try lets one locked or read-only file be logged without
                        // stopping the deletes that follow.
                        try
                        {
                            File.Delete(objFileInfo.FullName);
                        }
                        catch (Exception ex)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUpBSEAnnouncementsAttachments()", ex.Message, 1);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Reached for errors outside the per-file deletes, such as a bad path or a denied
                // listing; in that case no file is deleted.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUpBSEAnnouncementsAttachments()", ex.Message, 1);
            }
        }

        private void CleanUpNewsAttachments()
        {
            String strDirectoryPath;
            DirectoryInfo objDirInfo;
            FileSystemInfo[] objFileInfos;
            FileSystemInfo objFileSystemInfo;
            FileInfo objFileInfo;

            try
            {
                // This path ends with a separator, unlike the BSE path; DirectoryInfo resolves
                // both forms to the same folder.
                strDirectoryPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "Attachments\\";

                objDirInfo = new DirectoryInfo(strDirectoryPath);
                if (!objDirInfo.Exists)
                {
                    return;
                }

                objFileInfos = objDirInfo.GetFileSystemInfos();
                foreach (FileSystemInfo objFileSystemInfo_loopVariable in objFileInfos)
                {
                    objFileSystemInfo = objFileSystemInfo_loopVariable;
                    if (objFileSystemInfo is FileInfo)
                    {
                        objFileInfo = (FileInfo)objFileSystemInfo;
                        try
                        {
                            // File.Delete does not throw if the file has vanished since the
                            // listing, so a concurrent removal is not logged.
                            File.Delete(objFileInfo.FullName);
                        }
                        catch (Exception ex)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUpNewsAttachments()", ex.Message, 1);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUpNewsAttachments()", ex.Message, 1);
            }
        }

        private void CleanUpResearchReportsAttachments()
        {
            String strDirectoryPath;
            DirectoryInfo objDirInfo;
            FileSystemInfo[] objFileInfos;
            FileSystemInfo objFileSystemInfo;
            FileInfo objFileInfo;

            try
            {
                // The research attachments live in their own folder, so clearing news or BSE
                // attachments never touches them.
                strDirectoryPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" + "ResearchAttachments\\";

                objDirInfo = new DirectoryInfo(strDirectoryPath);
                if (!objDirInfo.Exists)
                {
                    return;
                }

                objFileInfos = objDirInfo.GetFileSystemInfos();
                foreach (FileSystemInfo objFileSystemInfo_loopVariable in objFileInfos)
                {
                    objFileSystemInfo = objFileSystemInfo_loopVariable;
                    if (objFileSystemInfo is FileInfo)
                    {
                        objFileInfo = (FileInfo)objFileSystemInfo;
                        try
                        {
                            File.Delete(objFileInfo.FullName);
                        }
                        catch (Exception ex)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUpResearchReportsAttachments()", ex.Message, 1);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "CleanUpResearchReportsAttachments()", ex.Message, 1);
            }
        }
        #endregion

    }
}
