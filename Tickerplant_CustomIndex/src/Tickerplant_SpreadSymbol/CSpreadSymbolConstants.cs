/*
 * Holds the file name string that the spread-symbol code passes to CErrorLog.WriteLog.
 */
namespace Tickerplant_SpreadSymbol
{
    class CSpreadSymbolConstants
    {
        public const string TERMINAL_FILE_NAME_SPREAD_SYMBOL_INFO = "SpreadSymbolInfo.cs";
    }
}
