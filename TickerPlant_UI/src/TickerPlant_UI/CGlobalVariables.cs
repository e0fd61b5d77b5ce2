namespace TickerPlant_UI
{
    /// <summary>
    /// Names the UI's files read through CGlobalVariables.
    /// </summary>
    public partial class CGlobalVariables
    {
        /// <summary>
        /// Return codes and answers of the UI's functions: SUCCESS 0 and FAILURE -1 (as the stores'
        /// CCommonConstants), TRUE 1 and FALSE 0 (a key found or not), INVALID -1 for a column
        /// position that is not shown.
        /// </summary>
        public const short SUCCESS = 0;
        public const short FAILURE = -1;
        public const short TRUE = 1;
        public const short FALSE = 0;
        public const short INVALID = -1;

        /// <summary>
        /// Log flags by priority, handed to CErrorLog.WriteLog: Critical goes to the UI log (flag 3).
        /// </summary>
        public static class enumLogPriority
        {
            public const short Critical = 3;
        }

        /// <summary>
        /// Log flag by message type (the FWD rate calculator's web service errors): ERROR goes to the UI log (flag 3).
        /// </summary>
        public static class MessageType
        {
            public const short ERROR = 3;
        }
    }
}
