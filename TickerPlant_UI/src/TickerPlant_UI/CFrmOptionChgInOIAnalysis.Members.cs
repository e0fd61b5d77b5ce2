namespace TickerPlant_UI
{
    /// <summary>
    /// What CFrmOptionChgInOIAnalysis.cs uses and no file declares: the location kept while the window is
    /// maximised, and the NSE instrument types of the touchlines it takes (the equity touchline's 1, as
    /// e_TICKERPLANT_NSEEQ_INSTRUMENT_TYPE gives it; 2 for the F&amp;O contracts, as the NSE F&amp;O keys
    /// "4|2|..." carry it).
    /// </summary>
    public partial class CFrmOptionChgInOIAnalysis
    {
        private System.Drawing.Point m_PointParent;

        private enum NSE_INSTRUMENT_TYPES
        {
            NSE_CAPITAL_EQ = 1,
            NSE_EQ_FUT = 2
        }
    }

    public partial class CGlobalVariables
    {
        /// <summary>
        /// Log flags the change-in-OI window hands as (short)CGlobalVariables.g_eMessageType.ERROR / .INFO: the UI
        /// log (flag 3), where the UI's windows log.
        /// </summary>
        public enum g_eMessageType
        {
            ERROR = 3,
            INFO = 3
        }
    }
}
