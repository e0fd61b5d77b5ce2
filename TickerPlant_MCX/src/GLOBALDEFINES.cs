namespace TickerPlant_MCX
{
    /// <summary>
    /// Instrument type and message code of MCX's F&amp;O touchline as the option chain routes it (the values the MCX part's
    /// own messages carry: instrument type 1, touchline 1).
    /// </summary>
    public static class GLOBALDEFINES
    {
        public const int MCX_FO_SEG_INST_TYPE = 1;
        public const int MCX_TOUCHLINE_MSG = 1;
    }
}
