namespace TickerPlant_UI
{
    // Names the market watch's pieces use and no file declares (written once here, with the members they use).

    /// <summary>
    /// The segment whose user columns show values the feed already computed (CfrmMarketWatch.OpenInterestAndUserInputColumns.cs reads m_nCol1 ...
    /// instead of evaluating the column's formula): the terminal's own (custom) indices, the row kind
    /// CGlobalVariables.enumMsgType.CUSTOMINDICES. No file gives another number.
    /// </summary>
    public enum SEGMENT_Enum
    {
        PROPRIETARY_INDICES = (int)CGlobalVariables.enumMsgType.CUSTOMINDICES
    }

    /// <summary>
    /// The control-broadcast type of a delete request the market watch raises (BcastDeleteRequestevent and the
    /// news deletes on closing): 1, as 046 hands its own deletes to GeneralWindow_BcastDeleteRequestevent.
    /// </summary>
    public enum ESubscribeRequestAction
    {
        m_Unsubscribe = 1
    }

    /// <summary>
    /// What the market watch's closing hands the TP and DJ news delete requests (SendTPNewsDelBCastRequest,
    /// SendDJNewsDelBCastRequest) as their first argument; no file gives it.
    /// </summary>
    public enum EUpdateNewsStatus
    {
        m_CloseMarketWatchForm = 1
    }

    public enum EUpdateNewsStatus_DJ
    {
        m_CloseMarketWatchForm = 1
    }

    /// <summary>
    /// Log flags and the success code of the market watch's key functions (InsertMsgCode, InsertContractType,
    /// UpdateMarketWatchOpenInterest, SavePortfolio): the UI log (flag 3), where the UI's windows log; success 0,
    /// as CConstants.SUCCESS.
    /// </summary>
    public enum enumOMLogLevel
    {
        OM_LOG_ERROR = 3
    }

    public enum enumOMErrorCodes
    {
        OM_ERROR_SUCCESS = 0
    }

    public enum enmExceptionType
    {
        Unknown = 3
    }

    public enum EERROR_LEVEL
    {
        DEBUG = 3
    }
}
