using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Equity - Volume Toppers (the main program opens it from the Equities menu in two modes): the report
    /// TERMINAL_EQUITY_PRICE_ANALYSIS_VOLUME_TOPPERS of the exchange picked, and online the live list ranked by volume, highest first
    /// (CFrmEQPriceAnalysisReport).
    /// </summary>
    public class CFrmVolumeToppers : CFrmEQPriceAnalysisReport
    {
        /// <summary>
        /// f_bIsOnline: true opens the live list (feed broadcast), false the report.
        /// </summary>
        public CFrmVolumeToppers(bool f_bIsOnline)
            : base(GetVolumeToppersString(), "Equity - Volume Toppers", WebServiceConstant.MsgCode.TERMINAL_EQUITY_PRICE_ANALYSIS_VOLUME_TOPPERS, false, f_bIsOnline, "[" + COLUMN_VOLUME + "] DESC")
        {
        }

        public static string GetVolumeToppersString()
        {
            return CTerminalConstants.TERMINAL_EQUITIES_VOLUME_TOPPERS_STRING;
        }

        public bool IsLinkVolumeToppers
        {
            get { return m_bIsLinked; }
        }

        public void CFrmVolumeToppers_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseReport(sender, e);
        }
    }
}
