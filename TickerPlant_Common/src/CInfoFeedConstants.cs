namespace TickerPlant_Common
{
    /// <summary>
    /// Column names of the data web service's derivative report rows, as the derivatives reports (021) read them
    /// (their siblings read the same columns by these texts: sSymbol, nSegmentId, sExpiryDate ...), and the columns
    /// they add for the chart (SymbolForChart, SeriesForChart).
    /// </summary>
    public partial class CInfoFeedConstants
    {
        public const string SYMBOL = "sSymbol";
        public const string SERIES = "Series";
        public const string SEGMENT_ID = "nSegmentId";
        public const string TPIL_CODE = "TPILCode";
        public const string INSTRUMENT_NAME = "sInstrumentName";
        public const string STRIKE_PRICE = "nStrikePrice";
        public const string EXPIRY_DATE = "sExpiryDate";
        public const string C_EXPIRY_DATE = "sExpiryDateValue";
        public const string OPTION_TYPE = "sOptionType";
        public const string UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";
        public const string MAX_TIMESTAMP = "MaxTimeStamp";
        public const string SYM_FOR_CHART = "SymbolForChart";
        public const string SERIES_FOR_CHART = "SeriesForChart";
        // the sort order appended to a column name (EXPIRY_DATE + ASC: "sExpiryDate ASC")
        public const string ASC = " ASC";
    }
}
