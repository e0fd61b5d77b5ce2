/*
 * Collects the terminal's shared constants: message separators and exchange suffixes, zero-based
 * field positions in split broadcast and profile messages, instrument class labels, window names,
 * feed message codes, key codes and per-class counts, plus static holders for symbol description
 * lists. Fields declared const are fixed at compile time and copied into every caller. The static
 * fields are ordinary shared fields that any code can reassign at runtime. The class has no
 * methods; all behaviour lives in the code that reads these values.
 */
using System;
using System.Runtime.InteropServices;

namespace NorbeRa
{
	public class CTerminalConstants
	{

        #region constants

        #region TICKER PLANT SEPERATORS, STRING CONSTANTS
        /// <summary>
        /// Most separators are chars, which suits String.Split(char) and IndexOf(char).
        /// TICKERPLANT_SEPERATOR_DOUBLEAT and TICKERPLANT_SEPERATOR_QNMARK are strings and need the
        /// string overloads instead.
        /// </summary>
        public const char TICKERPLANT_SEPERATOR_COMMA = ',';
        public const char TICKERPLANT_SEPERATOR_TILDE = '~';
        public const char TICKERPLANT_SEPERATOR_PIPE = '|';
        public const char TICKERPLANT_SEPERATOR_DASH = '-';
        public const char TICKERPLANT_SEPERATOR_COLON = ':';
        public const char TICKERPLANT_SEPERATOR_SPACE = ' ';
        public const char TICKERPLANT_SEPERATOR_HASH = '#';
        public const char TICKERPLANT_SEPERATOR_DOLLAR = '$';
        public const string TICKERPLANT_SEPERATOR_DOUBLEAT = "@@";
        public const string TICKERPLANT_SEPERATOR_QNMARK = "?";
        public const char TICKERPLANT_SEPERATOR_AT = '@';
        public const char TICKERPLANT_SEPERATOR_EXP = '^';
        public const char TICKERPLANT_SEPERATOR_LT = '<';

        /// <summary>
        /// Each suffix starts with a dot so it can be appended directly to a symbol;
        /// TICKERPLANT_HASH_DOT_BSE is the BSE suffix with a leading hash.
        /// </summary>
        public const string TICKERPLANT_DOT_BSE = ".BSE";
        public const string TICKERPLANT_DOT_NSE = ".NSE";
        public const string TICKERPLANT_DOT_MCX = ".MCX";
        public const string TICKERPLANT_DOT_NCDEX = ".NCDEX";
        public const string TICKERPLANT_DOT_DGCX = ".DGCX";
        public const string TICKERPLANT_DOT_NSE_CUR = ".NSE-CUR";
        public const string TICKERPLANT_HASH_DOT_BSE = "#.BSE";

        #endregion

        #region OLD BROADCAST MSG POSITION CONSTANTS
        /// <summary>
        /// Positions are zero-based indexes into a message split on a separator: segment ID at 0,
        /// instrument type at 1, then segment-specific fields. Several names share index 3 (MCX
        /// underlying and instrument identifier, NCDEX instrument and spot symbol), so the right
        /// name must be chosen before index 3 is read.
        /// </summary>
        public const int TICKERPLANT_BROADCAST_MCX_IDENTIFIER_OF_UNDERLYING_POSITION = 3;
        public const int TICKERPLANT_BROADCAST_MCX_EXPIRY_DATE_POSITION = 4;
        public const int TICKERPLANT_BROADCAST_MCX_STRIKE_PRICE_POSITION = 5;
        public const int TICKERPLANT_BROADCAST_MCX_OPTION_TYPE_POSITION = 6;
        public const int TICKERPLANT_BROADCAST_MCX_INSTRUMENT_IDENTIFIER_POSITION = 3;

        public const int TICKERPLANT_BROADCAST_NCDEX_INSTRUMENT_POSITION = 3;
        public const int TICKERPLANT_BROADCAST_NCDEX_EXPIRY_DATE_POSITION = 4;
        public const int TICKERPLANT_BROADCAST_NCDEX_STRIKE_PRICE_POSITION = 5;
        public const int TICKERPLANT_BROADCAST_NCDEX_OPTION_TYPE_POSITION = 6;
        public const int TICKERPLANT_BROADCAST_NCDEX_MARKET_TYPE_POSITION = 7;
        public const int TICKERPLANT_BROADCAST_NCDEX_FAO_SYMBOL_POSITION = 8;
        public const int TICKERPLANT_BROADCAST_NCDEX_SPOT_SYMBOL_POSITION = 3;

        public const int TICKERPLANT_BROADCAST_NSEL_INSTRUMENT_IDENTIFIER_POSITION = 3;
        public const int TICKERPLANT_BROADCAST_NSEL_SYMBOL_POSITION = 4;

        public const int TICKERPLANT_BROADCAST_NSE_FAO_EXPIRY_DATE_POSITION = 4;
        public const int TICKERPLANT_BROADCAST_NSE_FAO_INSTRUMENT_POSITION = 3;
        public const int TICKERPLANT_BROADCAST_NSE_FAO_STRIKE_PRICE_POSITION = 5;
        public const int TICKERPLANT_BROADCAST_NSE_FAO_OPTION_TYPE_POSITION = 6;
        public const int TICKERPLANT_BROADCAST_SEGMENTID_POSITION = 0;     //Index of the Segment ID in the Message
        public const int TICKERPLANT_BROADCAST_INSTRUMENTTYPE_POSITION = 1;
        public const int TICKERPLANT_BROADCAST_COMEX_EXCHANGE_SYMBOL_POSITION = 3;
        public const int TICKERPLANT_BROADCAST_NYMEX_EXCHANGE_SYMBOL_POSITION = 3;
        public const int TICKERPLANT_BROADCAST_NCX_FAO_EXPIRY_DATE_POSITION = 4;
        #endregion

        #region BROADCAST MESSAGE INSTRUMENT TYPES
        /// <summary>
        /// Listed in the same order as InfofeedSymbolSearchClasses, from ALL = 0 through MUTUALFUND
        /// = 5.
        /// </summary>
        public const string TICKERPLANT_ALL_STRING = "ALL";
        public const string TICKERPLANT_EQUITY_STRING = "Equity";
        public const string TICKERPLANT_COMMODITY_STRING = "Cmdty";
        public const string TICKERPLANT_FOREX_STRING = "FX";
        public const string TICKERPLANT_INSURANCE_STRING = "Insurance";
        public const string TICKERPLANT_MUTUALFUND_STRING = "MF";
        public const string TICKERPLANT_SYMBOL_SEARCH_STRING = "Symbol Search";

        public const string TICKERPLANT_DOT_DBF_EXT = ".dbf";
        #endregion

        /// <summary>
        /// Integer, short and string forms of true/false and success/failure. TICKERPLANT_TRUE and
        /// TICKERPLANT_FALSE match what bool.ToString() produces, so a bool written with ToString
        /// compares equal to them.
        /// </summary>
        public const int TICKERPLANT_VALUE_FALSE = 0;
        public const int TICKERPLANT_VALUE_TRUE = 1;

        /// <summary>
        /// Failure is -1 and success is 0, so a success test must compare with SUCCESS1 rather than
        /// check for a positive value.
        /// </summary>
        public const short SUCCESS1 = 0;
        public const short FAILURE1 = -1;

        public const string TICKERPLANT_TRUE = "True";
        public const string TICKERPLANT_FALSE = "False";

        public const string TERMINAL_MARKET_WATCH_WINDOW_STRING = "CFRMMARKETWATCH";
        public const string TERMINAL_GET_QUOTE_WINDOW_STRING = "CFrmGetQuotes";
        public const string TERMINAL_QUICK_WATCH_WINDOW_STRING = "CFrmQuickWatch";

        #region FROWARD RATE CONSTANTS
        public const string TICKERPLANT_STRING_NEAR = "NEAR";
        public const string TICKERPLANT_STRING_NEXT = "NEXT";
        public const string TICKERPLANT_STRING_FAR = "FAR";

        public const string TICKERPLANT_C_DOT = "C.";
        public const string TICKERPLANT_P_DOT = "P.";
        #endregion

        #region REUTERS MSG TYPES
        public const int TERMINAL_TOUCHLINE_MESSAGE_TYPE = 1;
        public const int TERMINAL_INDEX_MESSAGE_TYPE = 2;
        public const int TERMINAL_ECOIND_MESSAGE_TYPE = 5;
        #endregion




        #region ASCII CODES
        /// <summary>
        /// Only these four key codes are const; the rest below are static ints that can be
        /// reassigned at runtime. Some values repeat: VAL_ASCII_UpArrow and VAL_ASCII_Ampersand are
        /// both 38, and VAL_ASCII_Hifen and VAL_ASCII_MINUS_NUM_PAD are both 45, so a lookup by
        /// value cannot tell either pair apart.
        /// </summary>
        public const int VAL_ASCII_ENTER = 13;
        public const int VAL_ASCII_DownArrow = 40;
        public const int VAL_ASCII_UpArrow = 38;
        public const int VAL_ASCII_ESC = 27;

        /// <summary>
        /// These pairs serve as bounds for inclusive range checks. A code c is an upper-case letter
        /// when VAL_ASCII_A &lt;= c &lt;= VAL_ASCII_Z, so 'M' = 77 passes, while 'm' = 109 falls in
        /// the lower-case range 97 to 122 instead.
        /// </summary>
        public static int VAL_ASCII_A = 65;
        public static int VAL_ASCII_Z = 90;
        public static int VAL_ASCII_a = 97;
        public static int VAL_ASCII_z = 122;
        /// <summary>
        /// VAL_ASCII_0 and VAL_ASCII_9 bound the digits 48 to 57; VAL_ASCII_2 and VAL_ASCII_6 lie
        /// inside that range.
        /// </summary>
        public static int VAL_ASCII_0 = 48;
        public static int VAL_ASCII_2 = 50;
        public static int VAL_ASCII_6 = 54;
        public static int VAL_ASCII_9 = 57;
        public static int VAL_ASCII_BACKSPACE = 8;
        public static int VAL_ASCII_OPEN_ARROW = 60;
        public static int VAL_ASCII_CLOSE_ARROW = 62;
        public static int VAL_ASCII_COLON = 58;
        public static int VAL_ASCII_Shift = 16;
        public static int VAL_ASCII_Ctrl = 17;
        public static int VAL_ASCII_Space = 32;
        public static int VAL_ASCII_Capsloc = 20;
        public static int VAL_ASCII_Ampersand = 38;
        public static int VAL_ASCII_Hifen = 45;
        public static int VAL_ASCII_DOT = 190;
        public static int VAL_ASCII_DOT_NUM_PAD = 110;
        public static int VAL_ASCII_MINUS_NUM_PAD = 45;
        public static int VAL_ASCII_PageUp = 33;
        public static int VAL_ASCII_Point = 46;
        public static int VAL_ASCII_Carot = 94;

        /// <summary>
        /// Matches the 0 to 255 range quoted in TICKERPLANT_ALERT_MAX_LIMIT_255.
        /// </summary>
        public static int IP_MAX_VALUE = 255;
        #endregion

        /// <summary>
        /// Per-class record counts, one for each class except ALL. They are static, so a value
        /// changed at runtime is seen by every later reader.
        /// </summary>
        public static int m_nEquityRecords = 200000;
        public static int m_nCommodityRecords = 50000;
        public static int m_nForexRecords = 20000;
        public static int m_nInsuranceRecords = 20000;
        public static int m_nMutualFundRecords = 20000;

        #region ENUMS FOR TICKPLANT CONSTANTS
        /// <summary>
        /// Values run from 0 to 5 with ALL at 0, so default(InfofeedSymbolSearchClasses) is ALL.
        /// </summary>
        public enum InfofeedSymbolSearchClasses
        {
        	ALL = 0,
        	EQUITY = 1,
        	COMMODITY = 2,                               
        	FOREX = 3,
        	INSURANCE = 4,
        	MUTUALFUND = 5
        }//enum InfofeedSymbolSearchClasses

        public enum TerminalCOMEXMsgTypes
        {
            TERMINAL_COMEX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_COMEX_INDEX_MSG_CODE = 2
        }

        /// <summary>
        /// FNO codes 7 to 10 follow the same order as codes 1, 2, 4 and 5: touchline, NOMD
        /// touchline, market statistics and scrip master.
        /// </summary>
        public enum TerminalDGCXMsgTypes
        {
            INFOFEED_DGCX_FAO_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_DGCX_FAO_NOMD_TOUCHLINE_MSG_CODE = 2,
            INFOFEED_DGCX_INDEX_MSG_CODE = 3,
            INFOFEED_DGCX_MARKET_STATISTICS_MSG_CODE = 4,
            INFOFEED_DGCX_SCRIP_MASTER_MSG_CODE = 5,
            INFOFEED_DGCX_INDEX_MASTER_MSG_CODE = 6,
            INFOFEED_DGCX_FNO_TOUCHLINE_MSG_CODE = 7,
            INFOFEED_DGCX_FNO_NOMD_TOUCHLINE_MSG_CODE = 8,
            INFOFEED_DGCX_FNO_MARKET_STATISTICS_MSG_CODE = 9,
            INFOFEED_DGCX_FNO_SCRIP_MASTER_MSG_CODE = 10,
        }

        /// <summary>
        /// 90015 here and 90014 in the TP contributors forex enum are distinct, so the two
        /// additional-info codes never collide.
        /// </summary>
        public enum TerminalINTL_FOREXAdditionalMsgTypes
        {
            INFOFEED_USER_INTL_FOREX_SPOT_ADDITIONAL_INFO_MSG_CODE = 90015,
        }

        public enum TerminalINTL_FOREXMsgTypes
        {
            TERMINAL_INTL_FOREX_TOUCHLINE_MSG_CODE = 1
        }

        public enum TerminalNYMEXMsgTypes
        {
            TERMINAL_NYMEX_TOUCHLINE_MSG_CODE=1,
            TERMINAL_NYMEX_INDEX_MSG_CODE=2
        }

        public enum TerminalTPCONTRIBUTORSFOREXAdditionalMsgTypes
        {
            INFOFEED_USER_TPCONTRIBUTORS_FOREX_SPOT_ADDITIONAL_INFO_MSG_CODE = 90014,
        }

        public enum TerminalTPCONTRIBUTORSFOREXMsgCode
        {
            TERMINAL_TPCONTRIBUTORS_FOREX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_TPCONTRIBUTORS_FOREX_SCRIP_MASTER_MSG_CODE = 2
        }
        #endregion

        #region NEW TICKERPLANT TERMINAL CONSTANTS
        /// <summary>
        /// Profile messages use the same first two positions as broadcast messages;
        /// TICKERPLANT_BROADCAST_FTCODE_POSITION adds the next field at index 2.
        /// </summary>
        public const int TICKERPLANT_PROFILE_SEGMENTID_POSITION = 0;     //Index of the Segment ID in the Message
        public const int TICKERPLANT_PROFILE_INSTRUMENTTYPE_POSITION = 1;
        public const int TICKERPLANT_BROADCAST_FTCODE_POSITION = 2;

        public const int TICKERPLANT_PREDEFINED_MKTWTCH_MESSAGE_TYPE = 1000;

        public const string TICKERPLANT_POINT = ".";
        public const string TICKERPLANT_MINUS = "-";
        public const int TICKERPLANT_STRIKE_PRICE_LENGTH = 10;

        public const string TICKERPLANT_WORKSPACE_WORKSHEET_CLOSE_MESSAGE = "Are You Sure, You Want to Close This WorkSheet?";
        public const string TICKERPLANT_ALERT_MAX_LIMIT_255 = "IP Value Must Be Between 0 and 255";

        public const string TICKERPLANT_OUT_OF_RANGE = "Out of Excel.Range";

        /// <summary>
        /// Static reference fields with no initializer, so each is null until assigned. There is
        /// one for every class except ALL.
        /// </summary>
        public static CCommonTwoDSortedList m_objSymbolDescrAllEquity;
        public static CCommonTwoDSortedList m_objSymbolDescrAllCommodity;
        public static CCommonTwoDSortedList m_objSymbolDescrAllForex;
        public static CCommonTwoDSortedList m_objSymbolDescrAllInsurance;
        public static CCommonTwoDSortedList m_objSymbolDescrAllMutualFund;       

        public const string TERMINAL_SELECT_CHART_WINDOW_STRING = "CFrmSelectChart";

        public const string TERMINAL_MARKET_DEPTH_WINDOW_STRING = "CFrmMarketDepth";

        public const string TICKERPLANT_MASTERS_LOG_PATH = "MarketViewTerminalMasters";
        public const string TERMINAL_TITLE = "MarketView®";

        #endregion

        #endregion
    }

}
