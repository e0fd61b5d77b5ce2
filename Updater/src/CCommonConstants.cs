/*
 * Gathers shared constants in one class: the startup folder, configuration and version file names,
 * XML key and setting names, data column names, status and download-kind codes, proxy key names,
 * two network error message texts and an enum of download message codes. Every member is static,
 * const or a nested type, so each is read through the class name without creating an instance.
 */
using System.Windows.Forms;
using System.Net.Mail;

namespace Updater
{
    class CCommonConstants
    {
        /// <summary>
        /// Declared static readonly rather than const because Application.StartupPath is only known
        /// at run time; it is read once, when the class is first initialized, and gives the folder
        /// of the running executable.
        /// </summary>
        public static readonly string TERMINAL_APP_STARTUP_PATH = Application.StartupPath;

        public const string LORVADEX_FTPCONNECTION_STRING = "FTPConnection";
        public const string LORVADEX_CONFIG_STRING = "Config";
        public const string LORVADEX_VERSION_CONFIG_FILE_NAME = "VersionConfig.Xml";

        public const string LORVADEX_SERVER_STRING = "server";
        public const string LORVADEX_UID_STRING = "uid";
        public const string LORVADEX_PWD_STRING = "pwd";
        public const string LORVADEX_FOLDER_STRING = "folder";
        public const string LORVADEX_SETTINGS_SEND_KEEP_ALIVE = "SendKeepAlive";

        /// <summary>
        /// Status codes follow the convention of zero for success and minus one for failure.
        /// </summary>
        public const short SUCCESS1 = 0;
        public const short FAILURE1 = -1;
        public const string LORVADEX_APPCONFIG_FTPCONFIG = "FTPConfig";
        /// <summary>
        /// The leading backslash lets this be appended straight to a folder path, for example
        /// "C:\App" plus this gives "C:\App\Updater_Log".
        /// </summary>
        public const string LORVADEX_ERROR_LOG_PATH = "\\Updater_Log";

        public const string LORVADEX_VERSIONINFO_FILENAME = "VersionInfo.xml";
        public const string LORVADEX_PREVIOUS_VERSIONINFO_FILENAME = "PreviousVersionInfo.xml";
        public const string LORVADEX_TEMP_DLL_FOLDER_STRING = "TempDllFolder";

        public const string LORVADEX_LOGIN_VERSIONINFO_FILENAME = "LoginVersionInfo.xml";
        public const string LORVADEX_PREVIOUS_LOGIN_VERSIONINFO_FILENAME = "PreviousLoginVersionInfo.xml";
        public const string TERMINAL_TEMP_LOGIN_INFO_FILE_NAME = "TempLoginInfo.dat";

        public const string LORVADEX_FILENMAE_COLUMN_STRING = "sFileName";
        public const string LORVADEX_VERSIONNO_COLUMN_STRING = "sVersionNo";
        public const string LORVADEX_REFERENCEFLAG_COLUMN_STRING = "xReferenceFlag";
        public const string LORVADEX_DLLNAME_COLUMN_STRING = "sDLLName";
        public const string LORVADEX_ISCOMPULSORY_COLUMN_STRING = "xIsCompulsory";

        public const string LORVADEX_LOCAL_CONFIG_XML_FILE_NAME = "LocalClientConfig.xml";
        public const string LORVADEX_SETTINGS_VERSIONLOCAL = "VersionLocalSettings";
        public const string LORVADEX_SETTINGS_DOWNLOADVERSIONLOCAL = "DownloadVersionLocal";

        public const int LORVADEX_DOWNLOAD_MASTERS = 1;
        public const int LORVADEX_DOWNLOAD_VERSION = 2; 
        public const char LORVADEX_SEPERATOR_PIPE = '|';

        public const string LORVADEX_PROXY_REMOTE_ADDR_KEY_NAME = "Proxy-Remote-Addr";
        public const string LORVADEX_IS_PROXY = "Proxy";
        public const string LORVADEX_PROXY_USER_ID_KEY_NAME = "Proxy-User-ID";
        public const string LORVADEX_PROXY_USER_PASSWORD_KEY_NAME = "Proxy-User-Password";
        /// <summary>
        /// These two texts match framework exception messages for an unreachable host and an HTTP
        /// 404 response, so they can be compared with an exception's Message.
        /// </summary>
        public const string LORVADEX_HOST_UNREACHABLE_MESSAGE = "Unable to connect to the remote server";
        public const string LORVADEX_WEBSERVICE_NOTFOUND_MESSAGE = "The request failed with HTTP status 404: Not Found.";
        
        public const string LORVADEX_NORBERA_SETUP_FILENAME = "NorbeRaSetup.msi";
        
        public enum DownloadMsgCode
        {
            TERMINAL_DOWNLOAD_DATA_TYPE = 0,
            TERMINAL_DOWNLOAD_FILE_NAME = 1,
            TERMINAL_DOWNLOAD_FILE_OFFSET = 2,
        }

    }
}
