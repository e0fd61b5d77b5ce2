using System;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Instrument types of the four BURSA MALAYSIA markets as the header carries them (the values
    /// of InfoFeddBURSAMALAYSIAInstrumentType): commodity futures 1, commodity spreads 2,
    /// financial futures 3, financial spreads 4.
    /// </summary>
    internal class EnumBURSAMALAYSIA
    {
        public enum EnumBURSAMALAYSIAIdentifier
        {
            EN_BURSAMALAYSIA_FUTURE_CONTRACT = 1,
            EN_BURSAMALAYSIA_SPREAD_COMBINATION = 2,
            EN_BURSAMALAYSIA_FINANCIAL_FUTURE_CONTRACT = 3,
            EN_BURSAMALAYSIA_FINANCIAL_SPREAD_COMBINATION = 4
        }
    }

    /// <summary>
    /// The same four instrument types under the names CBURSAMALAYSIADataInfo switches on.
    /// </summary>
    internal enum ENInstrumentTypes
    {
        NBFUTIDX_COMMODITY = 1,
        NBFUTSPD_COMMODITY = 2,
        NBFUTIDX_FINANCIAL = 3,
        NBFUTSPD_FINANCIAL = 4
    }

    /// <summary>
    /// Message code the financial spread touchline conversion puts in the header (the touchline
    /// code, 1).
    /// </summary>
    internal enum InfoFeedMsgType
    {
        Touchline = 1
    }

    /// <summary>
    /// Answers of the financial spread store's IsKeyExist methods.
    /// </summary>
    internal enum CFUNCTIONS_RETURN_TYPE
    {
        TP_KEY_DOES_NOT_EXIST = 0,
        TP_KEY_ALREADY_EXIST = 1
    }

    /// <summary>
    /// Log flag of the financial spread store's failures: 35, the Bursa Malaysia error log.
    /// </summary>
    internal enum CERROR_LOG_LEVELS
    {
        LEVEL_2 = 35
    }

    /// <summary>
    /// Log flag of the touchline router's failures: 35, the Bursa Malaysia error log.
    /// </summary>
    internal enum LOG_LEVEL_BURSAMALAYSIA
    {
        LOG_BURSAMALAYSIA_FLOW = 35
    }

    /// <summary>
    /// Log flag of the financial spread touchline store's failures: 35, the Bursa Malaysia error
    /// log.
    /// </summary>
    internal class LOG_MESSAGETYPES
    {
        public const short BSE_OPTIONS_TOUCHLINE_INFO = 35;
    }
}
