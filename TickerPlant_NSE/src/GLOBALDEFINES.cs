namespace TickerPlant_NSE
{
    /// <summary>
    /// Segment, instrument type and message codes of NSE's messages as the option chain routes them (the values the
    /// NSE part's own messages carry: segment 4, equities 1, F&amp;O 2, touchline 1, index broadcast 2, open interest 3).
    /// </summary>
    public static class GLOBALDEFINES
    {
        public const int NSEFO_SEGMENT = (int)CTickerPlantSegmentId.NSE;
        public const int EQ_CASH_INST_TYPE = (int)NSE_InstrumentType.INT_INSTTYPE_EQUITIES;
        public const int FUT_OPT_INST_TYPE = (int)CTickerPlantInstrumentType.FAO;
        public const int TOUCHLINE_MSG_CODE = 1;
        public const int MULTIPLE_INDICES_BCAST_MSG_CODE = (int)NSE_MsgType.MULTIPLE_INDICES_BCAST;
        public const int OI_INFO_MSG_CODE = 3;
        /// <summary>The detailed F&amp;O touchline: no NSE message carries a code of its own for it; 4 is picked, next free.</summary>
        public const int DETAILED_FEED = 4;
        /// <summary>A blank instrument name, for keys built from the F&amp;O code alone.</summary>
        public static readonly byte[] CHAR_SPACE = new byte[] { (byte)' ' };
    }
}
