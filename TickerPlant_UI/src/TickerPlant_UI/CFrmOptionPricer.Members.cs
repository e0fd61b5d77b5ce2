namespace TickerPlant_UI
{
    /// <summary>
    /// What CFrmOptionPricer.cs uses and no piece of it declares: the loaded flag its Load handler sets (declared so
    /// in the other windows that set it, CFrmStockScreener, CFrmWorldIndices), and the ids of its grid's columns.
    /// </summary>
    public partial class CFrmOptionPricer
    {
        private bool m_bIsFormLoad;

        /// <summary>
        /// Column ids of the option pricer's grid. No file gives the numbers: they follow frmUIBase.UIColumnId,
        /// whose last, 2220, the grid's ATM column uses.
        /// </summary>
        private enum ETerminalColumnId
        {
            TERMINAL_COLUMN_FOREX_BID_PRICE = 2221,
            TERMINAL_COLUMN_FOREX_ASK_PRICE = 2222,
            TERMINAL_COLUMN_OPTIONPRICER_MID_PRICE = 2223,
            TERMINAL_COLUMN_NBID_RATE = 2224,
            TERMINAL_COLUMN_NASK_RATE = 2225,
            TERMINAL_COLUMN_CLOSE_PRICE = 2226,
            TERMINAL_COLUMN_LOW_PRICE = 2227,
            TERMINAL_COLUMN_OPTIONPRICER_DELTA = 2228,
            TERMINAL_COLUMN_OPTIONPRICER_GAMMA = 2229,
            TERMINAL_COLUMN_OPTIONPRICER_THETA = 2230,
            TERMINAL_COLUMN_OPTIONPRICER_RHO = 2231
        }
    }
}
