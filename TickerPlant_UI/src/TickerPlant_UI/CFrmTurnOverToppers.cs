/*
 * Opens the equity turnover toppers report by passing its heading string, window title, message
 * code and a false flag to the base report form, and adds a link-flag getter and a close handler
 * over base members.
 */
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Turnover Toppers: the report TERMINAL_EQUITY_PRICE_ANALYSIS_TURNOVER_TOPPERS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does.
    /// </summary>
    public class CFrmTurnOverToppers : CFrmEQPriceAnalysisReport
    {
        public CFrmTurnOverToppers()
            : base(GetTurnOverToppersString(), "Equity - Turnover Toppers", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_TURNOVER_TOPPERS, false)
        {
        }

        public static string GetTurnOverToppersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_TURNOVER_TOPPERS_STRING;
        }

        public bool IsLinkTurnOverToppers
        {
            get { return m_bIsLinked; }
        }

        /// <summary>
        /// Passes the event straight to the base CloseReport.
        /// </summary>
        public void CFrmTurnOverToppers_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
