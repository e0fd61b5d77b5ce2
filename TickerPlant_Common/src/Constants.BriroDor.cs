namespace TickerPlant_Common
{
    /// <summary>
    /// Names the main program (046) reads through Constants, written once with the members its
    /// callers use. Segment ids are the feed's (ENUM_TICKERPLANT_SEGMENT_ID), array lengths the SizeConst of the
    /// fields they fill; values that no file fixes are chosen distinct within their type.
    /// </summary>
    public partial class Constants
    {
        public const int LOG_LEVEL_1 = 1;
        // The request type GetSymbolInfoforChart (046 CMDITerminalApp.GetSymbolInfoForChart.cs) reads from a key's second field, the
        // instrument type that the quick watch and the market watch put there (NSE and BSE equity: 1).
        public const int Broadcast = 1;
        public const int LOG_FATAL_ERROR = 3;
        public const int FUTIDX = 4;
        // the equity broadcast's privilege that GetSymbolInfoforChart asks for with an equity key: its instrument type, 1
        // (the privileges are held by segment and instrument type, NSE equity 4|1)
        public const int EQBroadCast = 1;
        public const int ICE_FO = 6;
        public const int BURSAMALAYSIA_FO = 7;
        public const int MCX_FO = 8;
        public const int Request_By_SEG_REQTYPE = 9;
        public const int Snapshot = 10;
        public const int SMX_FO = 11;
        public const int CBOT_FO = 12;
        public const int CME_FO = 13;
        public const int SEGMENT_ID = 14;
        public const int MESSAGE_CATEGORY = 15;
        public const int INSTRUMENT_TYPE = 16;
        public const int MESSAGE_TYPE = 17;
        public const int MESSAGE_TIMESTAMP = 18;
        public const int MESSAGE_DATE = 19;
        public const int MESSAGE_LENGTH = 20;
        public const int FT_CODE = 2885;
        public const int LAST_TRADE_TIME = 21;
        public const int Market_Watch = 22;
        public const int Corp_BOND = 23;
        public const int FAOBroadCast = 24;
        public const int FUNCTION_SUCCESS = 0;
        public const int DCE_FO = 25;
        public const int NYMEX_B_FO = 26;
        public const int SGX_FO = 27;
        public const int FUTCOM = 28;
        public const int NMCE_FO = 29;
        public const int LIFFE_FO = 30;
        public const int SYMBOL = 31;
        public const int BEST_BUY_RATE = 32;
        public const int BEST_SELL_RATE = 33;
        public const int LAST_TRADE_RATE = 34;
        public const int OPEN_RATE = 35;
        public const int HIGH_RATE = 36;
        public const int LOW_RATE = 37;
        public const int CLOSE_RATE = 38;
        public const int NET_CHANGE = 39;
        public const int PERCENTAGE_CHANGE = 40;
        public const int PREVIOUS_CLOSE_RATE = 41;
        public const int DECIMAL_COUNT = 42;
        public const int DEBBroadcast = 43;
        public const int Snapshot_Instrument = 44;
        public const int Snapshot_Instrument_Europe = 45;
        public const int Snapshot_Commodity_Europe = 46;
        public const int Request_By_SEG_RECID = 47;
        public const int Request_By_SEG_TOKNO = 48;
        public const int Market_Watch_CC = 49;
        public const int Broadcast_MF = 50;
        public const int Request_By_RBI_REFRATE = 51;
        public const int Broadcast_RBI_RefRate = 52;
        public const int EventIndicator_DayEvent = 53;
        public const int EventIndicator_DayIndian = 54;
        public const int GetRecord = 55;
        public const int EQIndexRiskFreeOpnChgBroadcast = 56;
        public const int Corp_Debt = 57;
        public const int SpreadSnapshot = 58;
        public const int DGCX_FO = 59;
        public const int NCDEX_FO = 60;
        public const int EUROPEFAO = 61;
        public const int EUROPECOM = 62;
        public const int CURFAO = 1;
        public const int CURIRD = 2;
        public const int COMMODITYFAO = 1;
        public const int COMMODITYSPREAD = 2;
        public const int FINANCIALFAO = 3;
        public const int FINANCIALSPREAD = 63;
        public const int COMDTY = 2;
        public const int FUTCUR = 64;
        public const int SYMBOL_INFO = 65;
        public const int INDEX_NAME = 66;
        public const int TENOR = 21;
        public const int EXPIRY_DATE = 4;
        public const int MATURITY_DATE = 67;
        public const int LAST_TRADED_YIELD_RATE = 68;
        public const int PREVIOUS_CLOSE_YIELD_RATE = 69;
        public const int UPD_SNAP_INDEX_MSG_TYPE = 70;
        public const int INDEX_CODE = 71;
        public const int WEEK_52_HIGH_PRICE = 72;
        public const int WEEK_52_LOW_PRICE = 73;
        public const int EXCHANGE_SYMBOL = 74;
        public const int CONTRIBUTOR_CODE = 75;
        public const int REGION_CODE = 76;
        public const int CITY_CODE = 77;
    }
}
