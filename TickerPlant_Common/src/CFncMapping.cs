using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Columns of the option strategy tables (the buy, sell and total rows of TickerPlant_UI's
    /// CFrmOptionStrategyDetails) that the window names as CFncMapping.TERMINAL_COLUMN_*. They hold the same
    /// texts as the same names in TickerPlant_UI's frmUIBase, which the window uses for the same tables.
    /// </summary>
    public class CFncMapping
    {
        public const string TERMINAL_COLUMN_NAME_NDELTA = "NDELTA";
        public const string TERMINAL_COLUMN_NAME_NGAMMA = "NGAMMA";
        public const string TERMINAL_COLUMN_NAME_NTHETA = "NTHETA";
        public const string TERMINAL_COLUMN_NAME_NVEGA = "NVEGA";
        public const string TERMINAL_COLUMN_PREMIUM = "PREMIUM";
        public const string TERMINAL_COLUMN_SACTIONNAME = "sActionName";
        public const string TERMINAL_COLUMN_TOTAL_COST = "TOTAL_COST";
    }
}
