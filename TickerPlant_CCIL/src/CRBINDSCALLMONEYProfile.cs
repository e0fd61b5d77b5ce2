namespace TickerPlant_CCIL
{
    /// <summary>
    /// Sizes of the RBI NDS call money profile entry (tagInfoFeedCCILRBINDSCALLMONEYProfileReq) the main program (046)
    /// fills for its control broadcast requests: the fields' SizeConst (identity 21, instrument and settlement
    /// indicators 5, as the scrip detail and touchline hold them) and the request's 50 profile slots.
    /// </summary>
    public static class CRBINDSCALLMONEYProfile
    {
        public const int RBI_NDS_CALL_MONEY_INSTRUMENT_IDENTITY_SIZE = 21;
        public const int RBI_NDS_CALL_MONEY_INSTRUMENT_INDICATOR_SIZE = 5;
        public const int RBI_NDS_CALL_MONEY_MAX_SETTLEMENT_INDICATOR_SIZE = 5;
        public const int MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT = 50;
    }

    /// <summary>
    /// Records per RBI NDS call money control broadcast request: the request's 50 profile slots
    /// (tagInfoFeedCCILRBINDSCALLMONEYCntrlBCastReqMsg), after which the main program (046) sends the batch.
    /// </summary>
    public static class CRBINDSCALLMONEYControlBCast
    {
        public const int MAX_RBI_NDS_CALL_MONEY_INFO_CONTROL_BCAST_COUNT = CRBINDSCALLMONEYProfile.MAX_RBI_NDS_CALL_MONEY_PROFILE_INFO_COUNT;
    }
}
