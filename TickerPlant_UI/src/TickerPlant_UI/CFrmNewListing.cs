using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - New Listings: the report TERMINAL_EQUITY_PRICE_ANALYSIS_NEW_LISTINGS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does.
    /// </summary>
    public class CFrmNewListing : CFrmEQPriceAnalysisReport
    {
        public CFrmNewListing()
            : base(GetNewsListing(), "Equity - New Listings", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_NEW_LISTINGS, false)
        {
        }

        public static string GetNewsListing()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_NEW_LISTINGS_STRING;
        }

        public bool IsLinkNewListing
        {
            get { return m_bIsLinked; }
        }

        public void CFrmNewListing_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
