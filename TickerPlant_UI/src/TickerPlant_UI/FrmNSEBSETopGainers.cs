using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Top Gainers (last 15 minutes): the report TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_GAINERS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does. The main program opens it only in report mode (the constructor's false).
    /// </summary>
    public class FrmNSEBSETopGainers : CFrmEQPriceAnalysisReport
    {
        public FrmNSEBSETopGainers(bool f_bIsOnline)
            : base(GetTopGainersString(), "Equity - Top Gainers (last 15 minutes)", WebServiceConstant.MsgCode.TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_GAINERS, false)
        {
        }

        public static string GetTopGainersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_NSEBSE_TOP_GAINERS_STRING;
        }

        public bool IsLinkTopGainer
        {
            get { return m_bIsLinked; }
        }

        public void FrmNSEBSETopGainers_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
