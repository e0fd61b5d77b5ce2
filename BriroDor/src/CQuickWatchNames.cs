namespace BriroDor
{
    /// <summary>
    /// The quick watch bar's texts (CMDITerminalApp.QuickWatchComboEventsAndReset.cs reads them as CGlobalVariables.X through the alias at the
    /// top of its namespace): the exchange and instrument names that SymbolSearch (CMDITerminalApp.QuickWatchSymbolSearch.cs) and the instrument box
    /// (CMDITerminalApp.QuickWatchInstrumentSelectionChanged.cs) switch on, and the placeholder row that CMDITerminalApp.QuickWatchFillData.cs and CMDITerminalApp.QuickWatchScripCodeAndISIN.cs put first in a list.
    /// NSE here is the text "NSE"; elsewhere in 046 CGlobalVariables.NSE is the segment id.
    /// </summary>
    internal static class CQuickWatchNames
    {
        public const string BASKET = "BASKET";
        public const string CROMS = "CROMS";
        public const string DEBT = "DEBT";
        public const string EQ = "EQ";
        public const string EQUITY = "EQUITY";
        public const string EXCHANGE_CCIL = "CCIL";
        public const string EXCHANGE_CSE = "CSE";
        public const string EXCHANGE_ECOIND = "ECOIND";
        public const string EXCHANGE_MCXSX = "MCX-SX";
        public const string INDIA = "INDIA";
        public const string NSE = "NSE";
        public const string PREFERENCE = "PREFERENCE";
        public const string SELECT = " -SELECT- ";
        public const string SPECIAL = "SPECIAL";
        public const string WARRANTS = "WARRANTS";
        public const string WDM = "WDM";
        public const string WORLD = "WORLD";
    }
}
