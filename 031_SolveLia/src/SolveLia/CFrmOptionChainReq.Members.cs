using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of CFrmOptionChainReq that its pieces use and none declared.
    /// </summary>
    public partial class CFrmOptionChainReq
    {
        /// <summary>Trade date format of the feed's time stamps, as the other windows of 031 give it.</summary>
        private const string INFOFEED_TRADE_DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
        /// <summary>Column of the web service's option table that names the underlying, as the commodity windows give it.</summary>
        private const string TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER = "nUnderlyingUniqueIdentifier";
        /// <summary>The chart's caption: symbol and expiry of the chain shown.</summary>
        private string m_strClintName = string.Empty;
        /// <summary>Size and place kept while the window is floated, put back when it docks again.</summary>
        private Size xsize;
        private Point xpoint;
        private TickerPlant_NCX.CNCXDataInfo m_objNCXDataInfo = new TickerPlant_NCX.CNCXDataInfo();
    }
}
