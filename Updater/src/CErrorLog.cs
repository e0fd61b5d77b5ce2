/*
 * Appends timestamped one-line entries to daily text files in an Updater_Log folder under the
 * terminal app's startup path, with one file for errors and another for informational messages.
 * Each write builds a fresh CErrorLog, whose constructor resolves and creates the folder, and then
 * opens, writes and closes the file. Failures while logging are passed to WriteLog, and a
 * per-thread flag stops that from recursing without end.
 */
using System;
using System.IO;

namespace Updater
{
    public class CErrorLog
    {
        private string m_strErrorLogPath;

        // Set while an error is being written, so that a failing log cannot recurse endlessly
        [ThreadStatic]
        private static bool s_bWritingLog;

        // defines path in which Log files will be created
        private string ErrorLogPath
        {
            get { return m_strErrorLogPath; }
            set { m_strErrorLogPath = value; }
        }

        // Default Cnstructore
        public CErrorLog()
        {
            try
            {
                ErrorLogPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\Updater_Log";

                if (m_strErrorLogPath != null && !Directory.Exists(m_strErrorLogPath))
                {
                    Directory.CreateDirectory(m_strErrorLogPath);
                }

                // The trailing backslash lets the write methods append a bare file name directly
                // to ErrorLogPath.
                if (!ErrorLogPath.EndsWith("\\"))
                {
                    ErrorLogPath += "\\";
                }
            }
            catch (Exception ex)
            {
                // If this constructor fails while called from WriteLog, the flag is already set,
                // so these calls return at once instead of recursing.
                WriteLog("ErrorLog.cs", "CErrorLog()", ex.Message);
                WriteLog("ErrorLog.cs", "CErrorLog()", "Failure occurs in <CErrorLog>");
            }
        }

        // Writes Error into a text file
        public static void WriteLog(string f_strFileName, string f_strMethodName, string f_strError)
        {
            // Because the flag is per thread, a nested call on the same thread drops its message,
            // while other threads can still log.
            if (s_bWritingLog)
            {
                return;
            }

            s_bWritingLog = true;
            try
            {
                string strFileName = "";

                CErrorLog objILog = new CErrorLog();

                // Getting time and date.
                DateTime dtmDate = DateTime.Now;
                string strDate = dtmDate.ToString("dd-MM-yy");
                // Entry timestamp uses a 12-hour clock with an AM/PM designator, prefixed by the
                // same day-month-year date.
                string strTime = dtmDate.ToString("dd-MM-yy h:mm:ss tt");

                // The date forms part of the file name, so all entries written on the same day
                // share one file and a new file starts each day.
                strFileName = strDate + "_UpdaterErrorLog.log";

                StreamWriter objSWriter;

                if (!File.Exists(objILog.m_strErrorLogPath + strFileName))
                {
                    objSWriter = File.CreateText(objILog.ErrorLogPath + strFileName);
                }
                else
                {
                    objSWriter = File.AppendText(objILog.ErrorLogPath + strFileName);
                }

                objSWriter.WriteLine(strTime + " --> File : " + f_strFileName + ",  Method : " + f_strMethodName +
                                     ",  Error : " + f_strError);
                objSWriter.Close();
            }
            catch (Exception ex)
            {
                // The flag stays set until finally runs, so these calls return immediately and a
                // failure inside WriteLog is dropped.
                WriteLog("ErrorLog.cs", "CErrorLog()", ex.Message);
                WriteLog("ErrorLog.cs", "CErrorLog()", "Failure occurs in <WriteLog>");
            }
            finally
            {
                // The flag is cleared in finally, so later calls on this thread can log again even
                // after a failure.
                s_bWritingLog = false;
            }
        }

        // Writes Information into a text file for Debuggin purpose
        public static void WriteSuccessLog(string f_strFileName, string f_strMethodName, string f_strMessage)
        {
            try
            {
                string strFileName = "";

                CErrorLog objILog = new CErrorLog();

                // Getting time and date.
                DateTime dtmDate = DateTime.Now;
                string strDate = dtmDate.ToString("dd-MM-yy");
                string strTime = dtmDate.ToString("dd-MM-yy h:mm:ss tt");

                strFileName = strDate + "_UpdaterSuccessLog.log";

                StreamWriter objSWriter;

                if (!File.Exists(objILog.ErrorLogPath + strFileName))
                {
                    objSWriter = File.CreateText(objILog.ErrorLogPath + strFileName);
                }
                else
                {
                    objSWriter = File.AppendText(objILog.ErrorLogPath + strFileName);
                }

                objSWriter.WriteLine(strTime + " --> File : " + f_strFileName + ",  Method : " + f_strMethodName +
                                     ",  Message : " + f_strMessage);
                objSWriter.Close();
            }
            catch (Exception ex)
            {
                // WriteSuccessLog has no recursion guard of its own; its failures are routed to
                // WriteLog, which is guarded.
                WriteLog("ErrorLog.cs", "CErrorLog()", ex.Message);
                WriteLog("ErrorLog.cs", "CErrorLog()", "Failure occurs in <WriteSuccessLog>");
            }
        }
    }
}
