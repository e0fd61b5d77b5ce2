using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Top Losers (last 15 minutes): the report TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_LOSERS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does. The main program opens it only in report mode (the constructor's false).
    /// </summary>
    public class FrmNSEBSETopLosers : CFrmEQPriceAnalysisReport
    {
        public FrmNSEBSETopLosers(bool f_bIsOnline)
            : base(GetTopLosersString(), "Equity - Top Losers (last 15 minutes)", WebServiceConstant.MsgCode.TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_LOSERS, false)
        {
        }

        public static string GetTopLosersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_NSEBSE_TOP_LOSERS_STRING;
        }

        public bool IsLinkTopLooser
        {
            get { return m_bIsLinked; }
        }

        public void FrmNSEBSETopLosers_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
