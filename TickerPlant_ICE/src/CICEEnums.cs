using System;

namespace TickerPlant_ICE
{
    /// <summary>
    /// Message code the touchline conversions put in the header (the ICE touchline code, 1).
    /// </summary>
    internal enum TickerPlantMsgCode
    {
        TP_TOUCHLINE = 1
    }

    /// <summary>
    /// Instrument types of the four ICE markets, as the header carries them and the touchline
    /// stores key them: US FX and index 1, US commodity 2, Europe FX and index 3, Europe
    /// commodity 4.
    /// </summary>
    internal enum TickerPlantICEInstrumentType
    {
        ICEFAOFUTURES = 1,
        ICECommodityFutures = 2,
        ICEFuturesEurope = 3,
        ICECommodityEurope = 4
    }

    /// <summary>
    /// The same four instrument types under the names CICEDataInfo switches on.
    /// </summary>
    internal enum EICEInstrumentType
    {
        FUTCUR = 1,
        COMDTY = 2,
        EUROPE_FUTCUR = 3,
        EUROPE_COMDTY = 4
    }

    /// <summary>
    /// Log flag the touchline router hands to CErrorLog.WriteLog on failure: 31, the ICE log.
    /// </summary>
    internal enum ReturnCode
    {
        FAILURE = 31
    }

    /// <summary>
    /// Return codes and IsKeyExist answers of the ICE commodity store.
    /// </summary>
    internal class ErrorCodes
    {
        public enum ERROR_CODE
        {
            SUCCESS = 0,
            ERROR = -1,
            TRUE = 1,
            FALSE = 0
        }
    }

    /// <summary>
    /// Values of the ICE commodity store: its log flag (31, the ICE log), the instrument type it
    /// keys its scrips under (2, US commodity) and the instrument ids of its contracts.
    /// </summary>
    internal class Enumerators
    {
        public enum ERROR_LEVEL
        {
            ERROR = 31
        }

        public enum ICE_SEGMENT_COMMODITY
        {
            FUTURE = 2
        }

        public enum ICE_INSTRUMENT_ID_COMM
        {
            ICE_FUTURE_COMMOIDITY = 1,
            ICE_OPTION_COMMOIDITY = 2,
            ICE_SPREAD_COMMOIDITY = 3
        }
    }

    /// <summary>
    /// Log flag of the ICE FAO store's failures: 31, the ICE log.
    /// </summary>
    internal enum ENUM_LOGING_LEVEL
    {
        LOG_WARN = 31
    }

    /// <summary>
    /// Answers of the ICE FAO store's IsKeyExist methods.
    /// </summary>
    internal enum ENUM_EXISTENCE_STATUS
    {
        ENUM_KEY_DOES_NOT_EXISTS = 0,
        ENUM_KEY_EXISTS = 1
    }

    /// <summary>
    /// Instrument ids of ICE contracts (as CICEConstants.INFOFEED_ICE_INTRUMENT_ID_X numbers them).
    /// </summary>
    internal enum ENUM_INSTRUMENT_ID
    {
        ENUM_INSTRUMENT_ID_FUTURE = 1,
        ENUM_INSTRUMENT_ID_OPTION = 2,
        ENUM_INSTRUMENT_ID_SPREAD = 3
    }

    /// <summary>
    /// The first list index (0) and the record number of a record that has none (-1).
    /// </summary>
    internal enum ENUM_GENERICS
    {
        ENUM_GENERICS_INVALID = -1,
        ENUM_GENERICS_ZERO = 0
    }

    /// <summary>
    /// What CCommonFunctions.CheckForExpiry hands back in its flag: 0 once the contract has
    /// expired, 1 while it is active.
    /// </summary>
    internal enum ENUM_EXPIRY_STATUS
    {
        ENUM_EXPIRY_STATUS_TRUE = 0,
        ENUM_EXPIRY_STATUS_FALSE = 1
    }

    /// <summary>
    /// Separator of the parts of the ICE FAO store's keys.
    /// </summary>
    internal class EnumsSettings
    {
        public enum ENUM_SEPARATOR
        {
            ENUMS_SEPARATOR_INDICATOR_SPLITTING_SYMBOL = '|'
        }
    }

    /// <summary>
    /// Log flag of the ICE Europe commodity store's failures: 31, the ICE log.
    /// </summary>
    internal enum CERROR_VALUES
    {
        FUNCTION_FAILURE = 31
    }

    /// <summary>
    /// Masters folder and the ICE Europe FAO scrip master file (and its temporary copy).
    /// </summary>
    internal class CONSTANTS
    {
        public const string MARKETVIEW_TERMINAL_MASTERS = "MarketViewTerminalMasters";
        public const string FILENAME_ICE_INFEED_SCRIP_MSTR = "ICEFuturesEURScripMaster.dat";
        public const string FILENAME_ICE_INFEED_SCRIP_MSTR_TEMP = "TempICEFuturesEURScripMaster.dat";
    }
}
