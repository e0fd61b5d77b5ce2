/*
 * Builds the path of a user's column profile file from the logon response's user id and a profile
 * name, logging an error and leaving both fields null when the id is null.
 */
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CColumnProfileReader
    {
        public const string TERMINAL_FILE_NAME_COLUMN_PROFILE_READER = "ColumnProfileReader.cs";
        string m_strUserID;
        string m_strProfileFolderPath;

        public CColumnProfileReader(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse,string f_strColumnProfileName)
        {
            if (f_stInfoFeedUserLogOnResponse.UserId == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_COLUMN_PROFILE_READER, "CColumnProfileReader()", "User Id is Null.", (short)TickerPlant_Common.ERROR_LOG_TYPE.FOE_ERROR);
                return;
            }

            m_strUserID = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            // For example, user id U1 and profile name Default give the startup path followed by
            // \U1\COLUMNPROFILE\Default.pf.
            m_strProfileFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserID + @"\COLUMNPROFILE\" + f_strColumnProfileName + ".pf";
        }
    }
}
