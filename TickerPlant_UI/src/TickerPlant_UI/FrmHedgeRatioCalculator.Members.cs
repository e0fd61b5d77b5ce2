namespace TickerPlant_UI
{
    /// <summary>
    /// Fields FrmHedgeRatioCalculator.cs uses and no piece of it declares: the size and place the window is
    /// restored to, the symbol last handed to it, and the timer its FormClosed handler stops.
    /// </summary>
    public partial class FrmHedgeRatioCalculator
    {
        private System.Drawing.Size m_objWindowDefaultSize;
        private System.Drawing.Point m_objWindowDefaultLocation;
        private string strSymbolName;
        private System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
    }

    /// <summary>
    /// The "|tag=value|" tags of the hedge ratio calculator's request, named by their numbers: each is the
    /// WebServiceConstant.FilterCriteria value of that number (1019 TERMINAL_CORP_FTCODE, 1017
    /// TERMINAL_CORP_OPERATIONCODE, 1173 the symbol, 1041 the instrument type, 1197 the instrument identifier,
    /// 1120 the instrument name, 1127 TERMINAL_FROM_DATE, 1009 TERMINAL_CORP_DATETIME), which the filter's values fit.
    /// </summary>
    public static class WELNORIX
    {
        public const int MF1009 = (int)WebServiceConstant.FilterCriteria.TERMINAL_CORP_DATETIME;
        public const int MF1017 = (int)WebServiceConstant.FilterCriteria.TERMINAL_CORP_OPERATIONCODE;
        public const int MF1019 = (int)WebServiceConstant.FilterCriteria.TERMINAL_CORP_FTCODE;
        public const int MF1041 = (int)WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE;
        public const int MF1120 = (int)WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_NAME;
        public const int MF1127 = (int)WebServiceConstant.FilterCriteria.TERMINAL_FROM_DATE;
        public const int MF1173 = (int)WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL;
        public const int MF1197 = (int)WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_IDENTIFIER;
    }
}
