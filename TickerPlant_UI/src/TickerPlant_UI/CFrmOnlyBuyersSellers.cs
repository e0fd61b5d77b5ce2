using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Only Buyers / Sellers: the report TERMINAL_EQUITY_PRICE_ANALYSIS_BYUERS_SELLERS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does.
    /// </summary>
    public class CFrmOnlyBuyersSellers : CFrmEQPriceAnalysisReport
    {
        public CFrmOnlyBuyersSellers()
            : base(GetOnlyBuyersSellers(), "Equity - Only Buyers / Sellers", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_BYUERS_SELLERS, false)
        {
        }

        public static string GetOnlyBuyersSellers()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_ONLY_BUYERS_SELLERS_STRING;
        }

        public bool IsLinkOnlyBuyersSellers
        {
            get { return m_bIsLinked; }
        }

        public void CFrmOnlyBuyersSellers_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
