using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Top Losers (the main program opens it from the Equities menu in two modes): the report
    /// TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_LOSERS of the exchange picked, and online the live list ranked by % change, lowest first
    /// (CFrmEQPriceAnalysisReport).
    /// </summary>
    public class CFrmTopLosers : CFrmEQPriceAnalysisReport
    {
        /// <summary>
        /// f_bIsOnline: true opens the live list (feed broadcast), false the report.
        /// </summary>
        public CFrmTopLosers(bool f_bIsOnline)
            : base(GetTopLosersString(), "Equity - Top Losers", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_LOSERS, false, f_bIsOnline, "[" + COLUMN_CHANGE_PERCENT + "] ASC")
        {
        }

        public static string GetTopLosersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_TOP_LOSERS_STRING;
        }

        public bool IsLinkTopLooser
        {
            get { return m_bIsLinked; }
        }

        public void CFrmTopLosers_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
