/*
 * Gathers one exchange segment's fixed numbers into a single class of constants and nested enums:
 * field widths and counts, feed and terminal message codes, instrument, series and option-type
 * strings, generated file names, and instrument-type and segment numbers. Nothing here holds state
 * or runs; other code reads these values by name. Every member is a const or an enum value, so C#
 * copies the value into each assembly that uses it at compile time, and a change here reaches
 * another assembly only when that assembly is rebuilt. Several enums give one number more than one
 * name, and several widths repeat under separate constants that do not follow each other.
 */
namespace TickerPlant_MCX_SE
{
    public class CMCX_SE_Constants
    {
        /// <summary>
        /// Each width is its own literal even where another constant has the same number: this 15,
        /// INFOFEED_MCXSE_FAO_ADDITIONAL_SYMBOL_LEN and INFOFEED_IRD_SYMBOL_LEN are all 15, and
        /// editing one leaves the others as they were.
        /// </summary>
        public const int INFOFEED_MCX_SE_ADDITIONAL_SYMBOL_LEN = 15;
        /// <summary>
        /// 2 is the length of every series string further down ("EQ", "BE", "DR", "MB", "IV"), and
        /// the same as INFOFEED_MCXSE_EQ_INSTRUMENT_SERIES_LEN.
        /// </summary>
        public const int INFOFEED_MCX_SE_ADDITIONAL_EQ_SERIES_LEN = 2;
        public const int INFOFEED_MCXSE_SYMBOL_LEN = 20;
        public const int INFOFEED_MCXSE_FAO_ADDITIONAL_SYMBOL_LEN = 15;
        public const int INFOFEED_MCXSE_INDEX_LEN = 20;
        public const int INFOFEED_MCXSE_RATE_UNIT_LEN = 20;
        public const int INFOFEED_MCXSE_LAST_TRADED_TIME_LEN = 25;
        /// <summary>
        /// 2 is the length of each option-type string below ("CA", "PA", "CE", "PE"); a longer
        /// option-type string would no longer match this width.
        /// </summary>
        public const int INFOFEED_MCXSE_OPTION_TYPE = 2;
        public const int INFOFEED_MCXSE_IRD_SYMBOL_LEN = 20;
        public const int INFOFEED_MCXSE_IRD_INDEX_LEN = 20;
        public const int INFOFEED_MCXSE_IRD_RATE_UNIT_LEN = 20;
        public const int INFOFEED_MCXSE_IRD_LAST_TRADED_TIME_LEN = 25;
        public const int INFOFEED_MCXSE_IRD_OPTION_TYPE = 2;
        /// <summary>
        /// The bid and ask counts are 5 in every variant (this IRD pair, the plain
        /// INFOFEED_MCXSE_MAX_BESTBID/ASK pair, and the EQ and derivative buy/sell pairs), yet each
        /// is a separate literal that must be changed on its own.
        /// </summary>
        public const int INFOFEED_MCXSE_IRD_MAX_BESTBID = 5;
        public const int INFOFEED_MCXSE_IRD_MAX_BESTASK = 5;
        public const int INFOFEED_IRD_SYMBOL_LEN = 15;
        public const int INFOFEED_IRD_OPTION_TYPE = 2;
        /// <summary>
        /// Four separate counts, each 10; they share a value but not a definition.
        /// </summary>
        public const int INFOFEED_MCXSE_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_MCXSE_MAX_FT_CODE_LINK_MASTER = 10;
        public const int INFOFEED_MCXSE_MAX_MKT_STATISTICS_DETAIL = 10;
        public const int INFOFEED_MCXSE_MAX_INDEX_MASTER = 10;
        public const int INFOFEED_MCXSE_INSTRUMENT_CODE_LEN = 13;
        public const int INFOFEED_MCXSE_INSTRUMENT_DESCRIPTION_LEN = 25;
        public const int INFOFEED_MCXSE_INSTRUMENT_INFO_LEN = 40;
        public const int INFOFEED_MCXSE_COMMODITY_GROUP_LEN = 25;
        public const int INFOFEED_MCXSE_UNDERLYING_COMMODITY_LEN = 10;
        /// <summary>
        /// 6 is the length of every instrument string here: "FUTCUR", "OPTCUR", "FUTIRD", "FUTIDX",
        /// "FUTSTK", "OPTIDX" and "OPTSTK".
        /// </summary>
        public const int INFOFEED_MCXSE_INSTRUMENT_NAME_LEN = 6;
        public const int INFOFEED_MCXSE_PRICE_QUOTE_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_TRADING_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_DELIVERY_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_SPECIFICATION_LEN = 100;
        public const int INFOFEED_MCXSE_RESERVED1_LEN = 3;
        public const int INFOFEED_MCXSE_RESERVED4_LEN = 12;
        /// <summary>
        /// Feed message codes kept as plain ints, apart from the InfoFeedMCXSEMsgCode enum below.
        /// 209, 210, 155 and 300 do not collide with that enum's 1 to 16, and comparing an int with
        /// an enum member needs a cast.
        /// </summary>
        public const int INFOFEED_MCXSE_TOUCHLINE_MSG_CODE = 209;
        public const int INFOFEED_MCXSE_INDEX_MSG_CODE = 210;
        public const int INFOFEED_MCXSE_MARKETSTATISTICS_MSG_CODE = 155;
        public const int INFOFEED_MCXSE_SCRIP_MASTER_MSG_CODE = 300;
        public const int INFOFEED_MCXSE_MAX_BESTBID = 5;
        public const int INFOFEED_MCXSE_MAX_BESTASK = 5;
        public const int INFOFEED_MCXSE_SESSION_REMARKS_LEN = 256;
        public const string INFOFEED_MCX_SE_FAO_INSTRUMENT = "FUTCUR";
        public const string INFOFEED_MCX_SE_FAO_OPTCUR_INSTRUMENT = "OPTCUR";
        public const string INFOFEED_MCX_SE_IRD_INSTRUMENT = "FUTIRD";
        /// <summary>
        /// Each terminal file name here ends in ".cs"; INFOFEED_MCXSE_DER_SCRIP_FILENAME further
        /// down carries no extension.
        /// </summary>
        public const string TERMINAL_FILENAME_SCRIPINFO = "MCXSE_ScripInfo.cs";
        public const string TERMINAL_FILENAME_DATAINFO = "MCXSE_DataInfo.cs";
        public const string TERMINAL_FILENAME_TOUCHLINEINFO = "MCXSE_TouchlineInfo.cs";
        public const string TERMINAL_FILENAME_INDEXINFO = "MCXSE_IndexInfo.cs";
        public const string TERMINAL_FILENAME_AdditionalINFO = "MCXSE_AdditionalInfo.cs";
        public const int INFOFEED_MCXSE_DISPLAY_SYMBOL_LEN = 20;
        /// <summary>
        /// Option types come in two pairs: CA/PA under the OPTSTK names and CE/PE under the OPTIDX
        /// names, each exactly two characters.
        /// </summary>
        public const string INFOFEED_MCXSE_OPTION_TYPE_OPTSTK_CA = "CA";
        public const string INFOFEED_MCXSE_OPTION_TYPE_OPTSTK_PA = "PA";
        public const string INFOFEED_MCXSE_OPTION_TYPE_OPTIDX_CE = "CE";
        public const string INFOFEED_MCXSE_OPTION_TYPE_OPTIDX_PE = "PE";
        /// <summary>
        /// The ISIN width appears twice at 12 (INFOFEED_MCXSE_EQ_ISIN_LEN and
        /// INFOFEED_MCXSE_EQ_ISIN_NUMBER_LEN), and the instrument description at 25 matches the
        /// derivative one; these are separate literals.
        /// </summary>
        public const int INFOFEED_MCXSE_EQ_INSTRUMENT_CODE_LEN = 12;
        public const int INFOFEED_MCXSE_EQ_INSTRUMENT_SERIES_LEN = 2;
        public const int INFOFEED_MCXSE_EQ_CREDIT_RATING_LEN = 12;
        public const int INFOFEED_MCXSE_EQ_LISTING_DATE_LEN = 10;
        public const int INFOFEED_MCXSE_EQ_ISIN_LEN = 12;
        public const int INFOFEED_MCXSE_EQ_CURRENCY_CODE_LEN = 12;
        public const int INFOFEED_MCXSE_EQ_SETTLING_CURRENCY_CODE_LEN = 12;
        public const int INFOFEED_VERSION_LEN = 11;
        public const int INFOFEED_MCXSE_EQ_RESERVE_TL3_LEN = 2;
        public const int INFOFEED_MCXSE_EQ_INSTRUMENT_DESCRIPTION_LEN = 25;
        public const int INFOFEED_MCXSE_EQ_ISIN_NUMBER_LEN = 12;
        public const int INFOFEED_MCXSE_EQ_PRICE_QUOTE_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_EQ_TRADING_CURRENCY_LEN = 3;
        //MARKET BREADTH CHANGES
        public const int TERMINAL_MCXSX_EQ_COMPANY_NAME_LEN = 100;
        public const int TERMINAL_MCXSX_EQ_SECTOR_NAME_LEN = 100;

        /// <summary>
        /// The EQ and derivative time widths are 30. The plain and IRD last-traded-time widths are
        /// 25, so the two groups cannot be swapped for one another.
        /// </summary>
        public const int INFOFEED_MCXSE_EQ_LAST_TRADED_TIME_LEN = 30;
        public const int INFOFEED_MCXSE_EQ_LAST_UPDATED_TIME_LEN = 30;
        public const int INFOFEED_MCXSE_EQ_PRICE_QUOTATION_UNIT_LEN = 20;
        public const int INFOFEED_MCXSE_EQ_INSTRUMENT_NAME_LEN = 10;
        public const int INFOFEED_MCXSE_EQ_RESERVE_TL6_LEN = 10;
        /// <summary>
        /// Five buy and five sell entries, the same counts as the derivative MAX_BUY/MAX_SELL pair.
        /// </summary>
        public const int INFOFEED_MCXSE_EQ_MAX_BUY = 5;
        public const int INFOFEED_MCXSE_EQ_MAX_SELL = 5;
        public const int INFOFEED_MCXSE_EQ_INDEX_NAME_LEN = 12;
        public const int INFOFEED_MCXSE_EQ_ADDITIONAL_INDEX_NAME_LEN = 20;
        /// <summary>
        /// Subject 512 and message 1024, the same as the derivative subject and message widths.
        /// </summary>
        public const int INFOFEED_MCXSE_EQ_MESSAGE_SUBJECT_LEN = 512;
        public const int INFOFEED_MCXSE_EQ_MESSAGE_LEN = 1024;
        /// <summary>
        /// The market-breadth name that follows holds the same string,
        /// "MCXSEEQMarketBreadthInfo.cs", as TERMINAL_FILE_NAME_MCXSEEQ_MARKETBREADTH_INFO further
        /// down, so either name yields one file name.
        /// </summary>
        public const string TERMINAL_FILE_NAME_MCXSE_EQ_INDEX_MASTER_INFO = "MCXSEIndexMasterInfo.cs";
        //MARKET BREADTH CHANGES
        public const string TERMINAL_FILE_NAME_MCXSE_EQ_MARKETBREADTH_INFO = "MCXSEEQMarketBreadthInfo.cs";

        /// <summary>
        /// The derivative widths include several reserved fields (2, 25, 20, then three of 11, and
        /// 3); their values fix the sizes and carry no other meaning shown here.
        /// </summary>
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED2_LEN = 2;
        public const int INFOFEED_MCXSE_DERIVATIVE_CURRENCY_CODE_LEN = 3;
        public const int INFOFEED_MCXSE_DERIVATIVE_OPTION_TYPE_LEN = 2;
        /// <summary>
        /// As with EQ, five buy and five sell entries.
        /// </summary>
        public const int INFOFEED_MCXSE_DERIVATIVE_MAX_BUY = 5;
        public const int INFOFEED_MCXSE_DERIVATIVE_MAX_SELL = 5;
        public const int INFOFEED_MCXSE_DERIVATIVE_LAST_TRADED_TIME_LEN = 30;
        public const int INFOFEED_MCXSE_DERIVATIVE_LAST_UPDATED_TIME_LEN = 30;
        public const int INFOFEED_MCXSE_DERIVATIVE_PRICE_QUOTATION_UNIT_LEN = 20;
        public const int INFOFEED_MCXSE_DERIVATIVE_INSTRUMENT_NAME_LEN = 10;
        public const int INFOFEED_MCXSE_DERIVATIVE_BUSINESS_DATE_LEN = 30;
        public const int INFOFEED_MCXSE_DERIVATIVE_PRODUCT_MONTH_LEN = 10;
        public const int INFOFEED_MCXSE_DERIVATIVE_MESSAGE_SUBJECT_LEN = 512;
        public const int INFOFEED_MCXSE_DERIVATIVE_MESSAGE_LEN = 1024;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED_MS1_LEN = 2;
        public const int INFOFEED_MCXSE_DERIVATIVE_UNDERLYING_ASSET_LEN = 12;
        public const int INFOFEED_MCXSE_DERIVATIVE_UNDERLYING_GROUP_LEN = 25;
        public const int INFOFEED_MCXSE_DERIVATIVE_PRODUCT_DESCRIPTION_LEN = 25;
        public const int INFOFEED_MCXSE_DERIVATIVE_QUOTATION_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED3_LEN = 25;
        public const int INFOFEED_MCXSE_DERIVATIVE_NEAR_MONTH_PRODUCT_SYMBOL_LEN = 12;
        public const int INFOFEED_MCXSE_DERIVATIVE_FAR_MONTH_PRODUCT_SYMBOL_LEN = 12;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED5_LEN = 20;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED6_LEN = 11;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED7_LEN = 11;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED8_LEN = 11;
        public const int INFOFEED_MCXSE_DERIVATIVE_REMARKS_LEN = 25;
        public const int INFOFEED_MCXSE_DERIVATIVE_RESERVED19_LEN = 3;
        public const int INFOFEED_MCXSE_DERIVATIVE_DELIVERY_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_DERIVATIVE_TRADING_CURRENCY_LEN = 3;
        public const int INFOFEED_MCXSE_DERIVATIVE_CREDIT_RATING_LEN = 12;
        public const int INFOFEED_MCXSE_DERIVATIVE_ISIN_NUMBER_LEN = 12;
        public const int INFOFEED_MCXSE_DERIVATIVE_PRICE_QUOTE_UNIT_LEN = 5;
        public const int INFOFEED_MCXSE_DERIVATIVE_INSTRUMENT_DESCRIPTION_LEN = 25;
        public const int INFOFEED_MCXSE_DERIVATIVE_INSTRUMENT_CODE_LEN = 12;
        public const int INFOFEED_MCXSE_DERIVATIVE_INSTRUMENT_SERIES_LEN = 2;

		/// <summary>
		/// 4, the same number as InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_DERIVATIVE_INST, but
		/// written as a literal int, so the two must be kept equal by hand. Being an int, it
		/// compares with ints without a cast.
		/// </summary>
		public const int INFOFEED_INSTRUMENT_MCXSE_DER = 4;
        /// <summary>
        /// Unlike the terminal file names above, this name has no ".cs" or other extension.
        /// </summary>
        public const string INFOFEED_MCXSE_DER_SCRIP_FILENAME = "MCXSXDERScripMaster";
        //MARKET BREADTH CHANGES
        public const string TERMINAL_FILE_NAME_MCXSEEQ_MARKETBREADTH_INFO = "MCXSEEQMarketBreadthInfo.cs";

        /// <summary>
        /// Each series string is two characters, matching INFOFEED_MCXSE_EQ_INSTRUMENT_SERIES_LEN;
        /// "MB" sits among them under a market-breadth name.
        /// </summary>
        public const string TERMINAL_SERIES_EQ = "EQ";
        public const string TERMINAL_SERIES_BE = "BE";
        public const string TERMINAL_SERIES_DR = "DR";
        public const string TICKERPLANT_MARKET_BREADTH_SERIES = "MB";
        public const string TERMINAL_SERIES_IV = "IV";
        /// <summary>
        /// INFOFEED_INSTRUMENT_FUTSDX holds "FUTSTK" and INFOFEED_INSTRUMENT_OPTSDX holds "OPTSTK";
        /// code comparing against these constants matches those strings, not the names.
        /// </summary>
        public const string INFOFEED_INSTRUMENT_FUTIDX = "FUTIDX";
        public const string INFOFEED_INSTRUMENT_FUTSDX = "FUTSTK";
        public const string INFOFEED_INSTRUMENT_OPTIDX = "OPTIDX";
        public const string INFOFEED_INSTRUMENT_OPTSDX = "OPTSTK";
        public const int TERMINAL_MCXSE_EQ_PRIMARY_INDEX_FTCODE = 12674;
        /// <summary>
        /// Codes 1 to 16 with no two names sharing a number, so a switch over this enum can carry a
        /// case for every member.
        /// </summary>
        public enum InfoFeedMCXSEMsgCode
        {
            INFOFEED_MCXSE_NOMD_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_MCXSE_IRD_TOUCHLINE_MSG_CODE = 2,
            INFOFEED_MCXSE_IRD_NOMD_TOUCHLINE_MSG_CODE = 3,
            INFOFEED_MCXSE_IRD_MARKETSTATISTICS_MSG_CODE = 4,
            INFOFEED_MCXSE_FAO_SCRIP_MASTER_MSG_CODE = 5,
            INFOFEED_MCXSE_EQ_SCRIP_MASTER_MSG_CODE = 6,
            INFOFEED_MCXSE_EQ_TOUCHLINE_MSG_CODE = 7,
            INFOFEED_MCXSE_EQ_NOMD_TOUCHLINE_MSG_CODE = 8,
            INFOFEED_MCXSE_EQ_MESSAGE_INFO_MSG_CODE = 9,
            INFOFEED_MCXSE_EQ_MARKETSTATISTICS_MSG_CODE = 10,
            INFOFEED_MCXSE_DERIVATIVE_SCRIP_MASTER_MSG_CODE = 11,
            INFOFEED_MCXSE_DERIVATIVE_TOUCHLINE_MSG_CODE = 12,
            INFOFEED_MCXSE_DERIVATIVE_NOMD_TOUCHLINE_MSG_CODE = 13,
            INFOFEED_MCXSE_DERIVATIVE_MESSAGE_INFO_MSG_CODE = 14,
            INFOFEED_MCXSE_DERIVATIVE_MARKETSTATISTICS_MSG_CODE = 15,
            INFOFEED_MCXSE_EQ_INDEX_MSG_CODE = 16
        }

        /// <summary>
        /// The first four members are the distinct numbers 1 to 4; every later member is an alias
        /// of one of them. Several names share 1 and 3 (INFOFEED_MCXSE_EQ_INST, INST_REPO,
        /// CURRENCY_FUTURES, INSTRUMENT_OPTIONS) and 4, so Enum.ToString on such a value may return
        /// any of its names, and a switch cannot hold case labels for two names of one value.
        /// </summary>
        public enum InfoFeedMCXSEInstrumentTypes
        {
            INFOFEED_MCXSE_FAO_INST = 1,
            INFOFEED_MCXSE_IRD_INST = 2,
            INFOFEED_MCXSE_EQ_INST = 3,
		    INFOFEED_MCXSE_DERIVATIVE_INST = 4,
            // the EQ delivery report (031) asks for MCX-SX equity under this name: the equity instrument (3)
            INST_REPO = INFOFEED_MCXSE_EQ_INST,
            // the EQ pivot point report (031) asks for MCX-SX equity under this name (its comment gives 3), the stock
            // trend (031) under the next: the equity instrument (3)
            CURRENCY_FUTURES = INFOFEED_MCXSE_EQ_INST,
            INSTRUMENT_OPTIONS = INFOFEED_MCXSE_EQ_INST,
            // the F&O pivot point report (031) names the currency futures its rows carry (keyed as FAO touchlines) so
            MCXSE_DERs_INSTRUMENTTYPE_FUTCUR = INFOFEED_MCXSE_FAO_INST,
            // the derivatives reports (021) ask for MCX-SX's SX40 index futures and options, and key their rows, under
            // these names: the derivatives instrument (4); the currency futures under the last: the F&O instrument (1)
            FUTIDX = INFOFEED_MCXSE_DERIVATIVE_INST, FUTCOM = INFOFEED_MCXSE_DERIVATIVE_INST, INDEX = INFOFEED_MCXSE_DERIVATIVE_INST,
            MCX_SE_FAO = INFOFEED_MCXSE_DERIVATIVE_INST, INFO_FEED_MCX_SE_CURRFUTTRANS = INFOFEED_MCXSE_FAO_INST
        }

        /// <summary>
        /// The derivatives reports' (021) names of MCX-SX's segment (34) and of the instrument type its derivatives'
        /// touchline keys carry (4).
        /// </summary>
        public const int InfoFeedMCXSESegmentId = 34;
        /// <summary>
        /// Both enums take their single member from the int constant above, so changing
        /// InfoFeedMCXSESegmentId moves SX and MCXSE_FNO with it.
        /// </summary>
        public enum InfoFeedMCXSESegmentName { SX = InfoFeedMCXSESegmentId }
        public enum InfoFeedMCXSESegments { MCXSE_FNO = InfoFeedMCXSESegmentId }
        public enum BitIdTypes { FO_CNT = InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_DERIVATIVE_INST }
        /// <summary>
        /// A static class rather than an enum, so OPTFUT is a plain int: the cast fixes it at 4 at
        /// compile time, and it can be compared with ints or used as an int case label without a
        /// cast.
        /// </summary>
        public static class InfoFeedETIInstrumentTypes { public const int OPTFUT = (int)InfoFeedMCXSEInstrumentTypes.INFOFEED_MCXSE_DERIVATIVE_INST; }

        /// <summary>
        /// Requests and replies come in pairs: each _DN_REQ is even and its _DN_INFO is the next
        /// number, e.g. scrip master 34002 then 34003. REQ + 1 = INFO holds for all three pairs.
        /// </summary>
        public enum InfoFeedMCXSEDownLoadMessageTypes
        {
            INFOFEED_MCXSE_FTCODE_LINK_MASTER_DN_REQ = 34000,
            INFOFEED_MCXSE_FTCODE_LINK_MASTER_DN_INFO = 34001,
            INFOFEED_MCXSE_SCRIP_MASTER_DN_REQ = 34002,
            INFOFEED_MCXSE_SCRIP_MASTER_DN_INFO = 34003,
            INFOFEED_MCXSE_INDEX_MASTER_DN_REQ = 34004,
            INFOFEED_MCXSE_INDEX_MASTER_DN_INFO = 34005
        }

        /// <summary>
        /// Values repeat: TICK_TYPE1 and TICKERPLANT_MCXSE_TOUCHLINE are both 1,
        /// TICKERPLANT_MCXSE_UPSIDE_GAP shares 2 with TERMINAL_MCX_SE_INDEX_MSG_CODE, and
        /// TICKERPLANT_MCXSE_DOWNSIDE_GAP shares 3 with TICKER_INDEX. A switch over this enum may
        /// use only one name for each of these numbers, and a value of 2 may print as either name.
        /// </summary>
        public enum TerminalMCXSEMsgTypes
        {
            TERMINAL_MCX_SE_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_MCX_SE_INDEX_MSG_CODE = 2,
            TICK_TYPE1 = TERMINAL_MCX_SE_TOUCHLINE_MSG_CODE,
            TICKER_INDEX = 3,
            // the event (VAS) message codes the portfolio market eye (031 CFrmProfileBasedMarketEye) switches on; the numbers of
            // TickerPlant_Global's CGlobalConstants.TerminalVASMessageTypes, which its event requests send
            TICKERPLANT_MCXSE_TOUCHLINE = TERMINAL_MCX_SE_TOUCHLINE_MSG_CODE,
            /// <summary>
            /// Event codes are out of order and skip numbers: stock gaps are 2 and 3, index gaps 19
            /// and 20, FO gaps 15 and 16. A new code must be checked against every value in the
            /// enum, since C# accepts duplicate enum values without complaint.
            /// </summary>
            TICKERPLANT_MCXSE_UPSIDE_GAP = 2,
            TICKERPLANT_MCXSE_DOWNSIDE_GAP = 3,
            TICKERPLANT_MCXSE_DAY_HIGH = 4,
            TICKERPLANT_MCXSE_DAY_LOW = 5,
            TICKERPLANT_MCXSE_WEEK52_HIGH = 6,
            TICKERPLANT_MCXSE_WEEK52_LOW = 7,
            TICKERPLANT_MCXSE_VOLUME_CROSS_OVER = 14,
            TICKERPLANT_MCXSE_WEEK_HIGH = 37,
            TICKERPLANT_MCXSE_WEEK_LOW = 38,
            TICKERPLANT_MCXSE_MONTH_HIGH = 39,
            TICKERPLANT_MCXSE_MONTH_LOW = 40,
            TICKERPLANT_MCXSE_WEEK_VOLUME_CROSS_OVER = 41,
            TICKERPLANT_MCXSE_NEAR_WEEK52_HIGH = 42,
            TICKERPLANT_MCXSE_NEAR_WEEK52_LOW = 43,
            TICKERPLANT_MCXSE_LIFE_TIME_HIGH = 46,
            TICKERPLANT_MCXSE_LIFE_TIME_LOW = 47,
            /// <summary>
            /// Index events take 19 to 24, then 44 and 45, then 48 and 49.
            /// </summary>
            TICKERPLANT_MCXSE_INDEX_UPSIDE_GAP = 19,
            TICKERPLANT_MCXSE_INDEX_DOWNSIDE_GAP = 20,
            TICKERPLANT_MCXSE_INDEX_DAY_HIGH = 21,
            TICKERPLANT_MCXSE_INDEX_DAY_LOW = 22,
            TICKERPLANT_MCXSE_INDEX_WEEK52_HIGH = 23,
            TICKERPLANT_MCXSE_INDEX_WEEK52_LOW = 24,
            TICKERPLANT_MCXSE_INDEX_NEAR_WEEK52_HIGH = 44,
            TICKERPLANT_MCXSE_INDEX_NEAR_WEEK52_LOW = 45,
            TICKERPLANT_MCXSE_INDEX_LIFE_TIME_HIGH = 48,
            TICKERPLANT_MCXSE_INDEX_LIFE_TIME_LOW = 49,
            /// <summary>
            /// FO events take 9 and 10, then 15 to 18, then 50 to 60 without gaps.
            /// </summary>
            TICKERPLANT_MCXSE_FO_VOLUME_CROSS_OVER = 9,
            TICKERPLANT_MCXSE_FO_OI_CROSS_OVER = 10,
            TICKERPLANT_MCXSE_FO_UPSIDE_GAP = 15,
            TICKERPLANT_MCXSE_FO_DOWNSIDE_GAP = 16,
            TICKERPLANT_MCXSE_FO_DAY_HIGH = 17,
            TICKERPLANT_MCXSE_FO_DAY_LOW = 18,
            TICKERPLANT_MCXSE_FO_WEEK52_HIGH = 50,
            TICKERPLANT_MCXSE_FO_WEEK52_LOW = 51,
            TICKERPLANT_MCXSE_FO_LIFE_TIME_HIGH = 52,
            TICKERPLANT_MCXSE_FO_LIFE_TIME_LOW = 53,
            TICKERPLANT_MCXSE_FO_WEEK_HIGH = 54,
            TICKERPLANT_MCXSE_FO_WEEK_LOW = 55,
            TICKERPLANT_MCXSE_FO_MONTH_HIGH = 56,
            TICKERPLANT_MCXSE_FO_MONTH_LOW = 57,
            TICKERPLANT_MCXSE_FO_WEEK_VOLUME_CROSS_OVER = 58,
            TICKERPLANT_MCXSE_FO_NEAR_WEEK52_HIGH = 59,
            TICKERPLANT_MCXSE_FO_NEAR_WEEK52_LOW = 60
        }

        /// <summary>
        /// Codes are 90010, 90012 and 90037 to 90039; all are distinct and far above the other
        /// message numbers here.
        /// </summary>
        public enum TerminalMCXSEAdditionalMsgTypes
        {
            TERMINAL_MCXSE_FAO_ADDITIONAL_INFO_MSG_CODE = 90010,
            TERMINAL_MCXSE_IRD_ADDITIONAL_INFO_MSG_CODE = 90012,
            INFOFEED_USER_MCXSE_EQ_ADDITIONAL_INFO_MSG_CODE = 90037,
            INFOFEED_USER_MCXSE_EQ_INDEX_ADDITIONAL_INFO_MSG_CODE = 90038,
		    INFOFEED_USER_MCXSE_DERIVATIVE_ADDITIONAL_INFO_MSG_CODE = 90039
  		}
        /// <summary>
        /// Instrument types of the UI's MCX-SX keys, as the feed numbers them: the currency derivatives (FAO 1, IRD 2), equity 3, the equity derivatives 4 (InfoFeedMCXSEInstrumentTypes).
        /// </summary>
        public enum MCXSEInstrumentType
        {
            CDS = 1,
            CURRENCYOPTIONS = 2,
            EQUITY = 3,
            FUTUREOPTION = 4
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum TerminalMCXSEMsgCodes
        {
            TER_MCXSEMC_CURR = 1,
            TER_MCXSEMC_CURR_TICKERINDEX = 2,
            TER_MCXSEMC_TICK_EQTY = 3,
            TER_MCXSEMC_EQ_TICKERINDEX = 4,
            TER_MCXSEMC_TICK = 5,
            TER_MCXSEMC_FO_TICKERINDEX = 6
        }
    }
}
