using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Intraday Bulk Deals: the report TERMINAL_INTRADAY_BULK_DEALS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does.
    /// </summary>
    public class CFrmIntradayBulkDeals : CFrmEQPriceAnalysisReport
    {
        public CFrmIntradayBulkDeals()
            : base(GetIntradayBulkDealString(), "Equity - Intraday Bulk Deals", WebServiceConstant.MsgCode.TERMINAL_INTRADAY_BULK_DEALS, false)
        {
        }

        public static string GetIntradayBulkDealString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_INTRADAY_BULK_DEALS_STRING;
        }

        public bool IsLinkIntradaybulkDeal
        {
            get { return m_bIsLinked; }
        }

        public void CFrmIntradayBulkDeals_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
