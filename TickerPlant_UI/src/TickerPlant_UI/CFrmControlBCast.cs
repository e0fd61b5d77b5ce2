namespace TickerPlant_UI
{
    /// <summary>
    /// The control-broadcast request names that the main program (046, CMDITerminalApp.COMEXDelNYMEXFAOBCast.cs) passes as the Int16
    /// control-broadcast type of its COMEX/NYMEX FAO control requests and compares the monitor's answers with.
    /// Written from those callers; they use no other member. The command types follow the main program's
    /// CControlBCastMonitor, which counts CConstants.CONTROL_BCAST_ADD as a fixed (market watch) instance and any
    /// other type as non-fixed; its CheckAndDeleteScripInstances answers 1 when the last instance of a key went.
    /// </summary>
    public class CFrmControlBCast
    {
        /// <summary>Whether a contract goes into the request (CheckAndDeleteScripInstances' end status).</summary>
        public enum eFilter : short
        {
            NO = 0,
            YES = 1
        }

        public class SendBCastRequest
        {
            /// <summary>
            /// FIXED_BROADCAST: the market watch's fixed subscriptions; UPDATE_BROADCAST: the other windows'
            /// (non-fixed); ADD_REFRESH_BROADCAST: both (the callers treat it with the fixed ones). 2 and 3 are chosen,
            /// as the main program's CControlBCastMonitor.BCAST_TYPE numbers the non-fixed and all requests.
            /// </summary>
            public enum eCommandType : short
            {
                FIXED_BROADCAST = TickerPlant_Common.CConstants.CONTROL_BCAST_ADD,
                UPDATE_BROADCAST = 2,
                ADD_REFRESH_BROADCAST = 3
            }
        }
    }
}
