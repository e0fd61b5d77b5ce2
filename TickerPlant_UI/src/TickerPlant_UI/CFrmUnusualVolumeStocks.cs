/*
 * Builds the unusual-volume report window by handing the shared price-analysis report base a
 * window string, a caption, the unusual-volume message code and false. The property and the close
 * handler pass through to state and behaviour held in the base class.
 */
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Unusual Volume Stocks: the report TERMINAL_EQUITY_PRICE_ANALYSIS_UNUSUAL_VOLUME_STOCKS of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does.
    /// </summary>
    public class CFrmUnusualVolumeStocks : CFrmEQPriceAnalysisReport
    {
        public CFrmUnusualVolumeStocks()
            : base(GetUnusualVolumeStocksString(), "Equity - Unusual Volume Stocks", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_UNUSUAL_VOLUME_STOCKS, false)
        {
        }

        /// <summary>
        /// This is static because the constructor calls it in the base initializer, before any
        /// instance exists.
        /// </summary>
        public static string GetUnusualVolumeStocksString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_UNUSUAL_VOLUME_STOCKS_STRING;
        }

        public bool IsLinkUnusualVolumeStocks
        {
            get { return m_bIsLinked; }
        }

        /// <summary>
        /// Passes the close event, with the same sender and arguments, to the base class's
        /// CloseReport.
        /// </summary>
        public void CFrmUnusualVolumeStocks_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
