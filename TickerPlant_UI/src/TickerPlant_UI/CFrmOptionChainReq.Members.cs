using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of CFrmOptionChainReq.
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

namespace TickerPlant_UI
{
    public partial class CGlobalVariables
    {
        /// <summary>
        /// The flag CCommonFunctions.CheckForExpiry sets: 1 while the contract has not expired, 0 after.
        /// </summary>
        public enum enumContractFlag : short
        {
            EXPIRED = 0,
            ACTIVE = 1
        }
    }

    /// <summary>
    /// Names the option chain's chart-key step reads: the symbol whose rows get chart keys (the at-the-money call's
    /// symbol; nothing sets it yet, so it stays empty) and the strike column of the web service's option table.
    /// </summary>
    public static class CVariablesList
    {
        public static string m_strAtmCallData = string.Empty;
        public static string m_strStrikePriceData = CUIConstants.TERMINAL_COLUMN_NSTRIKE_PRICE;
    }
}
