/*
 * Gathers the fixed values the LME ticker plant shares: field-size limits, display names for
 * instruments, trading types and currencies, one-letter feed codes, column and file names, and
 * numbered message and type codes. Nothing here holds state or runs code, so there is no call
 * order to follow. C# inlines const values into each compiled caller, so a caller in another
 * assembly keeps the old value until it is rebuilt. The enums are nested, so callers name them
 * through the class, for example CLMEConstants.InfoFeedLMEMsgCode.
 */
using System;

namespace TickerPlant_LME
{
    /// <summary>
    /// Holds only constants and nested enums, so callers use it through its type name and never
    /// need an instance.
    /// </summary>
    public class CLMEConstants
    {
        /// <summary>
        /// Size limits for LME text fields. Codes are short (metal and prompt date codes 2, grade
        /// and location codes 4), while names and descriptions run from 10 to 200.
        /// </summary>
        public const Int32 INFOFEED_LME_SYMBOL_LEN = 20;
        public const Int32 INFOFEED_LME_OPTION_TYPE_LEN = 2;
        /// <summary>
        /// A count of best bid and ask entries, not a text length, unlike its neighbours.
        /// </summary>
        public const Int32 INFOFEED_LME_MAX_BEST_BID_ASK = 5;
        public const Int32 INFOFEED_LME_INSTRUMENT_NAME_LEN = 25;
        public const Int32 INFOFEED_LME_CURRENCY_NAME_LEN = 25;
        public const Int32 INFOFEED_LME_CURRENCY_DESCRIPTION_LEN = 50;
        public const Int32 INFOFEED_LME_PROMPT_DATE_CODE_LEN = 2;
        public const Int32 INFOFEED_LME_PROMPT_DATE_DISPLAY_LEN = 10;
        public const Int32 INFOFEED_LME_PROMPT_DATE_DESCRIPTION_LEN = 30;
        public const Int32 INFOFEED_LME_SYMBOL_DETAIL_INFO_LEN = 200;

        public const Int32 INFOFEED_LME_INSTRUMENT_CODE_LEN = 20;
        public const Int32 INFOFEED_LME_MONTH_DESCRIPTION_LEN = 20;
        public const Int32 INFOFEED_LME_GRADE_CODE_LEN = 4;
        public const Int32 INFOFEED_LME_METAL_CODE_LEN = 2;
        public const Int32 INFOFEED_LME_METAL_NAME_LEN = 50;
        public const Int32 INFOFEED_LME_GRADE_DESCRIPTION_LEN = 50;
        public const Int32 INFOFEED_LME_LOCATION_CODE_LEN = 4;
        public const Int32 INFOFEED_LME_LOCATION_DESCRIPTION_LEN = 50;

        /// <summary>
        /// These general limits sit beside the LME ones. Currency and instrument names allow 50
        /// here against 25 in the LME set above, so code must use the limit that matches its
        /// source.
        /// </summary>
        public const Int32 INFOFEED_CURRENCY_NAME_LEN = 50;
        public const Int32 INFOFEED_INSTRUMENT_NAME_LEN = 50;
        public const Int32 INFOFEED_SYMBOL_DETAIL = 100;
        /// <summary>
        /// Counts of touchline and scrip detail entries, ten each, rather than text lengths.
        /// </summary>
        public const Int32 INFOFEED_LME_MAX_TOUCHLINE_DETAIL = 10;
        public const Int32 INFOFEED_LME_MAX_SCRIP_DETAIL = 10;

        /// <summary>
        /// File names spelled exactly as they stand; whatever reads or writes these files must use
        /// the same spelling.
        /// </summary>
        public const String TERMINAL_FILE_NAME_LMEDATAINFO = "LMEDataInfo.cs";
        public const String TERMINAL_FILE_NAME_LME_TOUCHLINE = "LMETouchlineInfo.cs";
        public const String TERMINAL_FILE_NAME_LMESCRIPINFO = "LMEScripInfo.cs";
        public const String TERMINAL_FILE_NAME_LMEADDITIONALINFO = "LMEAddiionalInfo.cs";

        /// <summary>
        /// Full instrument names, followed by short names for four of them. The INFOFFED-prefixed
        /// names are spelled that way, and callers refer to them by that spelling.
        /// </summary>
        public const String INFOFEED_INSTRUMENT_FWD_OFFICIAL = "FWD OFFICIAL";
        public const String INFOFEED_INSTRUMENT_FWD_UNOFFICIAL = "FWD UNOFFICIAL";
        public const String INFOFEED_INSTRUMENT_OPTION = "OPTION";
        public const String INFOFEED_INSTRUMENT_TAPO = "TAPO";
        public const String INFOFEED_INSTRUMENT_FWD_OUTRIGHT = "FWD OUTRIGHT";
        public const String INFOFEED_INSTRUMENT_WAREHOUSE = "WAREHOUSE";
        public const String INFOFEED_INSTRUMENT_SPREAD3M = "SPREAD 3M";
        public const String INFOFEED_INSTRUMENT_SPREADS = "SPREADS";
        public const String INFOFEED_INSTRUMENT_SHORT_NAME_OFFICIAL = "OFFICIAL";
        public const String INFOFFED_INSTRUMENT_SHORT_NAME_UNOFFICIAL = "UNOFFICIAL";
        public const String INFOFFED_INSTRUMENT_SHORT_NAME_OUTRIGHT = "OUTRIGHT";
        public const String INFOFFED_INSTRUMENT_SHORT_NAME_SPREAD3M = "SPREAD3M";

        public const String INFOFEED_INSTRUMENT_INDEX = "INDEX";

        /// <summary>
        /// The quick watch's names: the exchange as the segment list names it, and its LME instrument types
        /// (the instrument names above, as its expiry lookup switches on them).
        /// </summary>
        public const String strLMEExchangeCode = "LME";
        /// <summary>
        /// Compile-time copies of the instrument names above, so changing an INFOFEED_INSTRUMENT
        /// value also changes its alias. TAPO has no alias here.
        /// </summary>
        public const String strLMETypeFwdOutright = INFOFEED_INSTRUMENT_FWD_OUTRIGHT;
        public const String strLMETypeFwdOfficial = INFOFEED_INSTRUMENT_FWD_OFFICIAL;
        public const String strLMETypeFwdUnofficial = INFOFEED_INSTRUMENT_FWD_UNOFFICIAL;
        public const String strLMETypeOption = INFOFEED_INSTRUMENT_OPTION;
        public const String strLMETypeWAREHOUSE = INFOFEED_INSTRUMENT_WAREHOUSE;
        public const String strLMETypeSpread3M = INFOFEED_INSTRUMENT_SPREAD3M;
        public const String strLMETypeSpread = INFOFEED_INSTRUMENT_SPREADS;
        public const String strLMETypeINDEX = INFOFEED_INSTRUMENT_INDEX;

        /// <summary>
        /// Trading type names. RING KERB is a separate value from RING and KERB, so a match on one
        /// does not cover the others.
        /// </summary>
        public const String INFOFEED_TRADING_TYPE_RING = "RING";
        public const String INFOFEED_TRADING_TYPE_SELECT = "SELECT";
        public const String INFOFEED_TRADING_TYPE_INTEROFFICE = "INTER OFFICE";
        public const String INFOFEED_TRADING_TYPE_REPORT = "REPORT";
        public const String INFOFEED_TRADING_TYPE_ADMINISTRATION = "ADMINISTRATION";
        public const String INFOFEED_TRADING_TYPE_RING_KERB = "RING KERB";
        public const String INFOFEED_TRADING_TYPE_KERB = "KERB";

        /// <summary>
        /// Currency display names. Their order differs from the InfoFeedLMECurrencyCode numbers
        /// below, so do not pair the two by position.
        /// </summary>
        public const String INFOFEED_CURRENCY_NAME_STERLING = "STERLING";
        public const String INFOFEED_CURRENCY_NAME_US_DOLLAR = "USD";
        public const String INFOFEED_CURRENCY_NAME_JAPANESE_YEN = "JPY";
        public const String INFOFEED_CURRENCY_NAME_EURO = "EURO";
        public const String INFOFEED_CURRENCY_NAME_AGGREGATED_TOTAL = "AGG.TOTAL";

        /// <summary>
        /// CA and PA fit INFOFEED_LME_OPTION_TYPE_LEN of 2; ALL has three characters.
        /// </summary>
        public const String INFOFEED_OPTION_TYPE_CA = "CA";
        public const String INFOFEED_OPTION_TYPE_PA = "PA";
        public const String INFOFEED_OPTION_TYPE_ALL = "ALL";

        /// <summary>
        /// Column names with an s prefix; code that builds columns and code that reads them must
        /// use the same strings.
        /// </summary>
        public const String INFOFEED_COLUMN_NAME_CURRENCY_CODE = "sCurrencyCode";
        public const String INFOFEED_COLUMN_NAME_CURRENCY_DESC = "sCurrencyDesc";
        public const String INFOFEED_COLUMN_NAME_PROMPT_DATE_CODE = "sPromptDateCode";
        public const String INFOFEED_COLUMN_NAME_PROMPT_DATE_DISPLAY = "sPromptDateDisplay";
        public const String INFOFEED_COLUMN_NAME_PROMPT_DATE_DESC = "sPromptDateDesc";
        public const String INFOFEED_COLUMN_NAME_MONTH_CODE = "sMonthCode";
        public const String INFOFEED_COLUMN_NAME_OPTION_TYPE = "sOptionType";
        public const String INFOFEED_COLUMN_NAME_MONTH_DESC = "sMonthDesc";
        public const String INFOFEED_COLUMN_NAME_GRADE_CODE = "sGradeCode";
        public const String INFOFEED_COLUMN_NAME_METAL_CODE = "sMetalCode";
        public const String INFOFEED_COLUMN_NAME_METAL_NAME = "sMetalName";
        public const String INFOFEED_COLUMN_NAME_GRADE_DESC = "sGradeDesc";
        public const String INFOFEED_COLUMN_NAME_LOCATION_CODE = "sLocationCode";
        public const String INFOFEED_COLUMN_NAME_LOCATION_DESC = "sLocationDesc";

        /// <summary>
        /// Numbers 1 to 5 that pair in order with the one-letter codes R, E, M, S and A further
        /// down. Values 3, 4 and 5 equal the inter office, report and administration session
        /// indicators.
        /// </summary>
        public const Int32 INFOFEED_LME_RF_VALUE = 1;
        public const Int32 INFOFEED_LME_EF_VALUE = 2;
        public const Int32 INFOFEED_LME_INTEROFFICE_VALUE = 3;
        public const Int32 INFOFEED_LME_REPORT_VALUE = 4 ;
        public const Int32 INFOFEED_LME_ADMINISTRATION_VALUE = 5;

        /// <summary>
        /// One-letter codes O, U, P, T, F and W that pair with the official, unofficial, option,
        /// TAPO, outright and warehouse instrument names.
        /// </summary>
        public const String INFOFEED_GLOBAL_INSTRUMENT_FORWARD_OFFICIAL_VALUE = "O";
        public const String INFOFEED_GLOBAL_INSTRUMENT_FORWARD_UNOFFICIAL_VALUE = "U";
        public const String INFOFEED_GLOBAL_INSTRUMENT_OPTION_VALUE = "P";
        public const String INFOFEED_GLOBAL_INSTRUMENT_TAPO_VALUE = "T";
        public const String INFOFEED_GLOBAL_FORWARD_OUTRIGHT_VALUE = "F";
        public const String INFOFEED_GLOBAL_WAREHOUSE_VALUE = "W";

        /// <summary>
        /// One-letter codes listed in the same order as the numbers 1 to 5 above, so R goes with 1
        /// and A with 5.
        /// </summary>
        public const String INFOFEED_LME_RF_SYMBOL = "R";
        public const String INFOFEED_LME_EF_SYMBOL = "E";
        public const String INFOFEED_LME_INTEROFFICE_SYMBOL = "M";
        public const String INFOFEED_LME_REPORT_SYMBOL = "S"; 
        public const String INFOFEED_LME_ADMINISTRATION_SYMBOL = "A";

        public const String INFOFEED_INSTRUMENT_FWD = "FWD";
        /// <summary>
        /// Scrip master file base names, one per trading type plus a general metal one, with no
        /// extension attached.
        /// </summary>
        public const String TERMINAL_LME_METAL_SPREADSRINGKERB_SCRIP_FILENAME
               = "LMEMetalSpreadsRingKerbScripMaster";
        public const String TERMINAL_LME_METAL_SPREADSRING_SCRIP_FILENAME
               = "LMEMetalSpreadsRingScripMaster";
        public const String TERMINAL_LME_METAL_SPREADSKERB_SCRIP_FILENAME
               = "LMEMetalSpreadsKerbScripMaster";
        public const String TERMINAL_LME_METAL_SPREADSSELECT_SCRIP_FILENAME
               = "LMEMetalSpreadsSelectScripMaster";
        public const String TERMINAL_LME_METAL_SPREADSREPORT_SCRIP_FILENAME
               = "LMEMetalSpreadsReportScripMaster";
        public const String TERMINAL_LME_METAL_SPREADSINTEROFFICE_SCRIP_FILENAME
               = "LMEMetalSpreadsInterOfficeScripMaster";
        public const String TERMINAL_LME_METAL_SPREADSADMINISTRATION_SCRIP_FILENAME
               = "LMEMetalSpreadsAdministrationScripMaster";
        public const String TERMINAL_LME_METAL_SCRIP_FILENAME = "LMEMetalScripMaster";
        public const String TERMINAL_LME_METAL_SPREADS = "SPREADS";
        /// <summary>
        /// Numbers instrument families 1 to 3: metal, plastic and steel.
        /// </summary>
        public enum InfoFeedLMEInstrumentTypes
        {
            INFOFEED_LME_METAL_INST = 1,
            INFOFEED_LME_PLASTIC_INST = 2,
            INFOFEED_LME_STEEL_INST = 3,
        }
        /// <summary>
        /// Request and reply codes come in pairs. Each request is even and its reply is the next
        /// odd number, so the metal touchline request 19500 is answered by 19501, and the scrip
        /// master pair is 19506 and 19507.
        /// </summary>
        public enum InfoFeedLMEDownLoadMessageTypes
        {
            INFOFEED_LME_METAL_TOUCHLINE_DN_REQ = 19500,
            INFOFEED_LME_METAL_TOUCHLINE_DN_INFO = 19501,
            INFOFEED_LME_PLASTIC_TOUCHLINE_DN_REQ = 19502,
            INFOFEED_LME_PLASTIC_TOUCHLINE_DN_INFO = 19503,
            INFOFEED_LME_STEEL_TOUCHLINE_DN_REQ = 19504,
            INFOFEED_LME_STEEL_TOUCHLINE_DN_INFO = 19505,
            INFOFEED_LME_SCRIP_MASTER_DN_REQ = 19506,
            INFOFEED_LME_SCRIP_MASTER_DN_INFO = 19507
        };

        /// <summary>
        /// Message codes 1 to 5. LME_SETTLEMENTLTP does not follow the INFOFEED naming of the other
        /// four.
        /// </summary>
        public enum InfoFeedLMEMsgCode
        {
            INFOFEED_LME_TOUCHLINE_MSG_CODE = 1,
            INFOFEED_LME_SCRIP_MASTER_MSG_CODE = 2,
            INFOFEED_LME_SYMBOL_RESET_MSG_CODE = 3,
            INFOFEED_LME_NOMD_TOUCHLINE_MSG_CODE=4,
            LME_SETTLEMENTLTP = 5
        };

        /// <summary>
        /// Session indicators 1 to 7. Ring kerb takes 1, while the separate ring and kerb sessions
        /// come last as 6 and 7.
        /// </summary>
        public enum InfoFeedLMESessionIndicatorTypes
        {
            INFOFEED_LME_RING_KERB_SESSION_INDICATOR = 1,
            INFOFEED_LME_SELECT_SESSION_INDICATOR = 2,
            INFOFEED_LME_INTER_OFFICE_SESSION_INDICATOR = 3,
            INFOFEED_LME_REPORT_SESSION_INDICATOR = 4,
            INFOFEED_LME_ADMINISTRATION_SESSION_INDICATOR = 5,
            INFOFEED_LME_RING_SESSION_INDICATOR = 6, 
            INFOFEED_LME_KERB_SESSION_INDICATOR = 7
        }
        /// <summary>
        /// Currency numbers 1 to 5, where USD is 1 and JPY is 5.
        /// </summary>
        public enum InfoFeedLMECurrencyCode
        {
            INFOFEED_LME_USD_CURRENCY = 1,
            INFOFEED_LME_EURO_CURRENCY = 2,
            INFOFEED_LME_STERLING_CURRENCY = 3,
            INFOFEED_LME_AGG_TOTAL_CURRENCY = 4,
            INFOFEED_LME_JPY_CURRENCY = 5
        };

        /// <summary>
        /// A single code, 90031, far outside the 19500 to 19507 range of the download messages.
        /// </summary>
        public enum InfoFeedLMEAdditionalMsgCode
        {
            INFOFEED_USER_LME_ADDITIONAL_INFO_MSG_CODE = 90031
        };
    }
}
