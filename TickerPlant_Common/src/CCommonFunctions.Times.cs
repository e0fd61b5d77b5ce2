using System;
using System.IO;

namespace TickerPlant_Common
{
    /// <summary>
    /// The clock and master-file helpers the main program (046) calls on CCommonFunctions.
    /// </summary>
    public partial class CCommonFunctions
    {
        // Seconds between the server's time stamp (CurrentTimeStamp, from the logon response) and this machine's
        // clock, both counted from the feed's 1980 baseline (GetBaseLineDate); SetSystemOffset sets it.
        private static int m_nSystemOffset;
        private static readonly DateTime m_dtFeedBaseLine = new DateTime(1980, 1, 1, 0, 0, 0);
        private static string m_strAppliedTimeZone = "GMT+05:30";

        /// <summary>
        /// Milliseconds of this machine's clock, for the time-outs the logon and send loops measure
        /// (a difference above 120000 is two minutes).
        /// </summary>
        public static Int64 GetCurrentTimeInTerminalformat()
        {
            return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// Takes the offset between the server's logon time stamp (CurrentTimeStamp) and this machine's clock, so
        /// that GetCurrentTime follows the server's time from then on.
        /// </summary>
        public static void SetSystemOffset()
        {
            m_nSystemOffset = CurrentTimeStamp == 0 ? 0 : CurrentTimeStamp - LocalSecondsFromBaseLine();
        }

        /// <summary>
        /// The server's time now, in the feed's seconds from its 1980 baseline (the unit of the messages' time
        /// stamps and event times).
        /// </summary>
        public static int GetCurrentTime()
        {
            return LocalSecondsFromBaseLine() + m_nSystemOffset;
        }

        /// <summary>
        /// The server's time now as a time stamp (the same seconds as GetCurrentTime), as the login settings keep it.
        /// </summary>
        public static int GetCurrentTimeStamp()
        {
            return GetCurrentTime();
        }

        /// <summary>
        /// The user's time zone from the logon response, hours and minutes east of GMT as one number (IST +0530 is
        /// 530), as text ("GMT+05:30"); it becomes the time zone the terminal shows.
        /// </summary>
        public static string GetAppliedTimeZoneString(int f_nTimeZone)
        {
            int l_nHHMM = Math.Abs(f_nTimeZone);
            m_strAppliedTimeZone = "GMT" + (f_nTimeZone < 0 ? "-" : "+") + (l_nHHMM / 100).ToString("00") + ":" + (l_nHHMM % 100).ToString("00");
            return m_strAppliedTimeZone;
        }

        /// <summary>
        /// Puts a downloaded master (f_strDownloadedFile, as unzipped into the masters folder) in place of the main
        /// table the data layer reads (the same name with ".dbf", as the settings migration (014) puts a downloaded
        /// scrip master in place). When the download already carried the main name there is nothing to move. Under
        /// Mono it is done under each of the file's names (MonoNames). Returns 0, or -1 when neither file is there or
        /// the move failed (the caller then copies).
        /// </summary>
        public static Int16 ReplaceFile(string f_strDownloadedFile)
        {
            try
            {
                string[] l_arrDownloaded = MonoNames(f_strDownloadedFile);
                string[] l_arrMain = MonoNames(MainMasterFile(f_strDownloadedFile));
                for (int l_nName = 0; l_nName < l_arrMain.Length; l_nName++)
                {
                    if (File.Exists(l_arrDownloaded[l_nName]) && !string.Equals(l_arrDownloaded[l_nName], l_arrMain[l_nName], StringComparison.OrdinalIgnoreCase))
                    {
                        if (File.Exists(l_arrMain[l_nName]))
                            File.Delete(l_arrMain[l_nName]);
                        File.Move(l_arrDownloaded[l_nName], l_arrMain[l_nName]);
                    }
                }
                return (short)(File.Exists(l_arrMain[0]) ? 0 : -1);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CCommonFunctions", "ReplaceFile()", f_strDownloadedFile + " : " + ex.Message, 1);
                return -1;
            }
        }

        /// <summary>
        /// Copies a downloaded master (its full path) over the main table of that master (f_strFileName in the masters
        /// folder beside it, with ".dbf"), keeping the download; under Mono under each of their names. Returns 0, or -1
        /// when the copy failed.
        /// </summary>
        public static Int16 CopyFullDownloadedFileToMain(string f_strDownloadedFile, string f_strFileName)
        {
            try
            {
                string l_strMainFile = MainMasterFile(Path.Combine(Path.GetDirectoryName(f_strDownloadedFile) ?? "", Path.GetFileName(f_strFileName)));
                if (!File.Exists(f_strDownloadedFile) || string.Equals(f_strDownloadedFile, l_strMainFile, StringComparison.OrdinalIgnoreCase))
                    return (short)(File.Exists(l_strMainFile) ? 0 : -1);
                string[] l_arrDownloaded = MonoNames(f_strDownloadedFile);
                string[] l_arrMain = MonoNames(l_strMainFile);
                for (int l_nName = 0; l_nName < l_arrMain.Length && l_nName < l_arrDownloaded.Length; l_nName++)
                {
                    if (File.Exists(l_arrDownloaded[l_nName]))
                        File.Copy(l_arrDownloaded[l_nName], l_arrMain[l_nName], true);
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CCommonFunctions", "CopyFullDownloadedFileToMain()", f_strDownloadedFile + " : " + ex.Message, 1);
                return -1;
            }
        }

        private static string MainMasterFile(string f_strFile)
        {
            return Path.HasExtension(Path.GetFileName(f_strFile)) ? f_strFile : f_strFile + ".dbf";
        }

        /// <summary>
        /// The names of one file that the code names in the Windows way ("&lt;startup&gt;\MarketViewTerminalMasters\NAME"):
        /// the name itself, and under Mono, where it is one file name in the folder above (README, Notes), also the
        /// names by which the readers reach the same file: "MarketViewTerminalMasters\NAME" in the startup folder (their
        /// names relative to it) and the nested path (XmlDocument and DataSet loads take the name for a URL). The build
        /// links the start folder's files under these names; a file that the program writes (a download) is written
        /// under each. Only the names whose folder exists are given, in that order.
        /// </summary>
        internal static string[] MonoNames(string f_strFile)
        {
            System.Collections.Generic.List<string> l_lstNames = new System.Collections.Generic.List<string> { f_strFile };
            if (Path.DirectorySeparatorChar != '\\')
            {
                for (int l_nAt = f_strFile.IndexOf('\\', f_strFile.LastIndexOf('/') + 1); l_nAt != -1; l_nAt = f_strFile.IndexOf('\\', l_nAt + 1))
                {
                    string l_strFolder = f_strFile.Substring(0, l_nAt).Replace('\\', '/');
                    if (l_strFolder != "" && Directory.Exists(l_strFolder))
                        l_lstNames.Add(l_strFolder + "/" + f_strFile.Substring(l_nAt + 1));
                }
            }
            return l_lstNames.ToArray();
        }

        private static int LocalSecondsFromBaseLine()
        {
            return (int)(DateTime.Now - m_dtFeedBaseLine).TotalSeconds;
        }
    }
}
