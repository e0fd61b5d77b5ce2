namespace TickerPlant_UI
{
    /// <summary>
    /// Grid column positions of the portfolio market eye, in the order SetAttributes adds the columns of its table
    /// (sExchangeSymbol 0, sSymbol 1, sMessage 2, nClosePrice 3, PercentChange 4, MessageCode 5, Key 6,
    /// SymbolForChart 7, SeriesForChart 8 ...).
    /// </summary>
    public enum CMarketEye_Col
    {
        SSYMBOL = 1,
        SERIESFORCHART = 8
    }

    public static class CUIEnums
    {
        /// <summary>
        /// Event id of a portfolio market eye's broadcast request: every add and delete request of the window
        /// sends 1 (TERMINAL_BCAST_EVENT_ID).
        /// </summary>
        public enum eBCastRequestType
        {
            UNSUBSCRIBE = CFrmProfileBasedMarketEye.TERMINAL_BCAST_EVENT_ID
        }
    }
}

namespace VAS_Serializer
{
    /// <summary>
    /// The second field of a portfolio market eye's saved NSE key (segment 4), as its delete requests name it:
    /// the instrument types its add requests switch on (cash 1 with the equity and index lists, derivatives 2).
    /// </summary>
    public enum EbtConstants
    {
        DAYLOW = 1,
        DAYHIGH = 2
    }

    /// <summary>
    /// The second field of a portfolio market eye's saved MCX-SX key (segment 34), as its delete requests name it:
    /// the instrument types its add requests switch on (equity 3 with the equity and index lists, derivatives 4
    /// and 1).
    /// </summary>
    public enum VASMessageCodes
    {
        FAO_MESSAGE_CODE_FAO_UPIDE_VOLUME_SHOCKER = 1,
        FAO_MESSAGE_CODE_FAO_DAY_HIGH = 3,
        FAO_MESSAGE_CODE_FAO_DAY_LOW = 4
    }
}
