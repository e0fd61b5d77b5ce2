/*
 * Holds the fixed values shared by the CCIL ticker-plant message classes. These are byte lengths
 * that size their fixed text fields and maximum counts for repeated blocks such as best-five
 * depth. They also include the short text codes carried in feed fields next to the longer texts
 * shown to users, and the numeric message, instrument and download codes in nested enums. Every
 * member is a compile-time constant or enum, so nothing here holds state or runs. C# copies const
 * values into each calling assembly at compile time, so a changed value reaches only assemblies
 * rebuilt against it.
 */
namespace TickerPlant_CCIL
{
    /// <summary>
    /// Holds only const members and nested enums. The enums are reached through the class name, for
    /// example CCCILConstants.InfoFeedCCILMsgCode.CCIL_MC.
    /// </summary>
    public class CCCILConstants
    {
        // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
        // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
        public const string CCCILExchangeCode = "CCIL";
        // The quick watch's CCIL instrument types (the texts its symbol search and expiry lookups switch on),
        // the call-money instrument indicators and the CROMS repo indicators (SPECIAL/BASKET as the CROMS
        // scrip store reads them; SG the default instrument of its list).
        public const string NDSOM = "NDSOM";
        public const string NDSCALLMONEY = "NDS CALL MONEY";
        public const string NDSTREPS = "TREPS";
        public const string NDSREPO = "REPO";
        public const string NDSFOREX = "FOREX";
        public const string NDSCALL = "CALL";
        public const string NDSCROMS = "CROMS";
        /// <summary>
        /// These three alias feed constants declared further down; C# lets a const refer to a later
        /// const of the same class, so the values are TERM, CALL and NTCE. NDSCALL above is also
        /// the text CALL, so a string comparison cannot tell the instrument type from the call
        /// indicator.
        /// </summary>
        public const string NDSCALLMONEYInstrumentIndicatorTerm = INFOFFED_CCIL_NDS_CALL_MONEY_INSTRUMENT_TERM;
        public const string NDSCALLMONEYInstrumentIndicatorCall = INOFEED_CCIL_NDS_CALL_MONEY_INSTRUMENT_CALL;
        public const string NDSCALLMONEYInstrumentIndicatorNotice = INFOFEED_CCIL_NDS_CALL_MONEY_INSTRUMENT_NTCE;
        public const string NDSCROMSInstrumentIndicatorSpecial = "SPECIAL";
        public const string NDSCROMSInstrumentIndicatorBasket = "BASKET";
        /// <summary>
        /// Takes its text from the NDS-OM SG constant rather than the CROMS one; both are the text
        /// SG, so either matches.
        /// </summary>
        public const string NDSCROMSRepoIndicatorSG = INFOFFED_CCIL_NDS_OM_INSTRUMENT_SG;
        /// <summary>
        /// RBINDSOM field widths in bytes. The scrip-detail, BOD and market-by-price classes
        /// allocate each array one byte longer (LEN + 1), so ISIN 100 gives a 101-byte array.
        /// Changing a width here changes those array sizes too.
        /// </summary>
        public const int INFOFEED_CCIL_RBINDSOM_SESSION_TYPE_LEN = 3;
        public const int INFOFEED_CCIL_RBINDSOM_SETTLEMENT_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSOM_BUY_SELL_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSOM_MBP_TYPE_LEN = 4;
        /// <summary>
        /// A count, not a byte width: the market-by-price class sizes both its buy and its sell
        /// array with it and fills every slot.
        /// </summary>
        public const int INFOFEED_CCIL_RBINDSOM_MAX_BEST_FIVE = 5;
        public const int INFOFEED_CCIL_RBINDSOM_ISIN_LEN = 100;
        public const int INFOFEED_CCIL_RBINDSOM_INSTRUMENT_SHORT_DESCRIPTION_LEN = 20;
        public const int INFOFEED_CCIL_RBINDSOM_INSTRUMENT_DESCRIPTION_LEN = 100;
        public const int INFOFEED_CCIL_RBINDSOM_INSTRUMENT_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSOM_ISIN_SPECIFICATION_LEN = 100;
        /// <summary>
        /// A count, not a byte width, unlike the lengths around it.
        /// </summary>
        public const int INFOFEED_CCIL_RBINDSOM_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_CCIL_RBINDSOM_INSTRUMENT_FILE_INDICATOR_LEN = 3;
        public const int INFOFEED_CCIL_RBINDSOM_MARKET_TYPE_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSOM_BOOK_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSOM_INSTRUMENT_ISSUE_FLAG_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSOM_MARKET_WATCH_TYPE_LEN = 4;



        /// <summary>
        /// Call-money widths; the deal indicator is 5 bytes where the other indicators are 4.
        /// </summary>
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_SESSION_TYPE_LEN = 3;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_BORROW_LEND_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_MAX_BEST_FIVE = 5;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_DEAL_INDICATOR_LEN = 5;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_INSTRUMENT_IDENTITY_LEN = 20;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_INSTRUMENT_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_RBINDSCALLMONEY_SETTLEMENT_INDICATOR_LEN = 4;

        /// <summary>
        /// CBLO widths; the id is 11 bytes and the indicator and status fields are 4.
        /// </summary>
        public const int INFOFEED_CCIL_CBLO_SESSION_TYPE_LEN = 3;
        public const int INFOFEED_CCIL_CBLO_LEND_BORROW_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CBLO_MAX_BEST_FIVE = 5;
        public const int INFOFEED_CCIL_CBLO_ID_LEN = 11;
        public const int INFOFEED_CCIL_CBLO_MARKET_TYPE_LEN = 4;
        public const int INFOFEED_CCIL_CBLO_BOOK_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CBLO_SETTLEMENT_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CBLO_STATUS_LEN = 4;
        public const int INFOFEED_CCIL_CBLO_MAX_SCRIP_DETAIL = 10;

        /// <summary>
        /// REPO and CALL each define only a symbol width and a detail count.
        /// </summary>
        public const int INFOFEED_CCIL_REPO_SYMBOL_LEN = 4;
        public const int INFOFEED_CCIL_REPO_MAX_SCRIP_DETAIL = 10;

        public const int INFOFEED_CCIL_CALL_SYMBOL_LEN = 4;
        public const int INFOFEED_CCIL_CALL_MAX_SCRIP_DETAIL = 10;

        /// <summary>
        /// Benchmark index widths; the long name (50) and short name (10) are separate fields.
        /// </summary>
        public const int INFOFEED_CCIL_BENCHMARK_INDEX_NAME_LEN = 10;
        public const int INFOFEED_CCIL_BENCHMARK_INDEX_LONG_NAME_LEN = 50;
        public const int INFOFEED_CCIL_BENCHMARK_FIXING_TYPE_LEN = 15;
        public const int INFOFEED_CCIL_BENCHMARK_CATEGORY_LEN = 10;
        public const int INFOFEED_CCIL_BENCHMARK_MAX_INDEX_MASTER = 10;
        
        /// <summary>
        /// File-name strings kept as constants so every user spells them the same way.
        /// </summary>
        public const string TERMINAL_FILE_NAME_CCIL_DATA_INFO = "CCILDataInfo.cs";
        public const string TERMINAL_FILE_NAME_CCIL_SCRIP_INFO = "CCILScripInfo.cs";
        public const string TERMINAL_FILE_NAME_CCIL_TOUCHLINE_INFO = "CCILTouchlineInfo.cs";

        /// <summary>
        /// NDS-OM instrument codes; the same CG, SG and TB texts appear again as CROMS constants
        /// below.
        /// </summary>
        public const string INFOFFED_CCIL_NDS_OM_INSTRUMENT_CG = "CG";
        public const string INFOFFED_CCIL_NDS_OM_INSTRUMENT_SG = "SG";
        public const string INFOFFED_CCIL_NDS_OM_INSTRUMENT_TB = "TB";
        public const string INFOFFED_CCIL_NDS_CALL_MONEY_INSTRUMENT_TERM = "TERM";
        public const string INOFEED_CCIL_NDS_CALL_MONEY_INSTRUMENT_CALL = "CALL";
        public const string INFOFEED_CCIL_NDS_CALL_MONEY_INSTRUMENT_NTCE = "NTCE";
        /// <summary>
        /// Settlement deal types come in three forms per day offset: the shown text with a plus
        /// sign (T+1), the _VALUE form without it (T1) and the XX form further down (T1XX). T+0 and
        /// T+2 follow the same pattern, e.g. T+2, T2, T2XX. The T+0 names omit NDS_OM.
        /// </summary>
        public const string INFOFEED_CCIL_NDS_OM_SETTLEMENTDEAL_TYPE = "T+1";
        public const string INFOFEED_CCIL_SETTLEMENTDEAL_TYPE = "T+0";
        public const string INFOFEED_CCIL_NDS_T2_OM_SETTLEMENTDEAL_TYPE = "T+2";
        public const string INFOFEED_CCIL_NDS_OM_SETTLEMENTDEAL_TYPE_VALUE = "T1";
        public const string INFOFEED_CCIL_SETTLEMENTDEAL_TYPE_VALUE = "T0";
        public const string INFOFEED_CCIL_NDS_T2_OM_SETTLEMENTDEAL_TYPE_VALUE = "T2";
        /// <summary>
        /// Book indicators as shown (REGULAR, ODDLOT, WI REGULAR, WI ODDLOT) sit beside the coded
        /// forms below. REGULAR maps to RGLR and ODDLOT to ODDX. The WI forms add WI with no space
        /// (WIRGLR, WIODDX).
        /// </summary>
        public const string INFOFEED_CCIL_NDS_OM_BOOK_INDICATOR_REGULAR = "REGULAR";
        public const string INFOFEED_CCIL_NDS_OM_BOOK_INDICATOR_ODDLOT = "ODDLOT";
        public const string INFOFEED_CCIL_NDS_OM_BOOK_INDICATOR_WI_REGULAR = "WI REGULAR";
        public const string INFOFEED_CCIL_NDS_OM_BOOK_INDICATOR_WI_ODDLOT = "WI ODDLOT";
        public const string INFOFEED_CCIL_NDS_OM_REGULAR = "RGLR";
        public const string INFOFEED_CCIL_NDS_OM_ODDLOT = "ODDX";
        public const string INFOFEED_CCIL_NDS_OM_WI_REGULAR = "WIRGLR";
        public const string INFOFEED_CCIL_NDS_OM_WI_ODDLOT = "WIODDX";
        /// <summary>
        /// Symbol type is one letter, Y or P, with the full word for display; matching is
        /// case-sensitive under ordinary string equality.
        /// </summary>
        public const string INFOFEED_CCIL_NDS_OM_SYMBOLTYPE_YIELD = "Y";
        public const string INFOFEED_CCIL_NDS_OM_SYMBOLTYPE_PRICE = "P";
        public const string INFOFEED_CCIL_NDS_OM_SYMBOLTYPE_YIELD_FULLNAME = "Yield";
        public const string INFOFEED_CCIL_NDS_OM_SYMBOLTYPE_PRICE_FULLNAME = "Price";
        /// <summary>
        /// Generic texts. NONE here is the same string as the CROMS basket instrument-type value
        /// below, so comparing against either constant gives the same result.
        /// </summary>
        public const string INFOFEED_CCIL_ALL = "ALL";
        public const string INFOFEED_CCIL_SELECT = "-SELECT-";
        public const string INFOFEED_CCIL_NONE_VALUE = "NONE";
        public const string INFOFEED_CCIL_SETTLEMENTDEAL_TYPE_T1XX = "T1XX";
        public const string INFOFEED_CCIL_SETTLEMENTDEAL_TYPE_T0XX = "T0XX";
        public const string INFOFEED_CCIL_SETTLEMENTDEAL_TYPE_T2XX = "T2XX";

        /// <summary>
        /// Forex spot widths; its session type is 3 bytes like the other products.
        /// </summary>
        public const int INFOFEED_CCIL_FOREX_SPOT_SOURCE_LEN = 10;
        public const int INFOFEED_CCIL_FOREX_TRADE_TYPE_LEN = 10;
        public const int INFOFEED_CCIL_FOREX_SPOT_EXCHANGE_SYMBOL_LEN = 10;
        public const int INFOFEED_CCIL_FOREX_SPOT_COMPOSITE_SYMBOL_LEN = 10;
        public const int INFOFEED_CCIL_FOREX_SPOT_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_CCIL_FOREX_SPOT_SESSION_TYPE_LEN = 3;

        /// <summary>
        /// CROMS widths; the instrument identifier is 20 bytes and the description 100.
        /// </summary>
        public const int INFOFEED_CCIL_CROMS_SESSION_TYPE_LEN = 3;
        public const int INFOFEED_CCIL_CROMS_INSTRUMENT_IDENTIFIER_LEN = 20;
        public const int INFOFEED_CCIL_CROMS_REPO_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_SETTLEMENT_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_BOOK_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_MARKET_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_INSTRUMENT_DESCRIPTION_LEN = 100;
        public const int INFOFEED_CCIL_CROMS_INSTRUMENT_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_INSTRUMENT_STATUS_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_MAX_SCRIP_DETAIL = 10;
        /// <summary>
        /// Two tenor widths exist, 30 and the older 4. Code reading the tenor field must use the
        /// one matching the layout it reads, since the two differ by 26 bytes.
        /// </summary>
        public const int INFOFEED_CCIL_CROMS_TENOR_IDENTIFIER_LEN = 30;
        public const int INFOFEED_CCIL_CROMS_TENOR_IDENTIFIER_LEN_OLD = 4;
        public const int INFOFEED_CCIL_CROMS_BUY_SELL_INDICATOR_LEN = 4;
        public const int INFOFEED_CCIL_CROMS_MAX_BEST_FIVE = 5;

        /// <summary>
        /// CROMS instrument codes, the same texts as the NDS-OM CG, SG and TB constants.
        /// </summary>
        public const string INFOFFED_CCIL_CROMS_INSTRUMENT_CG = "CG";
        public const string INFOFFED_CCIL_CROMS_INSTRUMENT_SG = "SG";
        public const string INFOFFED_CCIL_CROMS_INSTRUMENT_TB = "TB";
        /// <summary>
        /// Repo indicators as shown (SPECIAL, BASKET) and as coded (SPCL, FREE). The shown texts
        /// equal NDSCROMSInstrumentIndicatorSpecial and Basket above, and a basket carries NONE as
        /// its instrument type.
        /// </summary>
        public const string INFOFFED_CCIL_CROMS_REPO_INDICATOR_SPECIAL = "SPECIAL";
        public const string INFOFFED_CCIL_CROMS_REPO_INDICATOR_BASKET = "BASKET";
        public const string INFOFEED_CCIL_NO_VALUE = "NO";
        public const string INFOFFED_CCIL_CROMS_REPO_SPECIAL_VALUE = "SPCL";
        public const string INFOFFED_CCIL_CROMS_REPO_BASKET_VALUE = "FREE";
        public const string INFOFFED_CCIL_CROMS_BASKET_VALUE_INSTRUMENTTYPE = "NONE";
        /// <summary>
        /// CROMS book indicators are the same REGULAR and ODDLOT texts as NDS-OM, and its symbol
        /// types are the same Y and P.
        /// </summary>
        public const string INFOFEED_CCIL_CROMS_BOOK_INDICATOR_REGULAR = "REGULAR";
        public const string INFOFEED_CCIL_CROMS_BOOK_INDICATOR_ODDLOT = "ODDLOT";
        public const string INFOFEED_CCIL_CROMS_SYMBOLTYPE_YIELD = "Y";
        public const string INFOFEED_CCIL_CROMS_SYMBOLTYPE_PRICE = "P";

        /// <summary>
        /// Download codes run in pairs from 19000. Each _REQ is even and its _DN_INFO is the next
        /// odd number, e.g. CBLO is 19004 and 19005. The six pairs end at 19011.
        /// </summary>
        public enum InfoFeedCCILDownLoadMessageTypes
        {
            INFOFEED_CCIL_RBINDSOM_SCRIP_MASTER_DN_REQ = 19000,
            INFOFEED_CCIL_RBINDSOM_SCRIP_MASTER_DN_INFO = 19001,
            INFOFEED_CCIL_RBINDSCALLMONEY_SCRIP_MASTER_DN_REQ = 19002,
            INFOFEED_CCIL_RBINDSCALLMONEY_SCRIP_MASTER_DN_INFO = 19003,
            INFOFEED_CCIL_CBLO_SCRIP_MASTER_DN_REQ = 19004,
            INFOFEED_CCIL_CBLO_SCRIP_MASTER_DN_INFO = 19005,
            INFOFEED_CCIL_REPO_SCRIP_MASTER_DN_REQ = 19006,
            INFOFEED_CCIL_REPO_SCRIP_MASTER_DN_INFO = 19007,
            INFOFEED_CCIL_CALL_SCRIP_MASTER_DN_REQ = 19008,
            INFOFEED_CCIL_CALL_SCRIP_MASTER_DN_INFO = 19009,
            INFOFEED_CCIL_BENCHMARK_INDEX_MASTER_DN_REQ = 19010,
            INFOFEED_CCIL_BENCHMARK_INDEX_MASTER_DN_INFO = 19011,
        }

        /// <summary>
        /// Values 1 to 9, one per product. OCTR OM takes 9 rather than sitting beside NDS OM at 1,
        /// so numeric ranges over these values do not group related products.
        /// </summary>
        public enum InfoFeedCCILInstrumentTypes
        {

            INFOFEED_CCIL_RBI_NDS_OM_INST = 1,
            INFOFEED_CCIL_RBI_NDS_CALL_MONEY_INST = 2,
            INFOFEED_CCIL_CBLO_INST = 3,
            INFOFEED_CCIL_REPO_INST = 4,
            INFOFEED_CCIL_CALL_INST = 5,
            INFOFEED_CCIL_BENCHMARK_INDEX_INST = 6,
            INFOFEED_CCIL_FOREX_SPOT_INST = 7,
            INFOFEED_CCIL_CROMS_INST = 8,
            INFOFEED_CCIL_RBI_NDS_OCTR_OM_INST = 9,

        }
        /// <summary>
        /// Codes 1 to 29. NDS OM, call money and CBLO each run BOD, touchline, scrip master, EOD in
        /// blocks of four (1-4, 5-8, 9-12). REPO and CALL have only touchline and scrip master. The
        /// without-depth touchlines are numbered after the rest: 23, 28 and 29.
        /// </summary>
        public enum InfoFeedCCILMsgCode
        {
            INFOFEED_CCIL_RBINDSOM_BOD_MSG_CODE = 1,
            INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE = 2,
            INFOFEED_CCIL_RBINDSOM_SCRIP_MASTER_MSG_CODE = 3,
            INFOFEED_CCIL_RBINDSOM_EOD_MSG_CODE = 4,
            INFOFEED_CCIL_RBINDSCALLMONEY_BOD_MSG_CODE = 5,
            INFOFEED_CCIL_RBINDSCALLMONEY_TOUCHLINE_MSG_CODE = 6,
            INFOFEED_CCIL_RBINDSCALLMONEY_SCRIP_MASTER_MSG_CODE = 7,
            INFOFEED_CCIL_RBINDSCALLMONEY_EOD_MSG_CODE = 8,
            INFOFEED_CCIL_CBLO_BOD_MSG_CODE = 9,
            INFOFEED_CCIL_CBLO_TOUCHLINE_MSG_CODE = 10,
            INFOFEED_CCIL_CBLO_SCRIP_MASTER_MSG_CODE = 11,
            INFOFEED_CCIL_CBLO_EOD_MSG_CODE = 12,
            INFOFEED_CCIL_REPO_TOUCHLINE_MSG_CODE = 13,
            INFOFEED_CCIL_REPO_SCRIP_MASTER_MSG_CODE = 14,
            INFOFEED_CCIL_CALL_TOUCHLINE_MSG_CODE = 15,
            INFOFEED_CCIL_CALL_SCRIP_MASTER_MSG_CODE = 16,
            INFOFEED_CCIL_BENCHMARK_INDEX_MSG_CODE = 17,
            INFOFEED_CCIL_BENCHMARK_INDEX_MASTER_MSG_CODE = 18,
            INFOFEED_CCIL_FOREX_BOD_MSG_CODE = 19,
            INFOFEED_CCIL_FOREX_TOUCHLINE_MSG_CODE = 20,
            INFOFEED_CCIL_FOREX_SCRIP_MASTER_MSG_CODE = 21,
            INFOFEED_CCIL_FOREX_EOD_MSG_CODE = 22,
            INFOFEED_CCIL_RBINDSOM_WITHOUT_DEPTH_TOUCHLINE_MSG_CODE = 23,
            INFOFEED_CCIL_CROMS_BOD_MSG_CODE = 24,
            INFOFEED_CCIL_CROMS_TOUCHLINE_MSG_CODE = 25,
            INFOFEED_CCIL_CROMS_SCRIP_MASTER_MSG_CODE = 26,
            INFOFEED_CCIL_CROMS_EOD_MSG_CODE = 27,
            INFOFEED_CCIL_CROMS_WITHOUT_DEPTH_TOUCHLINE_MSG_CODE = 28,
            INFOFEED_CCIL_RBINDSCALLMONEY_WITHOUT_DEPTH_TOUCHLINE_MSG_CODE = 29,
            /// <summary>
            /// An alias with value 2, the same as the NDS OM touchline code. Enum.ToString on 2 may
            /// return either name, so compare values rather than names.
            /// </summary>
            CCIL_MC = INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE
        }
        /// <summary>
        /// Message type of the CCIL rates that the UI's real-time keys name (1).
        /// </summary>
        public enum InfoFeedCCILMsgTypes
        {
            CCIL_RATE = 1
        }
        /// <summary>
        /// Message codes that the UI writes into its real-time (Excel) keys for this exchange (CUIFunctions.GetMsgCode); one number each.
        /// </summary>
        public enum InfoFeedCCILMsgCodes
        {
            CCIL_RATE = 1
        }
    }

}
