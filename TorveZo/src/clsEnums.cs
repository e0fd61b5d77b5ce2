namespace TorveZo
{
    /// <summary>
    /// Values that the preferences dialog (TickerPlant_UI.CFrmPreferences) reads under TorveZo.clsEnums.
    /// </summary>
    public class clsEnums
    {
        /// <summary>
        /// Second number of a CUIFunctions.IsUserPrivilegesAllowed(segment, type) check. MENU_ITEM_VISIBLE is
        /// type 1, the one the dialog's own corporate-info default tests for BSE (3, 1) and NSE (4, 1);
        /// ACCESS_GRANTED is type 2, the next one the Forex report entry accepts (as CFrmForexReport tests 17, 2).
        /// </summary>
        public enum UIMF_PRIVILEGES
        {
            MENU_ITEM_VISIBLE = 1,
            ACCESS_GRANTED = 2
        }

        /// <summary>
        /// Log flag of the dialog's failures: the UI log (flag 3, UIErrorLog.log), as the UI's other log levels.
        /// </summary>
        public enum ERRORTYPE
        {
            FATAL_ERROR = 3
        }

        /// <summary>
        /// What the net and percentage change colours follow: the previous close (1) or the last tick (2),
        /// as the main program reads NetchgPerchgColorOn ("1" gives 1, anything else 2).
        /// </summary>
        public enum NET_PERCENTAGE_CHANGE_COLOR
        {
            PREV_CLOSE = 1,
            TICK = 2
        }

        /// <summary>
        /// The 1/0 flags the preferences file keeps (ShowGrid, LockWorkStation, ShowDate).
        /// </summary>
        public enum GLOBALVALUE
        {
            FALSE = 0,
            TRUE = 1
        }
    }
}
