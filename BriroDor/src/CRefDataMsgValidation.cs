namespace BriroDor
{
    /// <summary>
    /// CRefDataMsgValidation: names the main program reads as CRefDataMsgValidation.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CRefDataMsgValidation
    {
        public enum ENUM_TERMINAL_CONFIGURATION
        {
            INSTRUMENT_TYPE_ORDINARY_SHARE = 1, // BSE equity's instrument type (053's BSEInstrumentType.BSE_NORMAL)
            INSTRUMENT_TYPE_ETF = 1,
            MASTER_DATA_SUBSCRIPTION_OPTION_FULL_BROADCAST = 2,
            BSEEQ_CONTROL_ADD_FIXED_DATA = 3,
            BSEEQ_CONTROL_BROADCAST_SCRIP_REQUEST = 4,
            RT_MSG_COUNT_AT_ONE_TIME = 50, // the SizeConst of tagInfoFeedBSEEQCntrlBCastReqMsg.BSEEQProfileReq
            MASTER_DATA_SUBSCRIPTION_OPTION_FIXED_ONLY = TickerPlant_Common.CConstants.CONTROL_BCAST_ADD, // the fixed type the callers pass (1), the monitor's fixed count
            DO_PRIVILEGE_BROADCAST = TickerPlant_Common.CConstants.STATUS_SCRIP_BCAST_NONEXIST, // the monitor's add answers
            MASTER_DATA_SUBSCRIPTION_OPTION_ADDITIONAL_DEMAND = 8,
            DO_NOT_PRIVILEGE_BROADCAST = TickerPlant_Common.CConstants.STATUS_SCRIP_BCAST_EXIST,
            MONITOR_PICTURE = 10,
            BSEEQ_CONTROL_DELETE_FIXED_DATA = 11,
            BSEEQ_CONTROL_DELETE_SCRIP_REQUEST = 12,
            MASTER_DATA_SUBSCRIPTION_COUNTER_STOP = 1 // the monitor's 'last instance' / delete's end answer
        }
        public enum ENUM_SEVERITY
        {
            ERROR = 0
        }
        public enum ENUM_MESSAGE
        {
            REGULAR_OPERATION = 0
        }
        public enum ENUM_SEGMENT
        {
            CASH_MARKET = 3 // the feed's BSE segment
        }
    }
}
