namespace TickerPlant_DGCX
{
    /// <summary>
    /// DGCX figures the main program (046) builds its DGCX F&amp;O control broadcast requests with: the feed's DGCX
    /// segment (10, as CDGCXNames' segment ids), which it also hands the privileges and expiry checks, the widths of the
    /// profile entry's fields (tagInfoFeedDGCXFNOProfileReq: UniqueIdentifier 65, Symbol 33) and the request's 50
    /// profile slots (tagInfoFeedDGCXFNOCntrlBCastReqMsg).
    /// </summary>
    public static class CDGCXUniversalExchangeInfo
    {
        public const int SEGMENT_ID_BITWISE = 10;
        public const int INSTRUMENT_IDENTIFIER_LEN = 65;
        public const int SYMBOL_LEN = 33;
        public const int MAX_NO_OF_TOUCHLINE_RECORDS = 50;
    }
}
