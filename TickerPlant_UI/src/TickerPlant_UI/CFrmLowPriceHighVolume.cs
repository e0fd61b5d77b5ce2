using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Low Price High Volume: the report TERMINAL_EQUITY_PRICE_ANALYSIS_LOW_PRICE_HIGH_VOLUME of the exchange picked, asked and shown as
    /// CFrmEQPriceAnalysisReport does.
    /// </summary>
    public class CFrmLowPriceHighVolume : CFrmEQPriceAnalysisReport
    {
        public CFrmLowPriceHighVolume()
            : base(GetLowPriceHighVolumeString(), "Equity - Low Price High Volume", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_LOW_PRICE_HIGH_VOLUME, false)
        {
        }

        public static string GetLowPriceHighVolumeString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_LOW_PRICE_HIGH_VOLUME_STRING;
        }

        public bool IsLinkLowPriceHighVolume
        {
            get { return m_bIsLinked; }
        }

        public void CFrmLowPriceHighVolume_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
