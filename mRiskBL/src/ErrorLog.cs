using System;
using System.IO;

namespace mRiskBL
{
    /// <summary>
    /// Error log of the risk engine. Each call appends one line to the day's file
    /// mRiskBL_yyyyMMdd.log in the folder the caller names (the terminal passes its risk error
    /// log folder), creating the folder when it is missing.
    /// </summary>
    internal sealed class ErrorLog
    {
        private static object m_objLock = new object();

        /// <summary>
        /// Writes the time, application, class, method and message as one tab-separated line. A
        /// failure to write is swallowed, so logging never breaks a valuation.
        /// </summary>
        public void LogError(string strApplication, string strClass, string strMethod, string strMessage, string strErrorLogPath)
        {
            try
            {
                lock (m_objLock)
                {
                    if (!Directory.Exists(strErrorLogPath))
                    {
                        Directory.CreateDirectory(strErrorLogPath);
                    }
                    string strFile = Path.Combine(strErrorLogPath, "mRiskBL_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                    File.AppendAllText(strFile, DateTime.Now.ToString("HH:mm:ss") + "\t" + strApplication + "\t" + strClass + "\t" +
                        strMethod + "\t" + strMessage + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
