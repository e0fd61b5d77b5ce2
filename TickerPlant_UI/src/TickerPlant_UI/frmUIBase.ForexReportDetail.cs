using System;

namespace TickerPlant_UI
{
    public partial class frmUIBase
    {
        /// <summary>
        /// Set by the windows that open a forex report detail (the forex report's source list), as
        /// SetUIChartAndMarketWatchProperties sets the chart and market-watch flags.
        /// </summary>
        protected bool m_bIsForexReportDetail;

        public void SetUIForexReportDetailProperties(bool f_bIsForexReportDetail)
        {
            m_bIsForexReportDetail = f_bIsForexReportDetail;
        }

        /// <summary>
        /// Hands a detail window the report opened to the main program (its GetForexReportDetail handler of
        /// m_eventOpenForexReportDetail), which shows it; nothing is raised when no handler is attached.
        /// </summary>
        public void fireForexReportDetailEvent(object f_objForexReportDetail, string f_strInstrument, string f_strSymbol)
        {
            if (m_eventOpenForexReportDetail != null)
            {
                m_eventOpenForexReportDetail(f_objForexReportDetail, f_strInstrument, f_strSymbol);
            }
        }
    }
}
