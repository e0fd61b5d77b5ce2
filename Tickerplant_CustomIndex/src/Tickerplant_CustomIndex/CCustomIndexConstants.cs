/*
 * Holds the file name string that the custom-index stores pass to CErrorLog.WriteLog.
 */
namespace Tickerplant_CustomIndex
{
    class CCustomIndexConstants
    {
        public const string TERMINAL_FILE_NAME_CUSTOMINDEX_SYMBOL_INFO = "CustomIndexInfo.cs";
    }
}
