using System;

namespace TickerPlant_UI
{
    // Members the main program (046) uses on the market watch.
    public partial class CfrmMarketWatch
    {
        /// <summary>
        /// Set by the main program when it opened this market watch's portfolio from a broadcast (CMDITerminalApp.ColumnProfileIndexWatchEvents.cs), beside
        /// m_bPortfolioChanged.
        /// </summary>
        public bool m_bIsPortfolioOpenByBroadCast;

        /// <summary>
        /// The quick watch's news request for one scrip (046's ProcessNewsHeadlineFilterFromQuickWatch, "fetch news
        /// Headline in Quick watch"): the key and message type go to the main program's news settings handler
        /// (m_eventProcessNewsConfig), as the window's own News Settings menu sends a row's key and message code.
        /// Nothing is sent while no handler is attached.
        /// </summary>
        public void MarketPictureWatchField(string f_strKey, int f_nMsgType)
        {
            if (string.IsNullOrEmpty(f_strKey) || f_strKey.StartsWith("Blank"))
            {
                return;
            }
            if (this.m_delProcessNewsConfig != null)
            {
                this.m_delProcessNewsConfig(f_strKey, f_nMsgType);
            }
        }
    }
}
