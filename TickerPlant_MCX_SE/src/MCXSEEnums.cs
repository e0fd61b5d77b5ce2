using System;

namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Segment the IRD messages report from GetSegmentId: MCX-SX, 34.
    /// </summary>
    internal enum E_MCXSE_CLASSES
    {
        MR_MCXSEIRD = 34
    }

    /// <summary>
    /// Message codes the IRD messages report from GetMsgCode: the touchline (1, also for the
    /// no-market-data touchline) and the IRD additional information (90012).
    /// </summary>
    internal enum E_MCXSE_IRD_RECORD_CODE
    {
        MR_IDR_MCXSE_TOUCHLINE = 1,
        MR_IDR_MCXSE_ADDITIONAL_INFORMATION = 90012
    }

    /// <summary>
    /// Segment (MCX-SX, 34) and instrument type (equity cash, 3) the equity touchline store keys
    /// its records under.
    /// </summary>
    internal enum ExchangeType
    {
        enmExchangeMCXSX = 34
    }

    internal enum ExchangeInstrumentType
    {
        enmCashInstrumentType = 3
    }

    /// <summary>
    /// Touchline kind written into the equity touchline keys: market data (1).
    /// </summary>
    internal enum enmTouchLineIndicator
    {
        MD_INDICATOR = 1
    }

    /// <summary>
    /// Log flag of the equity touchline store's failures: the MCX-SX error log (flag 17).
    /// </summary>
    internal enum enmErrorLogType
    {
        NORMAL_LOG = 17
    }

    /// <summary>
    /// Message code a converted FAO touchline reports: the touchline, 1.
    /// </summary>
    internal enum enumMsgCode
    {
        TICKER_PLANT_TOUCHLINE = 1
    }

    /// <summary>
    /// Expiry status CCommonFunctions.CheckForExpiry gives: 1 while the contract is live.
    /// </summary>
    internal class CScripInfoCommon
    {
        public const Int16 EXPIRE_STATUS_LIVE = 1;
    }

    /// <summary>
    /// Log text of a failed store key.
    /// </summary>
    internal class CErrorMessage
    {
        public const string ERROR_CREATE_KEY = " CreateKey() Failed.";
    }

    /// <summary>
    /// Market type of an MCX-SX equity key (CMCXSEEQTouchlineDetail.CreateKey's f_nMarketType), as the UI's
    /// intraday block deals window builds the chart key of a cash-market deal: the normal (cash) market is 1,
    /// as CCommonConstants.NORMAL_MARKET.
    /// </summary>
    public enum MCX_Market_Type
    {
        CASH = 1
    }
}
