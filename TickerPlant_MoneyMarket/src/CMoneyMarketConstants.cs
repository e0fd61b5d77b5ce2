/*
 * Holds the constants of the money market segment: message and instrument type codes for the info
 * feed and the terminal, field size limits, and names of terminal files. Each nested enum defines
 * one member, with the value 1.
 */
using System;

namespace TickerPlant_MoneyMarket
{
    public class CMoneyMarketConstants
    {
        #region TickerPlant Server Constants

        public enum InfoFeedMoneyMarkeTMsgType
        {
            INFOFEED_MONEYMARKETS_TOUCHLINE_MSG_CODE = 1,
        }

        public enum TerminalMoneyMktMsgTypes
        {
            TERMINAL_MONEYMARKETS_TOUCHLINE_MSG_CODE = 1,
        }

        public enum InfoFeedMoneyMarketInstrumentTypes
        {
            INFOFEED_MONEY_MARKET_MONEY = 1,
        }

        /// <summary>
        /// Size limits for symbol text, symbol info, type codes, descriptions and source names, and
        /// counts of scrip and touchline details.
        /// </summary>
        public const int TICKERPLANT_MONEYMARKETS_SYMBOL_LEN = 20;
        public const int TICKERPLANT_MONEYMARKETS_MAX_SCRIP_DETAIL = 10;
        public const int TICKERPLANT_MONEYMARKETS_MAX_TOUCHLINE_DETAIL = 10;
        public const int TICKERPLANT_MONEYMARKETS_SYMBOL_INFO_LEN = 64;

        public const int TERMINAL_MONEYMARKETS_TYPECODE_LEN = 2;
        public const int TERMINAL_MONEYMARKETS_DESCRIPTION_LEN = 100;
        public const int INFOFEED_MONEYMARKETS_SOURCE_NAME_LEN = 100;
        public const int INFOFEED_MONEYMARKETS_SHORT_SOURCE_NAME_LEN = 6;
        public const int TERMINAL_MONEY_MARKET_SCRIP_DESCRIPTION_LEN = 64;

        #endregion

        public const String TERMINAL_FILE_NAME_MONYMARKET_SCRIP_INFO = "MoneyMarketScripInfo.cs";
        public const String TERMINAL_FILE_NAME_MONYMARKET_TOUCHLINE_INFO = "";
        public const String TERMINAL_FILE_NAME_MONYMARKET_DATA_INFO = "";
    }
}
