namespace TickerPlant_Common
{
    /// <summary>
    /// Lengths, counts and segment ids the main program (046) reads as TickerPlant_Common.tagConstants when it builds
    /// the ACE F&amp;O and NSEL spot control broadcast requests. Each is the number the structures it fills fix:
    /// a length is the field's SizeConst less its terminator, a count the SizeConst of the request's profile array,
    /// a segment id the feed's (ACE 60 as 004's NMK_ACE_SI_NSE_FAO, the spot exchange 40 as TER_MSGSEGMENT_NSEL).
    /// </summary>
    public static class tagConstants
    {
        public const int SMT_NSE_ACE_FAO_SEGMENT_ID = 60;
        public const int MAX_ACE_BCAST = 50;                  // tagInfoFeedACEFAOCntrlBCastReqMsg.ACEFAOProfileReq[50]
        public const int ACE_FAO_UNIQUE_IDENT_NO_LEN = 30;    // tagInfoFeedACEFAOProfileReq.UniqueIdentifier[31]
        public const int ACE_FAO_SYMBOL_LEN = 30;             // tagInfoFeedACEFAOProfileReq.Symbol[31]
        public const int SMT_NSE_SPOT_SEGMENT_ID = 40;
        public const int MAX_NSE_SPOT_BCAST = 50;             // tagInfoFeedNSELSpotCntrlBCastReqMsg.NSELSPOTProfileReq[50]
        public const int MCX_SPOT_SYMBOL_LEN = 20;            // tagInfoFeedNSELSpotProfileReq.Symbol[21]
        public const int NSE_SPOT_SCRIP_CODE_LEN = 13;        // CNSELConstants.INFOFEED_NSEL_INSTRUMENT_CODE_LEN
    }

    /// <summary>
    /// Log flag the main program's NSE F&amp;O spread broadcast requests (046) hand CErrorLog.WriteLog: the application
    /// log (1), as its other log names.
    /// </summary>
    public static class tagErrorLevel
    {
        public const short ERR_ERROR = 1;
    }

    /// <summary>
    /// Exchange code of NSE F&amp;O in the main program's spread broadcast requests (046): the feed's NSE segment (4),
    /// which the privileges check and the spread touchline key take as the segment id.
    /// </summary>
    public static class tagExchangeCode
    {
        public const int NSE_FAO = 4;
    }

    /// <summary>
    /// Segment codes of the main program's spread broadcast requests (046): F&amp;O is the feed's NSE segment (4) that
    /// the request's header carries; NSE currency derivatives 35 (TickerPlant_Global.Exchange.NSECUR).
    /// </summary>
    public static class tagSegmentCode
    {
        public const int FAO = 4;
        public const int NSECUR = 35;
    }

    /// <summary>
    /// Instrument type of the main program's spread broadcast requests (046): the NSE derivatives instrument (2), as
    /// 057's InfoFeedNSEInstrumentTypes.FUTIDX.
    /// </summary>
    public static class tagInstrumentTypes
    {
        public const int FUTIDX = 2;
    }

    /// <summary>
    /// Message type of the contributors' news the main program (046) asks for: the TP contributors segment (17), as
    /// CTickerPlantExchangeConstants.TP_CONTRIBUTORS.
    /// </summary>
    public enum tagMessageType
    {
        TP_CONTRIBUTORS = 17
    }
}
