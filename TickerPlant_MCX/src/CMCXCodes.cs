using System;

namespace TickerPlant_MCX
{
    /// <summary>
    /// Return codes of CMCXScripInfo: a -1 from a store becomes FAILURE, anything else
    /// NO_EXCEPTION; callers test the result against -1.
    /// </summary>
    public static class ExceptionCodes
    {
        public const short NO_EXCEPTION = 0;
        public const short FAILURE = -1;
    }

    /// <summary>
    /// Feed (segment) id of MCX, as CCommonFunctions.CheckForExpiry and the scrip master tables
    /// take it.
    /// </summary>
    public enum eFeedType
    {
        MCX = 2
    }

    /// <summary>
    /// Transaction code written with each scrip row the scrip master load inserts.
    /// </summary>
    public enum eTransactionCodes
    {
        ADD_SCRIP = 1
    }

    /// <summary>
    /// Log flag of the MCX index master store: the MCX error log (flag 6 of CErrorLog.WriteLog).
    /// </summary>
    public enum ErrorID
    {
        LOG_FAILURE = 6
    }

    public enum ENUM_RESPONSE_TYPE
    {
        RESP_MCX_FAO_ADDITIONAL_INFO = CMCXConstants.TerminalMCXAdditionalMsgTypes.INFOFEED_USER_MCX_FAO_ADDITIONAL_INFO_MSG_CODE
    }
}
