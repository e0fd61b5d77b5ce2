namespace TickerPlant_UI
{
    /// <summary>
    /// The exchange list of 005's benchmark rates window (CFrmDebtMoneyBenchMarkRates.FillExchangeComboBox): the segments
    /// whose privileges it checks and names (BSE 3, NSE 4, NSE currency 35, CCIL 24 as CSegmentConstants gives them; the
    /// IBOR rates' segment 27, where GetSegmentIdForString puts SIBOR ... HIBOR) and the instrument types of the checks:
    /// equity 1, NSE debt 6 (CNSEConstants.InfoFeedNSEInstrumentTypes), each IBOR the instrument type the window's
    /// FormAndProcessRequest asks for it (HIBOR 71, TIBOR 72, EURIBOR 73, SHIBOR 74, SIBOR 75, AUDIBOR 76).
    /// </summary>
    public partial class CGlobalVariables
    {
        public const short BSE = 3;
        public const short NSECM = 4;
        public const short NSECY = 35;
        public const short CCIL = 24;
        public const short FIMMDA_FEED = 27;
        public const short EQ_TYPE = 1;
        public const short DEBT_TYPE = 6;
        public const short HIBOR = 71;
        public const short TIBOR = 72;
        public const short EURIBOR = 73;
        public const short SHIBOR = 74;
        public const short SIBOR = 75;
        public const short AUDIBOR = 76;
    }
}
