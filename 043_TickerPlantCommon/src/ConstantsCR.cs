namespace TickerPlant_Common
{
    /// <summary>
    /// The numeric values are fixed and are exchanged with other parts of the system, so existing
    /// values must not be renumbered.
    /// </summary>
    public enum TerminalNewsSearchType
    {
        TERMINAL_NEWS_SEARCHTYPE_MULTIPLE = 1,
        TERMINAL_NEWS_SEARCHTYPE_SINGLE = 2,
    }

    /// <summary>
    /// Report codes 1 to 17; the values are sent as message codes, so new entries should be
    /// appended with new values.
    /// </summary>
    public enum MsgCode
    {
        TERMINAL_EQUITY_TOPGAINERS = 1,
        TERMINAL_EQUITY_TOPLOSERS = 2,
        TERMINAL_EQUITY_VOLUMETOPPERS = 3,
        TERMINAL_EQUITY_TURNOVERTOPPERS = 4,
        TERMINAL_EQUITY_LOWPRICEHIGHVOLUMES = 5,
        TERMINAL_EQUITY_UNUSUALVOLUMESTOCKS = 6,
        TERMINAL_EQUITY_ADVANCEDECLINES = 7,
        TERMINAL_EQUITY_MARKETTURNOVER = 8,
        TERMINAL_EQUITY_BYUERSSELLERS = 9,
        TERMINAL_EQUITY_SECTORGAINERS = 10,
        TERMINAL_EQUITY_SECTORLOSERS = 11,
        TERMINAL_EQUITY_INDEXDRIVERS = 12,
        TERMINAL_EQUITY_INTRADAYBULKDEALS = 13,
        TERMINAL_EQUITY_NEWLISTINGS = 14,
        TERMINAL_COMMODITY_ACTIVECONTRACT = 15,
        TERMINAL_COMMODITY_TOPGAINERS = 16,
        TERMINAL_COMMODITY_TOPLOSERS = 17,
    }

    public enum ReadingPane
    {
        READING_PANE_RIGHT = 1,
        READING_PANE_BOTTOM = 2,
        READING_PANE_OFF = 3,
    }

    /// <summary>
    /// The values are implicit, starting at 0, so reordering the members changes their numbers.
    /// </summary>
    public enum TransferType
    {
        Main,
        Temp,
        TempToMain,
    }

    /// <summary>
    /// Starts at 1000 so these values cannot collide with the MsgCode values.
    /// </summary>
    public enum FilterCriteria
    {
        TERMINAL_EQUITY_GROUP = 1000,
        TERMINAL_EQUITY_INDEX = 1001,
        TERMINAL_EQUITY_SECTOR = 1002,

    }

    public enum ChartType
    {
        SingleChart,
        CustomChart,
        PerformanceChart,
    }
}
