namespace TickerPlant_Common
{
    /// <summary>
    /// Segment ids of the arbitrage watch's legs, as CCommonConstants.TerminalMessageSegment numbers them: MCX 2,
    /// BSE 3, NSE 4 (cash and F&amp;O), NCDEX 9, TP contributors 17, MCX-SX 34, NSE currency (NCX) 35.
    /// </summary>
    public enum CTickerPlantExchangeConstants
    {
        MCX_FAO = 2,
        BSE_EQ = 3,
        NSE_EQ = 4,
        NCDEX_FAO = 9,
        TP_CONTRIBUTORS = 17,
        MCX_SX = 34,
        NCX_FAO = 35
    }
}
