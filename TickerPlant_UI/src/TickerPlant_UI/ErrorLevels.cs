namespace TickerPlant_UI
{
    /// <summary>
    /// Log flag the symbol look-up window hands (as short) to CErrorLog.WriteLog: its failures go to the
    /// UI log (flag 3), as the other windows' do.
    /// </summary>
    public enum ErrorLevels
    {
        ERROR_LEVEL_HIGH = 3
    }

    /// <summary>
    /// Log flag the column profile window hands to CErrorLog.WriteLog (without a cast, hence a constant):
    /// the UI log (flag 3).
    /// </summary>
    public class enumMessageType
    {
        public const short MSG_ERR = 3;
    }
}
