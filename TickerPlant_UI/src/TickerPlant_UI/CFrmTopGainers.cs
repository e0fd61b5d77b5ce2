using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Top Gainers (the main program opens it from the Equities menu in two modes): the report
    /// TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_GAINERS of the exchange picked, and online the live list ranked by % change, highest first
    /// (CFrmEQPriceAnalysisReport).
    /// </summary>
    public class CFrmTopGainers : CFrmEQPriceAnalysisReport
    {
        /// <summary>
        /// f_bIsOnline: true opens the live list (feed broadcast), false the report.
        /// </summary>
        public CFrmTopGainers(bool f_bIsOnline)
            : base(GetTopGainersString(), "Equity - Top Gainers", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_GAINERS, false, f_bIsOnline, "[" + COLUMN_CHANGE_PERCENT + "] DESC")
        {
        }

        public static string GetTopGainersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_TOP_GAINERS_STRING;
        }

        public bool IsLinkTopGainer
        {
            get { return m_bIsLinked; }
        }

        public void CFrmTopGainers_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
