using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// Log flag that the UI's column profile hands to CErrorLog.WriteLog: FOE_ERROR goes to the UI
    /// log (flag 3).
    /// </summary>
    public enum ERROR_LOG_TYPE
    {
        FOE_ERROR = 3
    }

    /// <summary>
    /// Market of a dragged quote key "market|segment|..." (CListViewControl.ProcessChartKeyForDragAndDrop):
    /// the segment id of the feed, as CCommonConstants.TerminalMessageSegment gives it. Indexes are
    /// the global segment (1).
    /// </summary>
    public enum EMarketType
    {
        MarketType_Indexes = 1,
        MarketType_NSE = 4,
        MarketType_NCDEX = 9,
        MarketType_MutualFund = 28,
        MarketType_NCX = 35,
        MarketType_USE = 36,
        MarketType_GlobalIndices = 42,
        MarketType_Insurance = 43,
        MarketType_ICE = 46,
        MarketType_CBOT = 48,
        MarketType_CME = 49,
        MarketType_DCE = 57,
        MarketType_CSE = 59
    }

    /// <summary>
    /// Segment (product) of a dragged quote key: NSE equity cash 1, NCDEX futures 1 (the FAO
    /// instrument type), ICE trade and prices 1; the other NCDEX products follow the spot (2).
    /// </summary>
    public enum EProductType
    {
        NSE_EQUITY_CASH = 1,
        ICE_TRADE_AND_PRICES = 1,
        NCDEX_FUTURES = 1,
        NCDEX_OPTIONS = 3,
        NCDEX_INDICES = 4,
        NCDEX_STATISTICS = 5
    }

    /// <summary>
    /// Request types that a chart key carries after "market|segment|".
    /// </summary>
    public enum EMessageType
    {
        REUTER_REQ_SYMBOLWISE_STAT = 1,
        REUTER_REQ_SYMBOLWISE_STAT_SETTLEMENT1 = 2,
        INS_REQ_SYMBOL_STAT = 3,
        INDEX_ITEMWISE_REQ = 4,
        NCX_REQ_ITEMWISE_GREEK = 5
    }

    /// <summary>
    /// Thread that an insurance chart key names: the sixth common futures thread.
    /// </summary>
    public enum EThreadType
    {
        INSURANCE_COMMON_FUTURES_THREAD_SIX = 6
    }
}
