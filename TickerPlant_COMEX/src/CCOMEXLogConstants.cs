using System;

namespace TickerPlant_COMEX
{
    /// <summary>
    /// Log type flag passed (as short) to CErrorLog.WriteLog by the COMEX scrip master.
    /// </summary>
    public enum ENUM_LOG_TYPE
    {
        ENUM_LOG_TYPE_EXCEPTION = 8
    }

    /// <summary>
    /// Field sizes of the COMEX exchange symbol (the buffers add one byte for the null).
    /// </summary>
    public class CTPSACXConstants
    {
        public const int INFOFEED_COMEX_EXCHANGE_SYMBOL_LEN = 20;
    }
}
