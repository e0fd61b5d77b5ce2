namespace BriroDor
{
    /// <summary>
    /// TicketPlant_Constants: names the main program reads as TicketPlant_Constants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TicketPlant_Constants
    {
        public const int LOG_EXTREME = 1;
        public const int MAX_SINGLE_BCAST_SCRIPS = 50; // the global indices and SGX batches (CMDITerminalApp.GlobalIndicesAndSGXFAOBCast.cs): their arrays' MAX_BCAST_PROFILES slots
        public const int MAX_BCAST_PROFILES = 50;
        public const int ALL_PARTICIPANTINFO_PRIVILEGE_CODE = 3;
        public const int GLOBLINDICES_SEGMENT_ID = 42; // the feed's global indices segment (CCommonConstants TER_MSGSEGMENT_GLOBALINDICES)
        public const int BCAST_SLEEPTIME = 5;
        public const int GLOBLINDICES_PRIVILEGE_CODE = 6;
        public const int FIXED_BCAST_TYPE = TickerPlant_Common.CConstants.CONTROL_BCAST_ADD; // the fixed control broadcast
        public const int COMM_CLI_CNTRLBCAST_MSG_CODE = 8;
        public const int NEWLY_ADDED_BCAST = TickerPlant_Common.CConstants.STATUS_SCRIP_BCAST_NONEXIST; // the monitor's answer for a scrip not yet subscribed
        public const int NEW_SYMBOL = 10;
        public const int DELETED_FROM_BCAST = 11;
        public const int LAST_INSTANCE_FOR_FIXED_BROADCAST = 1; // the monitor's "last instance" answer (YES)
        public const char PIPE_CHAR = '|';
        public const int GLOBLINDICES_CTRL_BCAST_SYMBOLREQ_CODE = 14;
        public const int MAX_INDEX_NAME = 21;
        public const int TP_TOUCHLINE = 1;
        public const int GLOBLINDICES_CTRL_BCAST_REQ_CODE = 15;
        public const int MAX_INDEX_LNAME = 101;
    }
}
