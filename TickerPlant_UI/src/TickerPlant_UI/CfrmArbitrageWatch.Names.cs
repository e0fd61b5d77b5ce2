namespace TickerPlant_UI
{
    // Small names the arbitrage watch's pieces use and no file declares (written once, with only the
    // members its callers use; the call sites stay as they are).

    /// <summary>
    /// Segment ids its GetMsgCode switches on (TickerPlant_UI/CfrmArbitrageWatch.MessageCodesAndListViewClicks.cs), as
    /// CCommonConstants.TerminalMessageSegment numbers the same exchanges: MCX 2, COMEX 5, NCDEX 9,
    /// NSE currency (NCX) 35, global indices 42. The feed has no segment of its own for the NSE "US"
    /// and NSE currency options keys (no file gives one): -1 and -2, which no key carries.
    /// </summary>
    public enum eTPInfoFeedType
    {
        TPINFO_SEGMENT_MCX_COM = 2,
        TPINFO_SEGMENT_COMEX_CURR_FUT = 5,
        TPINFO_SEGMENT_NCDEX_COM = 9,
        TPINFO_SEGMENT_NSE_CURR_FUT = 35,
        TPINFO_SEGMENT_GLOBAL_INDICES = 42,
        TPINFO_SEGMENT_NSE_US = -1,
        TPINFO_SEGMENT_NSE_CURR_OPT = -2
    }

    /// <summary>
    /// The message type a row's Tag starts with: the touchline (price) is 1, as
    /// CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC; indices 2 (no file gives it).
    /// </summary>
    public enum eMarket_Message
    {
        MARKET_MESSAGE_PRICE = 1,
        MARKET_MESSAGE_INDICES = 2
    }

    /// <summary>
    /// The message code GetMsgCode puts into a key: derivative touchline 1 (the touchline code,
    /// CCommonConstants.MESSAGE_CODE.TT_TOUCHLINE_REC), index 2 (no file gives it).
    /// </summary>
    public enum eMsgCode
    {
        TPILMSMF_TP_MSG_CODE_DERIVATIVE = 1,
        TPILMSMF_TP_MSG_CODE_INDEX = 2
    }

    /// <summary>
    /// Column ids a column click does not sort on: 142 to 146, the separator columns that the field
    /// chooser (CFrmSelectFields) and the column profile give a width of 3, as the market watch's
    /// column click skips them.
    /// </summary>
    public enum eMUIF_MsgInfoId
    {
        MUIF_TOTAL_BID = 142,
        MUIF_TOTAL_BUY_QTY = 146
    }

    /// <summary>
    /// Column ids whose width stays locked at 3 pixels: the same separator columns, 142 to 146.
    /// </summary>
    public enum ARBITRAGEWATCH_COLUMN_ORDER
    {
        ARBITRAGEWATCH_COLUMN_BID = 142,
        ARBITRAGEWATCH_COLUMN_ASK_VOLUME = 146
    }

    /// <summary>Return codes: success 0, as CGlobalVariables.SUCCESS.</summary>
    public static class MarketViewerConstants
    {
        public const short TP_SUCCESS = 0;
    }

    /// <summary>
    /// Log flags handed (as short) to CErrorLog.WriteLog: the application log (1), as LogLevel. The
    /// portfolio search uses ERROR, the arbitrage watch LOG_WARNING.
    /// </summary>
    public enum LogMode
    {
        ERROR = 1,
        LOG_WARNING = 1
    }

    /// <summary>Log flag handed uncast to CErrorLog.WriteLog: the application log (1).</summary>
    public static class CProgLogMessageTypes
    {
        public const short GENERAL_FUNCTION_EVENT = 1;
    }

    /// <summary>
    /// What the watch colours a row's symbol by, compared with the short CUIFunctions.NetchgPerchgColorOn:
    /// net change 1, percentage change 2, as the watch's m_nNetchgPerchgColorOn field reads them.
    /// </summary>
    public static class enumNetChangeOnPercentageChange
    {
        public const short NETCHANGE = 1;
        public const short PERCENTAGECHANGE = 2;
    }
}
