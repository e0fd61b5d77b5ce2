namespace TickerPlant_UI
{
    /// <summary>
    /// Container for the numeric codes exchanged with the data service. The constructor is empty
    /// and no members are instance members, so the nested enums are always reached by type name, as
    /// WebServiceConstant.MsgCode.
    /// </summary>
    public class WebServiceConstant
    {
        //Constructor
        public WebServiceConstant()
        {

        }
        /// <summary>
        /// Filter fields of the bond calculators' "tag=value|" request for a bond's details: the symbol, the request
        /// parameter (0 default, 1 add, 2 refresh, 3 modify), and for BSE currency derivatives the symbol and ISIN.
        /// No file gives the numbers: 1 to 4 in the order the requests list them.
        /// </summary>
        public enum FIELD { SYMBOL = 1, REQUEST_TYPE = 2, ISIN_NUMBER = 3, EXCHANGE_SYMBOL = 4 }
        /// <summary>Request parameter of a bond calculator's refresh (its REFRESH_REQUEST_PARAMETER, 2).</summary>
        public enum ACTION_TYPES { REFRESH = 2 }
        /// <summary>Request parameter whose answer replaces the selected row: the modify request (3).</summary>
        public enum RequestType { STRING_QUERY = 3 }
        /// <summary>
        /// Segment ids (ENUM_TICKERPLANT_SEGMENT_ID) of the currency derivative markets the forex F&amp;O statistics ask for:
        /// MCX-SX 34, NSE currency 35, BSE currency (the USE feed) 36.
        /// </summary>
        public enum MarketType { MCDX = 34, NSE_CURR = 35, BSE_CURR = 36, Market = 0, MARKET_TYPE_Capital = 14 }

        /// <summary>
        /// Exchange and segment of a get-quote key, by feed segment id (ENUM_TICKERPLANT_SEGMENT_ID); NSE's
        /// futures and options are its derivatives instrument (2, InstrumentType.FUTIDX_FUTSTK_OPTIDX_OPTSTK).
        /// No file gives the CCIL segments: the number each name carries.
        /// </summary>
        // The LIBOR and SIBOR report exports of the main program (046) ask on the LIBOR segment (27, CCommonConstants.
        // TerminalMessageSegment: the other interbank rates come on it too).
        public enum Exchange { EXCHANGE_BSE = 3, EXCHANGE_NSE = 4, EXCHANGE_CCIL = 24, EXCHANGE_FIMMDA = 26, EXCHANGE_TULLETT = 41, BENCHMARK_INDICES = 27, SIBOR_BENCHMARK_INDICES = 27 }
        public enum Segment { NSE = 4, NSECM = 4 }
        // The composite share portfolio's (FrmCompSharePortfolio) exchanges: the segment id that leads a row's key
        // (BSE 3, NSE 4, MCX-SX 34, as its FillPortfolioInfo sets them), and its log flags (the UI log, 3).
        public enum Exchangeid { BCR = 3, NCR = 4, Metro = 34 }
        public enum enuErrorLogCode { CT_ERROR_LOG_SYSTEM_ERROR = 3, CT_ERROR_LOG_LOGIC_ERROR = 3 }
        // The rollover report's fixed request instrument (CFrmRolloverReport): no file gives FOREX; NSE's derivatives
        // instrument 2, the one rollovers are of.
        public enum Instrument { FOREX = 2 }
        public enum NSE_Segment { INSTRUMENTTYPE_FUTIDX = 2, INSTRUMENTTYPE_FUTSTK = 2, INSTRUMENTTYPE_OPTIDX = 2, INSTRUMENTTYPE_OPTSTK = 2 }
        public enum eInstrumentType { INSTRUMENTTYPE_FUTIDX = 2 }
        public enum CCIL_Segment { SEGMENTID_T_BILLS_51 = 51, SEGMENTID_G_SEC_174 = 174, SEGMENTID_G_SEC_260 = 260, SEGMENTID_SDL_181 = 181, SEGMENTID_T_BILLS_204 = 204 }

        // The LME report windows' request segment and instrument (the LME segment 7, metal 1), the LME brokers'
        // quote filter tag of a broker (the exchange symbol tag), and their Excel export privilege (the export
        // feature 19 and its Excel action 5, as Privilege). No file gives them.
        // 005's savings rates window asks on BSE's cash segment (3) for its securities (1).
        public enum SegmentId { LME = 7, MF_SEGMENT = 28, BSECAPITAL = 3 }
        // The segments and instrument types of the main program's (046) end-of-day history requests: NSE F&O (NSE, its
        // derivatives instrument type 2), NSE currency (NCX 35, FAO 1), MCX-SX futures (34, FAO 1) and MCX bullion (MCX 2,
        // FAO 1), the feed's ids (ENUM_TICKERPLANT_SEGMENT_ID, CGlobal.*_IN_INSTRUMENT_TYPE).
        public enum TPSegments
        {
            NSE_DERIVATIVES_SEGMENT = ENUM_TICKERPLANT_SEGMENT_ID.NSE,
            NSE_CURRENCY_SEGMENT = ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
            MCX_SX_FUTURES_SEGMENT = ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
            MCX_BULLION = ENUM_TICKERPLANT_SEGMENT_ID.MCX
        }
        public enum InstrumentTypes
        {
            NSE_FUTURE_INSTRUMENT = 2,
            NSE_CUR_INSTRUMENT = TickerPlant_Global.CGlobal.NCX_IN_INSTRUMENT_TYPE.FAO,
            MCX_SX_FUTURE_INSTRUMENT = TickerPlant_Global.CGlobal.MCXSX_IN_INSTRUMENT_TYPE.FAO,
            MCX_BULLION_INSTRUMENT = TickerPlant_Global.CGlobal.MCX_IN_INSTRUMENT_TYPE.FAO
        }
        public enum SegmentID { LME = 7 }
        // S_LIBOR: the instrument 005's LIBOR report asks for (1); S_SIBOR: the one 005's benchmark rates window asks
        // for SIBOR (75, CGlobalVariables.SIBOR).
        public enum InstrumentType { METAL = 1, INSTRUMENT_TYPE_EQ = 1, SECURITY = 1, S_LIBOR = 1, S_SIBOR = CGlobalVariables.SIBOR }
        /// <summary>
        /// 005's bank deposit windows: the page size of their paged grid (100 rows), the tags of the savings rates'
        /// "|tag=value|" filter and of the MCLR's. No file gives the numbers: the tags 1 up, in the order the windows
        /// write them.
        /// </summary>
        public enum GenralConstants { PAGING_NO_OF_RECORDS = 100 }
        public enum QueryCriteria { REPORT_TYPEID = 1, SECTORNAMES = 2, BANKNAMES = 3, SLABS = 4 }
        public enum FIELDOPERATOR { REPORTID = 1, SECTOR = 2, BANK = 3 }
        // The tags of the MCLR detail window's filter, 1 up in the order it writes them.
        public enum FieldToken { CONST_EXCHANGE_CODE = 1, CONST_SECTOR_CODE = 2, CONST_FTID = 3, CONST_OPERATION_CODE = 4 }
        public enum TouchlineDetailResponseId { LME_BROKER_NAME = (int)FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL }
        public enum ModuleCodeStructLocal { TERMINAL_PRT_EXCELADDIN_MODULE_CODE = 19 }

        // The mutual-fund windows' (003) request segment and instrument (the feed's mutual fund segment 28 and its mutual
        // fund info instrument 1, as TickerPlant_Common.CMarketSegment and CInstrumentName), the AUM report's "all
        // segments" request (segment 0, market 0), the operation code of the portfolio's scheme-code filter (IN, 1) and
        // their Excel export check (the Excel export's module 19 and action 5, as above). No file gives them.
        public enum Segments { ALL = 0 }
        // The fixed header of 029's strategy optimizer's request (the scrip's own segment and instrument travel in its
        // filter): cash equity, NSE's cash segment (4) and its equity instrument (1).
        public enum LorvaDexSegment { CASH = 4 }
        public enum LorvaDexInstrument { EQUITY = 1 }
        public enum FilterCriteriaOperationType { IN = 1 }
        public enum AdminApplicationModule { CommonAndMore = 19 }
        public enum AdminWindowModule { ExportToExcel = 5 }
        public enum UserPermissionCode { MARKETWATCH = 19 }
        public enum UserSubPermissionCode { EXPORT_EXCEL = 5 }
        public enum FeatureCodeStructLocal { TERMINAL_FEATURE_EXCEL_CODE = 5 }
        /// <summary>
        /// First argument of CUIFunctions.IsUserPrivilegesAllowed: the segment ids above (and BSE 3, NSE 4); the
        /// tools' export privilege under the premium-features segment 19.
        /// </summary>
        public enum Privilege { BSE_EQUITY = 3, NSE_EQUITY = 4, MCXSX = 34, NSE_CURR = 35, BSE_CURR = 36, EXPORT = 19, TOOLS = 19, VIEW = 1, EXPORT_EXCEL = 5 }
        /// <summary>
        /// Second argument of IsUserPrivilegesAllowed: viewing a segment's first instrument type, exporting statistics.
        /// </summary>
        public enum Privilege_Permission { VIEW = 1, MARKET_STATISTICS = 5 }
        /// <summary>
        /// IsUserPrivilegesAllowed's answers (CGlobalVariables.TRUE 1, FALSE 0).
        /// </summary>
        public enum Permission_Flag { DENIED = 0, GRANTED = 1 }
        /// <summary>
        /// Report type of a FEDAI report request (the fldReportType filter): today's rates, or those of a past date.
        /// </summary>
        public enum ReportType { FEDAI_REPORT = 1, FEDAI_REPORT_HISTORICAL = 2 }
        /// <summary>
        /// Second argument of the option strategy's export check: the Excel export action (5, as Privilege.EXPORT_EXCEL).
        /// </summary>
        public enum FEATURES_ID { IdExportExcel = 5 }
        /// <summary>
        /// Tags of the option strategy request's "|tag=value|" filter: the symbol, expiry, instrument and P/L ratio,
        /// as the strategy details window writes them (1054, 1050, 1056, 1217: FilterCriteria's exchange symbol,
        /// expiry date, instrument and strategy percent).
        /// </summary>
        public enum MessageIdentifier
        {
            MSG_ID_SSCRIPNAME = (int)FilterCriteria.TERMINAL_TIMES_SALES_EXCHANGE_SYMBOL,
            MSG_ID_EXPIRYDATE = (int)FilterCriteria.TERMINAL_TIMES_SALES_EXPIRY_DATE,
            MSG_ID_INSTRUMENTTYPE = (int)FilterCriteria.TERMINAL_TIMES_SALES_INSTRUMENT,
            MSG_ID_OPSTRATEGY_PLRATIO = (int)FilterCriteria.TERMINAL_STRATEGY_PERCENT_Z
        }
        /// <summary>
        /// Keys for the filter parameters a request can carry. Every member has an explicit value,
        /// so declaration order does not matter, but the numbers are what the service sees.
        /// Changing an existing value changes which parameter the service reads. A new member needs
        /// an unused number. If two names share a value, they compare equal and ToString returns
        /// only one of them.
        /// </summary>
        public enum FilterCriteria
        {
            /// <summary>
            /// The first block runs without gaps from 1000 to 1256. So an int from 1000 to 1256
            /// always maps to a named member here.
            /// </summary>
            TERMINAL_EQUITY_GROUP = 1000,
            TERMINAL_EQUITY_INDEX = 1001,
            TERMINAL_EQUITY_SECTOR = 1002,
            TERMINAL_EQUITY_NUMBER_OF_RECORDS = 1003,
            TERMINAL_FAO_SESSION_INDICATOR = 1004,
            TERMINAL_IPO_OPERATIONCODE = 1005,
            TERMINAL_FAO_FTCODE = 1006,
            TERMINAL_IPO_ISSUETIME = 1007,
            TERMINAL_IPO_ISSUEMODE = 1008,
            TERMINAL_CORP_DATETIME = 1009,
            TERMINAL_CORP_PARENTID = 1010,
            TERMINAL_CORP_MONTH = 1011,
            TERMINAL_MF_DAYS = 1012,
            TERMINAL_UNUSUAL_VOLUME = 1013,
            TERMINAL_BUYER_SELLER = 1014,
            TERMINAL_INSTRUMENT_FIELD_ID = 1015,
            TERMINAL_OPTION_TYPE = 1016,
            TERMINAL_CORP_OPERATIONCODE = 1017,
            TERMINAL_IPO_FTCODE = 1018,
            TERMINAL_CORP_FTCODE = 1019,
            TERMINAL_EQUITY_SELECT_RANGE = 1020,
            TERMINAL_EQUITY_MAX_VOLUME_VALUE = 1021,
            TERMINAL_EQUITY_MAX_LTP_VALUE = 1022,
            TERMINAL_EQUITY_MIN_VOLUME_VALUE = 1023,
            TERMINAL_EQUITY_MIN_LTP_VALUE = 1024,
            TERMINAL_LME_INSTRUMENT_TYPE = 1025,
            TERMINAL_LME_METAL_CODE = 1026,
            TERMINAL_LME_GRADE_CODE = 1027,
            TERMINAL_LME_LOCATION_CODE = 1028,
            TERMINAL_LME_OPERATION_CODE = 1029,
            TERMINAL_LME_INSTRUMENT_NAME = 1030,
            TERMINAL_LME_TRADING_TYPE = 1031,
            TERMINAL_EQUITY_INTRADAY_MAX_VALUE = 1032,
            TERMINAL_EQUITY_INTRADAY_MIN_VALUE = 1033,
            TERMINAL_MF_MUTUALFUND_NAME = 1034,
            TERMINAL_MF_SCHEME_TYPE = 1035,
            TERMINAL_MF_SCHEME_CATEGORY = 1036,
            TERMINAL_MF_AUM_MONTH_YEAR = 1037,
            TERMINAL_EQUITY_INTRADAY_TIME = 1038,
            TERMINAL_MF_ID = 1039,
            TERMINAL_EQUITY_OPERATIONCODE = 1040,
            TERMINAL_INSTRUMENT_TYPE = 1041,
            // the derivatives market statistics' (021) names of the instrument and option type filters (1041, 1016)
            INSTRUMENT_TYPE_FILTER = TERMINAL_INSTRUMENT_TYPE,
            OPTION_TYPE_FILTER = TERMINAL_OPTION_TYPE,
            TERMINAL_MF_OPERATIONCODE = 1042,
            TERMINAL_MF_SCHEME_NAME = 1043,
            TERMINAL_WORLD_INDICES_REGION_CODE = 1044,
            TERMINAL_CORP_DECIMAL_UPTO = 1045,
            TERMINAL_CORP_UNITS = 1046,
            TERMINAL_CORP_VIEWHISTORY_DATE = 1047,
            TERMINAL_TIMES_SALES_FTCODE = 1048,
            TERMINAL_TIMES_SALES_SERIES = 1049,
            TERMINAL_TIMES_SALES_EXPIRY_DATE = 1050,
            TERMINAL_TIMES_SALES_STRIKE_PRICE = 1051,
            TERMINAL_TIMES_SALES_OPTION_TYPE = 1052,
            TERMINAL_TIMES_SALES_UNDERLYING_UNIQUE_IDENTIFIER = 1053,
            TERMINAL_TIMES_SALES_EXCHANGE_SYMBOL = 1054,
            TERMINAL_TIMES_SALES_INSTRUMENT_SHORT_DESCRIPTION = 1055,
            TERMINAL_TIMES_SALES_INSTRUMENT = 1056,
            TERMINAL_TIMES_SALES_SETTLEMENT_INDICATOR = 1057,
            TERMINAL_TIMES_SALES_BOOK_INDICATOR = 1058,
            TERMINAL_TIMES_SALES_MARKET_TYPE = 1059,
            TERMINAL_TIMES_SALES_ISIN = 1060,
            TERMINAL_TIMES_SALES_SYMBOL_TYPE = 1061,
            TERMINAL_TIMES_SALES_CBLO_ID = 1062,
            TERMINAL_TIMES_SALES_INSTRUMENT_IDENTIFIER = 1063,
            TERMINAL_CORP_PARENT_INDEX = 1064,
            TERMINAL_INTRADAY_HISTORY_FROMDATE = 1065,
            TERMINAL_INTRADAY_HISTORY_TODATE = 1066,
            TERMINAL_INTRADAY_HISTORY_FROMTIME = 1067,
            TERMINAL_INTRADAY_HISTORY_TOTIME = 1068,
            TERMINAL_INTRADAY_HISTORY_SORT = 1069,
            TERMINAL_INTRADAY_HISTORY_OPERATIONCODE = 1070,
            TERMINAL_INTRADAY_HISTORY_DELAY = 1071,
            TERMINAL_INTRADAY_HISTORY_MSGTIMESTAMP = 1072,
            TERMINAL_INTRADAY_HISTORY_SEGMENTID = 1073,
            TERMINAL_INTRADAY_HISTORY_INSTRUMENTTYPE = 1074,
            TERMINAL_INTRADAY_HISTORY_MSGCODE = 1075,
            TERMINAL_INTRADAY_HISTORY_SYMBOL = 1076,
            TERMINAL_INTRADAY_HISTORY_SEPARATOR_STRING = 1077,
            TERMINAL_INTRADAY_HISTORY_NO_OF_DAYS = 1078,
            TERMINAL_FOREX_OPERATIONCODE = 1079,
            TERMINAL_FIMMDA_REQUEST_TYPE = 1080,
            TERMINAL_FOREX_EXCHANGE_SYMBOL = 1081,
            TERMINAL_FOREX_SOURCE = 1082,
            TERMINAL_DEBTMONEY_OPERATION_CODE = 1083,
            TERMINAL_DEBTMONEY_FROM_TIMESTAMP = 1084,
            TERMINAL_DEBTMONEY_TO_TIMESTAMP = 1085,
            TERMINAL_TIMES_SALES_INSTRUMENT_IDENTITY = 1086,
            TERMINAL_TIMES_SALES_INSTRUMENT_INDICATOR = 1087,
            TERMINAL_TIMES_SALES_MATURITYDATE = 1088,
            TERMINAL_TIMES_SALES_CCILSYMBOL = 1089,
            TERMINAL_TIMES_SALES_COMPOSITESYMBOL = 1090,
            TERMINAL_RBI_REPORT_FILENAME = 1091,
            TERMINAL_FEDAI_REPORT_OPERATION_CODE = 1092,
            TERMINAL_ECOIND_OPERATION_CODE = 1093,
            TERMINAL_MARKET_EYE_OPEN_UP_GAP_MSG_CODE = 1094,
            TERMINAL_MARKET_EYE_OPEN_BELOW_GAP_MSG_CODE = 1095,
            TERMINAL_MARKET_EYE_DAY_HIGH_MSG_CODE = 1096,
            TERMINAL_MARKET_EYE_DAY_LOW_MSG_CODE = 1097,
            TERMINAL_MARKET_EYE_52WEEK_HIGH_MSG_CODE = 1098,
            TERMINAL_MARKET_EYE_52WEEK_LOW_MSG_CODE = 1099,
            TERMINAL_MARKET_EYE_VOLUME_CROSSOVER_MSG_CODE = 1100,
            TERMINAL_MARKET_EYE_OI_CROSSOVER_MSG_CODE = 1101,
            TERMINAL_BULLETIN_BOARD_OPERATION_CODE = 1102,
            TERMINAL_ECOIND_FROM_TIMESTAMP = 1103,
            TERMINAL_ECOIND_TO_TIMESTAMP = 1104,
            TERMINAL_ECOIND_PAGE_NUMBER = 1105,
            TERMINAL_LME_REPORT_SCRIP_NAME = 1106,
            TERMINAL_ECOIND_RBI_CURRENCYRATE_OPCODE = 1107,
            TERMINAL_ECOIND_GOI_MONTH_YEAR = 1108,
            TERMINAL_VERSION_NINE_OR_GREATER = 1109,
            /// <summary>
            /// The same name appears in MsgCode with a different value: 1110 here and 121 there.
            /// TERMINAL_MF_INVESTMENTS (1113 and 124), TERMINAL_DERIVATIVE_CALL_PUT_RATIO (1156 and
            /// 170), TERMINAL_FEDAI_NEW_REPORT (10059 and 302) and TERMINAL_ROLLOVER_REPORT (10060
            /// and 307) also pair up this way. Code that matches members by name instead of by enum
            /// type would pick up the wrong number.
            /// </summary>
            TERMINAL_EQUITY_BAR_REVERSAL = 1110,
            TERMINAL_EQUITY_STOCK_TREND = 1111,
            TERMINAL_ECOIND_RBI_SUBREPORT_CODE = 1112,
            TERMINAL_MF_INVESTMENTS = 1113,
            TERMINAL_FII_INVESTMENTS_OPERATION_CODE = 1114,
            TERMINAL_MARKET_TRENDS = 1115,
            TERMINAL_HISTORICAL_LME_WAREHOUSE_FROM_DATE = 1116,
            TERMINAL_HISTORICAL_LME_WAREHOUSE_TO_DATE = 1117,
            TERMINAL_HISTORICAL_LME_WAREHOUSE_EXCHANGE_SYMBOL = 1118,
            TERMINAL_COMPANY_NAME = 1119,
            TERMINAL_INSTRUMENT_NAME = 1120,
            TERMINAL_AGENCY_CODE = 1121,
            TERMINAL_RATING_CODE = 1122,
            TERMINAL_OUTLOOK_CODE = 1123,
            TERMINAL_ACTION_CODE = 1124,
            TERMINAL_AMOUNT_LESS_THAN = 1125,
            TERMINAL_AMOUNT_GRATER_THAN = 1126,
            /// <summary>
            /// General date bounds, separate from the report-specific pairs such as 1065/1066,
            /// 1084/1085, 1103/1104 and 1116/1117. Each key is read as its own parameter, so
            /// setting one pair does not set the others.
            /// </summary>
            TERMINAL_FROM_DATE = 1127,
            TERMINAL_TO_DATE = 1128,
            TERMINAL_OPERATION_CODE = 1129,
            TERMINAL_EQUITY_INTRADAY_BULK_DEALS = 1130,
            TERMINAL_SUB_OPERATION_CODE = 1131,
            TERMINAL_FTCODE = 1132,
            TERMINAL_PAGE_NUMBER = 1133,
            TERMINAL_EVENT_CAL_TYPE = 1134,
            TERMINAL_COUNTRY_ID = 1135,
            TERMINAL_CURRENCY_NAME = 1136,
            TERMINAL_PERIOD_ID = 1137,
            TERMINAL_CORP_BOND_SCRIPID = 1138,
            TERMINAL_CORP_BOND_ISINNO = 1139,
            TERMINAL_ISSUER_NAME = 1140,
            TERMINAL_ISSUE_TYPE = 1141,
            TERMINAL_PLAN_NAME = 1142,
            TERMINAL_FUND_OPTION_NAME = 1143,
            /// <summary>
            /// A second record-count key. TERMINAL_EQUITY_NUMBER_OF_RECORDS (1003) is a different
            /// number, and the two are not interchangeable.
            /// </summary>
            TERMINAL_NUMBER_OF_RECOREDS = 1144,
            TERMINAL_FIMMDA_REPORT_TYPE = 1145,
            TERMINAL_MF_SCHEME_CODE = 1146,
            TERMINAL_GENERALFEED_INSTRUMENT = 1147,
            TERMINAL_GENERALFEED_SOURCE = 1148,
            TERMINAL_COMMODITY_TURNOVER_OPERATION_CODE = 1149,
            TERMINAL_INDEX_WEIGHTAGE_DETAILS_INDEX_FTCODE = 1150,
            TERMINAL_INDEX_OPERATION_CODE = 1151,
            TERMINAL_INDEX_WELNORIX_CODE = 1152,
            TERMINAL_DERIVATIVE_CALL_PUT_UNDERLYING = 1153,
            TERMINAL_DERIVATIVE_CALL_PUT_EXPIRY = 1154,
            TERMINAL_DERIVATIVE_CALL_PUT_INSTRUMENT = 1155,
            TERMINAL_DERIVATIVE_CALL_PUT_RATIO = 1156,
            TERMINAL_DERIVATIVE_OPERATIONCODE = 1157,
            TERMINAL_LIFE_INSURER_FIRST_YR_PREMIUM_OPERATION_CODE = 1158,
            TERMINAL_INSURANCE_SECTOR_CODE = 1159,
            TERMINAL_INSURANCE_INSURER_TYPE_CODE = 1160,
            TERMINAL_INSURANCE_PREMIUM_TYPE_CODE = 1161,
            TERMINAL_INSURANCE_PREMIUM_DATE = 1162,
            TERMINAL_DERIVATIVE_CALL_PUT_TOTAL_EXPIRY = 1163,
            TERMINAL_INSURANCE_COMPARE_POLICIES_OPERATION_CODE = 1164,
            /// <summary>
            /// The five policy keys are consecutive, 1165 to 1169. So the key for slot i (1 to 5)
            /// is 1165 + i - 1; slot 3 gives 1167. Inserting a member between them would break that
            /// arithmetic.
            /// </summary>
            TERMINAL_INSURANCE_POLICY_CODE1 = 1165,
            TERMINAL_INSURANCE_POLICY_CODE2 = 1166,
            TERMINAL_INSURANCE_POLICY_CODE3 = 1167,
            TERMINAL_INSURANCE_POLICY_CODE4 = 1168,
            TERMINAL_INSURANCE_POLICY_CODE5 = 1169,
            TERMINAL_COMMODITY_UNUSUALS_CRASHERS_OPERATION_CODE = 1170,
            TERMINAL_DERIVATIVES_UNUSUALS_CRASHERS_OPERATION_CODE = 1171,
            TERMINAL_ECONOMY_RBI_FILTER_CODE = 1172,
            TERMINAL_COMMODITY_EXCHANGE_SYMBOL = 1173,
            TERMINAL_INTL_SPOT_CONTRIBUTOR_CODE = 1174,
            TERMINAL_INTL_SPOT_CITY_CODE = 1175,
            TERMINAL_INTL_SPOT_REGION_CODE = 1176,
            TERMINAL_STOCK_TRENDS_OPENGAP_DEFAULT = 1177,
            /// <summary>
            /// From/to bounds for the opening gap, next to the default at 1177. All three are
            /// separate keys sent as independent parameters.
            /// </summary>
            TERMINAL_STOCK_TRENDS_OPENGAP_FROM = 1178,
            TERMINAL_STOCK_TRENDS_OPENGAP_TO = 1179,
            TERMINAL_DEBT_MONEY_BPLR_RATE = 1180,
            TERMINAL_CONTRIBUTOR_CODE = 1181,
            TERMINAL_SEGMENT_TYPE = 1182,
            TERMINAL_TIME_ZONE = 1183,
            TERMINAL_ISIN = 1184,
            TERMINAL_MIN_DLY_QTY_RATIO = 1185,
            TERMINAL_MAX_DLY_QTY_RATIO = 1186,
            TERMINAL_MIN_DLY_RATIO_CHANGE = 1187,
            TERMINAL_MAX_DLY_RATIO_CHANGE = 1188,
            TERMINAL_MIN_TRADED_QTY_CHANGE = 1189,
            TERMINAL_MAX_TRADED_QTY_CHANGE = 1190,
            TERMINAL_MIN_CIRCUIT_LIMIT = 1191,
            TERMINAL_SELECTED_CIRCUIT_LIMIT = 1192,
            TERMINAL_SEGMENT_DELAY = 1193,
            TERMINAL_LTP_COMPARER = 1194,
            TERMINAL_MAX_TIMESTAMP_FOR_REPORTS = 1195,
            TERMINAL_SERIAL_NO = 1196,
            TERMINAL_INSTRUMENT_IDENTIFIER = 1197,
            TERMINAL_REPO_INDICATOR = 1198,
            TERMINAL_STRATEGY_STUDY_TYPE = 1199,
            TERMINAL_STRATEGY_OPERATION = 1200,
            TERMINAL_STRATEGY_CONDITION = 1201,
            TERMINAL_STRATEGY_FILTER_PRICE = 1202,
            TERMINAL_STRATEGY_FILTER_VOLUME = 1203,
            TERMINAL_STRATEGY_MOV_AVG = 1204,
            /// <summary>
            /// Extends the FilterCriteria block after strategy keys 1199 to 1212, outside that run.
            /// The strategy keys are therefore not one contiguous range: 1199–1212, 1215–1217,
            /// 1222–1240, 1251, 1253 and 10055. A range check over strategy keys has to list every
            /// run.
            /// </summary>
            TERMINAL_STRATEGY_MOV_AVG_X = 1205,
            TERMINAL_STRATEGY_MOV_AVG_Y = 1206,
            TERMINAL_STRATEGY_FIELD = 1207,
            TERMINAL_STRATEGY_FIELD_1 = 1208,
            TERMINAL_STRATEGY_FIELD_2 = 1209,
            TERMINAL_STRATEGY_PERIOD = 1210,
            TERMINAL_STRATEGY_PERIOD_1 = 1211,
            TERMINAL_STRATEGY_PERIOD_2 = 1212,
            TERMINAL_TIMES_SALES_SERIESID = 1213,
            TERMINAL_TIMES_SALES_PRODUCT_CODE = 1214,
            TERMINAL_STRATEGY_FILTER_PERCENT_CHANGE = 1215,
            TERMINAL_STRATEGY_FILTER_PERCENT_MOV_AVG = 1216,
            TERMINAL_STRATEGY_PERCENT_Z = 1217,
            TERMINAL_MARKETWATCH_BULKDEAL_MIN_VALUE = 1218,
            TERMINAL_MARKETWATCH_BULKDEAL_MIN_VOLUME = 1219,
            TERMINAL_FIMMDA_BENCHMARKINDEX_DATE = 1220,
            TERMINAL_TIME_OFFSET = 1221,
            TERMINAL_STRATEGY_FREQUENCY = 1222,
            TERMINAL_STRATEGY_MULTIPLIER = 1223,
            TERMINAL_STRATEGY_RSI_PERIOD = 1224,
            TERMINAL_STRATEGY_VALUE = 1225,
            TERMINAL_STRATEGY_OVER_BOUGHT = 1226,
            TERMINAL_STRATEGY_OVER_SOLD = 1227,
            TERMINAL_STRATEGY_FORMULA_TYPE = 1228,
            TERMINAL_STRATEGY_INDICATOR_TYPE = 1229,
            TERMINAL_STRATEGY_MACD_LONG = 1230,
            TERMINAL_STRATEGY_MACD_SHORT = 1231,
            TERMINAL_STRATEGY_MACD_SIGNAL = 1232,
            TERMINAL_DEBT_MONEY_BASE_RATE = 1233,
            TERMINAL_BULLION_REPORT_UNDERLYING = 1234,
            TERMINAL_BULLION_REPORT_SOURCE = 1235,
            TERMINAL_STRATEGY_MIN_ACC = 1236,
            TERMINAL_STRATEGY_MAX_ACC = 1237,
            TERMINAL_STRATEGY_ACC_STEP = 1238,
            TERMINAL_STRATEGY_MIN_VALUE = 1239,
            TERMINAL_STRATEGY_MAX_VALUE = 1240,
            TERMINAL_EQ_VOLUME_FILTER = 1241,
            TERMINAL_KEY = 1242,
            TERMINAL_INTERVAL = 1243,
            TERMINAL_COLUMN_STRING = 1244,
            /// <summary>
            /// Distinct from TERMINAL_INTRADAY_HISTORY_NO_OF_DAYS (1078). A request reads whichever
            /// key it carries.
            /// </summary>
            TERMINAL_NO_OF_DAYS = 1245,
            TERMINAL_TIMES_SALES_UNIQUE_IDENTIFIER = 1246,
            TERMINAL_BETA_VALUES_REQUEST_TYPE = 1247,
            TERMINAL_ADJSTMENT_VALUES_REQUEST_TYPE = 1248,
            TERMINAL_NSE_EQ_TOUCHLINEINFO_REQUEST_TYPE = 1249,
            TERMINAL_BSE_EQ_TOUCHLINEINFO_REQUEST_TYPE = 1250,
            TERMINAL_STRATEGY_DEMA = 1251,
            TERMINAL_PLUGIN_HISTORICAL_REQUEST_TYPE = 1252,
            TERMINAL_STRATEGY_AROON_PERIOD = 1253,
            TERMINAL_EQ_SERIES = 1254,
            TERMINAL_CATEGORY_CODE = 1255,
            TERMINAL_TEXT_SEARCH = 1256,
            /// <summary>
            /// The numbering jumps from 1256 to 10001, and 1257 through 10000 is not defined.
            /// Casting an int from that gap gives an unnamed value: Enum.IsDefined returns false
            /// and ToString returns the digits. New members placed after 10066 keep the two blocks
            /// apart.
            /// </summary>
            TERMINAL_REPORT_TYPE = 10001,
            TERMINAL_MVP_IND_OPERATIONCODE = 10013,
            TERMINAL_MVP_WHAT_IF_VALUE = 10033,
            TERMINAL_MVP_FINANCE_TYPE = 10040,
            TERMINAL_CONTRACT_TYPE = 10041,
            TERMINAL_MARKET_PROFILE_PERIOD = 10042,
            TERMINAL_QUANTITATIVE_ANALYSIS_PRICE_ISCALENDER_DATE = 10043,
            TERMINAL_MVP_DII_TRADING_OPERATION_CODE = 10044,
            TERMINAL_ISDELIVERY_QTY_REPORT = 10045,
            TERMINAL_MF_SEARCH_SCHEME_NAME = 10046,
            TERMINAL_MULTIPLE_SECTOR = 10047,
            TERMINAL_MANDI_CATEGORY = 10048,
            TERMINAL_MANDI_COMMODITY = 10049,
            TERMINAL_MANDI_VARIETY = 10050,
            TERMINAL_MANDI_STATE = 10051,
            TERMINAL_MANDI_MANDINAME = 10052,
            TERMINAL_MANDI_MANDISOURCE = 10053,
            TERMINAL_HISTORICAL_DATE = 10054,
            TERMINAL_STRATEGY_CMF_PERIOD = 10055,
            TERMINAL_COMPOSITE_COMMODITY = 10056,
            TERMINAL_COMPOSITE_VARIETY = 10057,
            TERMINAL_APPLY_ON = 10058,
            TERMINAL_FEDAI_NEW_REPORT = 10059,
            TERMINAL_ROLLOVER_REPORT = 10060,
            TERMINAL_FBIL_REPORT = 10061,
            TERMINAL_MF_PLAN = 10062,
            TERMINAL_MF_SUB_CATEGORY = 10063,
            TERMINAL_STATISTICAL_TOOLS = 10064,
            TERMINAL_BOLLINGER_EXACTDAY = 10065,
            /// <summary>
            /// Currently the highest filter key. A new member continues from 10067.
            /// </summary>
            TERMINAL_EQUITY_SYMBOL = 10066,
            /// <summary>
            /// The names 059's corporate-information and IPO windows write their filters under: the corporate tags above
            /// (FT code, decimals, units, the kind of date asked, the viewed period and years, the parent row and its
            /// index) and the IPO tags (FT code, issue time and mode); an IPO request's segment under the segment type tag.
            /// </summary>
            FT_CODE = TERMINAL_CORP_FTCODE,
            PERIOD = TERMINAL_CORP_DECIMAL_UPTO,
            UNITSIN = TERMINAL_CORP_UNITS,
            DATE_FLAG = TERMINAL_CORP_DATETIME,
            FIN_PERIOD = TERMINAL_CORP_VIEWHISTORY_DATE,
            FIN_YEAR = TERMINAL_CORP_MONTH,
            PARENT_GROUP_DESC_ID = TERMINAL_CORP_PARENTID,
            ROW_INDEX = TERMINAL_CORP_PARENT_INDEX,
            INSTRUMENT = TERMINAL_IPO_FTCODE,
            ISSUE_TIME = TERMINAL_IPO_ISSUETIME,
            ISSUE_MODE = TERMINAL_IPO_ISSUEMODE,
            SEGMENT_ID = TERMINAL_SEGMENT_TYPE
        }

        /// <summary>
        /// Tags of the "|tag=value|" pairs of the ticker audio request (FrmSelectAudio): the clip
        /// names or category numbers, the last update time stamp, the operation (1 list, 2 one
        /// clip) and the clip size. No file gives the numbers: 1 to 4 in the order the request
        /// lists them.
        /// </summary>
        public enum GridBasicColumnEquivalentInfoFeedTagValue
        {
            TP_TERMINAL_AUDIO_FILE_NAME = 1,
            TP_AUDIO_LAST_UPDATE_TIMESTEMP = 2,
            TP_QUERY_OPERATION = 3,
            TP_AUDIO_FILE_SIZE = 4
        }

        /// <summary>
        /// Tags of the "|tag=value|" pairs of the derivative pricer's request (FrmDerivativePricer):
        /// the deal type, reference, maturity and issue dates, the operation code, the request type
        /// and the currency pair. No file gives the numbers: 1 to 7 in the order the request lists them.
        /// </summary>
        public enum RequestTags
        {
            ANALYTICS_DEALTYPE = 1,
            ANALYTICS_REFDATE = 2,
            ANALYTICS_MATURITYDATE = 3,
            ANALYTICS_ISSUEDATE = 4,
            ANALYTICS_OPERATION_CODE = 5,
            ANALYTICS_REQUEST_TYPE = 6,
            ANALYTICS_EXCHANGE_CURRENCY = 7
        }

        /// <summary>
        /// Message type a window hands with its chart request (fireApplychartevent): the main program checks the
        /// key as a scrip for 1 and as an index for 2. No file gives the numbers: the technical window charts
        /// scrips (1), the key indices window indices (2).
        /// </summary>
        public enum MsgType
        {
            TERMINAL_TECHNICAL_COMPACT = 1,
            AddAndApply = 2
        }

        /// <summary>
        /// Segment, instrument and exchange the key indices request and its chart keys carry, and the privilege
        /// type of its export. No file gives the numbers: BSE's feed segment (3) for the segment and exchange, 1
        /// for the instrument and for the export privilege.
        /// </summary>
        public enum FTSegmentId
        {
            BSENSENational = 3
        }

        public enum FTInstrumentType
        {
            KeyIndicesEquity = 1
        }

        public enum ExchangeIDEnum
        {
            BSESENSE = 3
        }

        public enum MsgCodePrivilegesType
        {
            ExportToExcel = 1
        }

        /// <summary>
        /// The equity exchange a report window picks first (the technicals window's preferred exchange), by
        /// its feed segment id: BSE 3, NSE 4, MCX-SX 34.
        /// </summary>
        public enum ExchangeSegment
        {
            BSE_EQ = 3,
            NSE_EQ = 4,
            MCXSE_SX = 34
        }

        /// <summary>
        /// Report and message type codes, numbered from 1 to 326 with no gaps. Zero is not a
        /// member, so default(MsgCode) and an unset field have no name. That makes an unset code
        /// easy to tell apart from any real report.
        /// </summary>
        /// <summary>
        /// The derivatives reports' (021) request filter tags, each one of FilterCriteria's: the put-call ratio's
        /// operation code (1157, under the four names its four views send it), its volume/OI choice (1156) and the
        /// newest time stamp of the last reply (1195, as every report sends it); the most active underlyings' expiry
        /// choice (under the exchange symbol's tag, 1054: no file gives it) and its time stamp, Sorting the expiry it
        /// asks for (near 0, as CCommonConstants.eExpiry_Type numbers it). The export checks of the market statistics and
        /// the most active puts (the export privilege 19 / 5 the other windows check) and the puts list's segments (NSE
        /// derivatives 4, MCX-SX 34).
        /// </summary>
        public enum InfoFeedFilterCriteria
        {
            FILTER_CRITERIA_HEADER_OPTION = (int)FilterCriteria.TERMINAL_DERIVATIVE_OPERATIONCODE,
            FILTER_CRITERIA_HEADER_OPTION2 = (int)FilterCriteria.TERMINAL_DERIVATIVE_OPERATIONCODE,
            FILTER_CRITERIA_HEADER_OPTION3 = (int)FilterCriteria.TERMINAL_DERIVATIVE_OPERATIONCODE,
            FILTER_CRITERIA_HEADER_OPTION4 = (int)FilterCriteria.TERMINAL_DERIVATIVE_OPERATIONCODE,
            FILTER_CRITERIA_PUTCALL_BY = (int)FilterCriteria.TERMINAL_DERIVATIVE_CALL_PUT_RATIO,
            FILTER_CRITERIA_EVENT_NO = (int)FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS
        }
        public enum MdGblCriteria { SYMBOLNAME = (int)FilterCriteria.TERMINAL_TIMES_SALES_EXCHANGE_SYMBOL, LASTUPDATETIME = (int)FilterCriteria.TERMINAL_MAX_TIMESTAMP_FOR_REPORTS }
        // The main program's (046) end-of-day and dated-column requests' filter tag: no file gives it; the symbol filter's
        // tag as MdGblCriteria.SYMBOLNAME has it (1054). Its callers send a date (or date~column pairs) under it.
        public enum enumInstrumentFilterCategory { INSTRUMENT_SYMBOL_FILTER = (int)FilterCriteria.TERMINAL_TIMES_SALES_EXCHANGE_SYMBOL }
        public enum Sorting { NEAR = 0 }
        public enum TerminalCode { TERMINAL_EQUITY_MARKET_STATISTIC_NSE_NIFTY50_CNX_NIFTY = 19 }
        public enum PermissionCode { CSV = 5 }
        public enum eReportsName { eDERIVATIVES = 19, eDERIVATIVES_PUTS = 4, eMCXSX_DERIVATIVES_PUTS = 34 }

        public enum MsgCode
        {
            /// <summary>
            /// Codes 1 and 2 are the full and incremental touchline messages. They are adjacent but
            /// are separate types.
            /// </summary>
            TERMINAL_TOUCHLINE_DATA = 1,
            TERMINAL_TOUCHLINE_DATA_INCREMENTAL = 2,
            TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_GAINERS = 3,
            TERMINAL_EQUITY_PRICE_ANALYSIS_TOP_LOSERS = 4,
            TERMINAL_EQUITY_PRICE_ANALYSIS_VOLUME_TOPPERS = 5,
            TERMINAL_EQUITY_PRICE_ANALYSIS_TURNOVER_TOPPERS = 6,
            TERMINAL_EQUITY_PRICE_ANALYSIS_LOW_PRICE_HIGH_VOLUME = 7,
            TERMINAL_EQUITY_PRICE_ANALYSIS_UNUSUAL_VOLUME_STOCKS = 8,
            TERMINAL_EQUITY_PRICE_ANALYSIS_ADVANCE_DECLINES = 9,
            TERMINAL_EQUITY_PRICE_ANALYSIS_MARKET_TURNOVER = 10,
            TERMINAL_EQUITY_PRICE_ANALYSIS_BYUERS_SELLERS = 11,
            TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_GAINERS = 12,
            TERMINAL_EQUITY_PRICE_ANALYSIS_SECTOR_LOSERS = 13,
            TERMINAL_EQUITY_PRICE_ANALYSIS_INDEX_DRIVERS = 14,
            TERMINAL_EQUITY_PRICE_ANALYSIS_INTRADAY_BULK_DEALS = 15,
            TERMINAL_EQUITY_PRICE_ANALYSIS_NEW_LISTINGS = 16,
            TERMINAL_EQUITY_ADR_PRICES_INDIAN_ADRS = 17,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_UDERLYINGS = 18,
            /// <summary>
            /// The "most active contracts" reports run consecutively from 19 to 31, puts from 32 to
            /// 38 and calls from 39 to 45. Later underlyings were numbered elsewhere: 148 to 155
            /// and 221 to 224. So a range test such as code &gt;= 32 &amp;&amp; code &lt;= 38
            /// misses the puts at 148, 149 and 223.
            /// </summary>
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_ALLCONTRACTS = 19,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_FUTURES = 20,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_OPTIONS = 21,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXNIFTY_JUNIOR_FUTURES = 22,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXNIFTY_JUNIOR_OPTIONS = 23,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXIT_FUTURES = 24,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXIT_OPTIONS = 25,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_BANKNIFTY_FUTURES = 26,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_BANKNIFTY_OPTIONS = 27,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNX100_FUTURES = 28,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNX100_OPTIONS = 29,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_STOCK_FUTURES = 30,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_STOCK_OPTIONS = 31,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_ALL_CONTRACTS = 32,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_NIFTY_PUTS = 33,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNXNIFTY_JUNIOR_PUTS = 34,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNXIT_PUTS = 35,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_BANKNIFTY_PUTS = 36,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNX100_PUTS = 37,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_STOCK_PUTS = 38,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_ALL_CONTRACTS = 39,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_NIFTY_CALLS = 40,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNXNIFTY_JUNIOR_CALLS = 41,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNXIT_CALLS = 42,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_BANKNIFTY_CALLS = 43,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNX100_CALLS = 44,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_STOCK_CALLS = 45,
            TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_GAINERS = 46,
            TERMINAL_DERIVATIVES_MARKET_REPORT_TOP_LOSERS = 47,
            TERMINAL_COMMODITY_MOST_ACTIVE_CONTRACT = 48,
            TERMINAL_COMMODITY_MARKET_REPORT_TOP_GAINERS = 49,
            TERMINAL_COMMODITY_MARKET_REPORT_TOP_LOSERS = 50,
            TERMINAL_COMMODITY_UNDERLYINGS = 51,
            TERMINAL_COMMODITY_WAREHOUSE_REPORT = 52,
            TERMINAL_COMMODITY_SPOT_PRICES_REPORT = 53,
            TERMINAL_FOREX_REPORT = 54,
            TERMINAL_FOREX_WORLD_CURRENCY_FORWARDS = 55,
            TERMINAL_FOREX_FWD_RATE_CALCULATOR_USDINR = 56,
            TERMINAL_FOREX_CROSS_CURRENCY_REPORT = 57,
            TERMINAL_FOREX_FUTURES_REPORT = 58,
            TERMINAL_INTLSPOT_MARKET_REPORT = 59,
            TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_MOST_ACTIVE = 60,
            TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_TOP_GAINERS = 61,
            TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_TOP_LOSERS = 62,
            TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_VOLUME_TOPPERS = 63,
            TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES = 64,
            TERMINAL_MUTUALFUND_TOUCHLINE_INFO = 65,
            TERMINAL_MUTUALFUND_NEW_FUND_OFFER = 66,
            TERMINAL_MUTUALFUND_AUM_REPORT = 67,
            TERMINAL_MUTUALFUND_SCHEME_WISE_AUM = 68,
            TERMINAL_MUTUALFUND_QUOTES = 69,
            TERMINAL_MUTUALFUND_TOPGAINERS = 70,
            TERMINAL_MUTUALFUND_LAGGARDS = 71,
            TERMINAL_IPO_OPEN_ISSUES = 72,
            TERMINAL_IPO_FORTHCOMING_ISSUES = 73,
            TERMINAL_IPO_CLOSED_ISSUES = 74,
            TERMINAL_IPO_ISSUE_BIDDING_DETAILS = 75,
            TERMINAL_IPO_COMPANY_ISSUE_DETAILS = 76,
            TERMINAL_IPO_COMPANY_PROFILE = 77,
            TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE = 78,
            TERMINAL_CORPORATEFUNDAMENTALS_BOARD_OF_DIRECTORS = 79,
            TERMINAL_CORPORATEFUNDAMENTALS_BALANCE_SHEET = 80,
            TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN = 81,
            TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS = 82,
            TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS = 83,
            TERMINAL_CCIL_NDSOM_GSEC = 84,
            TERMINAL_CCIL_NDSOM_TOPGAINERS = 85,
            TERMINAL_CCIL_NDSOM_TOPLOSERS = 86,
            TERMINAL_CCIL_NDSOM_VOLUMETOPPERS = 87,
            TERMINAL_INDICES_WORLDINDICES_INFO = 88,
            TERMINAL_INDICES_INDEX_WATCH = 89,
            TERMINAL_MUTUALFUND_COMPAREFUNDS = 90,
            TERMINAL_CORPORATEFUNDAMENTALS_PROFIT_AND_LOSS = 91,
            TERMINAL_TIMES_AND_SALES = 92,
            TERMINAL_MUTUALFUND_NAV_REPORT = 93,
            TERMINAL_INTRADAY_HISTORY = 94,
            TERMINAL_INDEX_BETA = 95,
            TERMINAL_DEBTMONEY_RBI_REPORT = 96,
            TERMINAL_FEDAI_REPORT = 97,
            TERMINAL_ECOIND_DATA_MSG_CODE = 98,
            TERMINAL_USAECOIND_DATA_MSG_CODE = 99,
            TERMINAL_EQUITY_MARKET_EYE_MSG_CODE = 100,
            TERMINAL_EQ_MARKET_STATICTIC_DATA_MSG_CODE = 101,
            TERMINAL_FAO_MARKET_STATISTIC_DATA_MSG_CODE = 102,
            TERMINAL_EQUITY_INDEX_MARKET_EYE_MSG_CODE = 103,
            TERMINAL_FAO_MARKET_EYE_MSG_CODE = 104,
            TERMINAL_FAO_INTRADAY_BULK_DEALS = 105,
            TERMINAL_BSE_ANNOUNCEMENTS = 106,
            TERMINAL_NSE_ANNOUNCEMENTS = 107,
            TERMINAL_COMMODITY_MARKET_STATISTIC_DATA_MSG_CODE = 108,
            TERMINAL_FOREX_FAO_MARKET_STATISTIC_DATA_MSG_CODE = 109,
            TERMINAL_LME_REPORT = 110,
            TERMINAL_24HRS_INTEROFFICE_COMPOSITE_LME_REPORT = 111,
            TERMINAL_LME_REPORT_24HRS_BROKERS_QUOTE_STRING = 112,
            TERMINAL_LME_REPORT_RING = 113,
            TERMINAL_MORNING_EVALUATION_LME_REPORT = 114,
            TERMINAL_EVENING_EVALUATION_LME_REPORT = 115,
            TERMINAL_INDICES_KEY_INDICES_INFO = 116,
            TERMINAL_BOARD_MEETING_MSG_CODE = 117,
            TERMINAL_MF_ACTIVITY = 118,
            TERMINAL_FII_ACTIVITY = 119,
            TERMINAL_BOOK_CLOSURE = 120,
            /// <summary>
            /// Same-named filter key is 1110 in FilterCriteria. Keep the two apart by type, since
            /// the numbers differ.
            /// </summary>
            TERMINAL_EQUITY_BAR_REVERSAL = 121,
            TERMINAL_STOCK_TREND = 122,
            TERMINAL_BULK_DEALS = 123,
            TERMINAL_MF_INVESTMENTS = 124,
            TERMINAL_FII_INVESTMENTS = 125,
            TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_GAINERS = 126,
            TERMINAL_DERIVATIVES_MARKET_ANALYSIS_OI_LOSERS = 127,
            TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_GAINERS = 128,
            TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_LOSERS = 129,
            TERMINAL_DERIVATIVES_TRENDS = 130,
            TERMINAL_COMMODITIES_TRENDS = 131,
            TERMINAL_CREDIT_RATING = 132,
            TERMINAL_INTRADAY_BULK_DEALS = 133,
            TERMINAL_MONTHLY_AVERAGE_LME_REPORT = 134,
            TERMINAL_CORPORATEFUNDAMENTALS_RATIO_CALCULATION = 135,
            TERMINAL_FOREX_REPORT_CURRENCY_DESCRIPTION = 136,
            TERMINAL_FIIS_DERIVATIVE_TRADES_MSG_CODE = 137,
            TERMINAL_COTTON_ASSOCIATION_OF_INDIA_MSG_CODE = 138,
            TERMINAL_BOMBAY_METAL_EXCHANGE_MSG_CODE = 139,
            TERMINAL_EVENT_CALANDER_MASTERS = 140,
            TERMINAL_EVENT_CALANDER = 141,
            TERMINAL_EVENT_CALANDER_DETAILS = 142,
            TERMINAL_DEPOSIT_RATE_MASTER = 143,
            TERMINAL_DEPOSIT_RATE_INFO = 144,
            TERMINAL_DEBTMONEY_MARKETSTATICTICS_MSG_CODE = 145,
            TERMINAL_INSURANCE_NAV_REPORT = 146,
            TERMINAL_GENERALFEED_REPORT = 147,
            /// <summary>
            /// Continues the most-active puts, calls and contracts families from 19 to 45. These
            /// members sit outside those ranges, so range-based grouping must include them
            /// explicitly.
            /// </summary>
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_NIFTY_MIDCAP_FIFTY_PUTS = 148,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_MINI_NIFTY_PUTS  = 149,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_NIFTY_MIDCAP_FIFTY_CALLS = 150,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_MINI_NIFTY_PUTS_STOCK_CALLS  = 151,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_MIDCAP_FIFTY_FUTURES = 152,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_MIDCAP_FIFTY_OPTIONS = 153,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_MINI_NIFTY_FUTURES = 154,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_MINI_NIFTY_OPYIONS = 155,
            TERMINAL_DEBTANDMONEY_LIBOR_MATRIX = 156,
            TERMINAL_INSURANCE_TOP_GAINERS = 157,
            TERMINAL_INSURANCE_TOP_LOSERS = 158,
            TERMINAL_FIMMDA_CORPORATE_BONDS_SPREADS_INFO = 159,
            TERMINAL_FIMMDA_AVERAGE_TRADED_CORPORATE_BONDS_SPREADS_INFO = 160,
            TERMINAL_FIMMDA_CORPORATE_BONDS_BENCHMARKS_INFO = 161,
            TERMINAL_MUTUAL_FUND_NAV_REPORT_DETAILS = 162,
            TERMINAL_FIMMDA_GILT_SPREAD_CORPORATE_INFO = 163,
            TERMINAL_FIMMDA_GILT_SPREAD_NBFC_INFO = 164,
            TERMINAL_FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO = 165,
            TERMINAL_CREDIT_RATING_COMPANY_SEARCH = 166,
            TERMINAL_DERIVATIVES_MARKET_TURNOVER = 167,
            TERMINAL_COMMODITY_MARKET_TURNOVER = 168,
            TERMINAL_INDEX_WATCH_WEIGHTAGE_DETAILS = 169,
            TERMINAL_DERIVATIVE_CALL_PUT_RATIO = 170,
            TERMINAL_LIFE_INSURERS_FIRST_YEAR_PPREMIUM_INFO = 171,
            TERMINAL_INSURANCE_COMPARE_POLICIES = 172,
            TERMINAL_COMMODITY_UNUSUALS_CRASHERS = 173,
            TERMINAL_DERIVATIVES_UNUSUALS_CRASHERS = 174,
            TERMINAL_INTLSPOT_MARKET_REPORT_DETAIL = 175,
            TERMINAL_DEBT_MONEY_BPLR_REPORT_INFO = 176,
            TERMINAL_RESEARCH_REPORT_INFO = 177,
            TERMINAL_MUTUALFUND_TOUCHLINEINFO_PLUGININTERFACE = 178,
            TERMINAL_BOND_SENSITIVE_ANALYSIS_INFO = 179,
            TERMINAL_EQ_DELIVERY_REPORT_DATA_MSG_CODE = 180,
            TERMINAL_FIMMDA_GILT_SPREAD_BKS_INFO = 181,
            TERMINAL_MUTUAL_FUND_MF_SCREENER = 182,
            TERMINAL_MUTUALFUND_PORTFOLIO = 183,
            TERMINAL_INSURANCE_PORTFOLIO = 184,
            /// <summary>
            /// Daily gilt spreads, 185 to 188, follow the segment order corporate, NBFC, PSU/FI,
            /// banks. Their periodic counterparts are not consecutive: 163, 164, 165 and 181.
            /// </summary>
            TERMINAL_FIMMDA_GILT_SPREAD_CORPORATE_INFO_DAILY = 185,
            TERMINAL_FIMMDA_GILT_SPREAD_NBFC_INFO_DAILY = 186,
            TERMINAL_FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO_DAILY = 187,
            TERMINAL_FIMMDA_GILT_SPREAD_BKS_INFO_DAILY = 188,
            TERMINAL_EQUITY_STOCK_SCREENER = 189,
            TERMINAL_BSE_ANNOUNCEMENTS_ONLINE = 190,
            TERMINAL_STRATEGY_REPORT_MSG_CODE = 191,
            TERMINAL_MARKET_WATCH_BULK_DEAL = 192,
            TERMINAL_LME_FUTURE_OPTION_REPORT = 193,
            TERMINAL_FIMMDA_CP_CD_DEALT_LEVEL = 194,
            TERMINAL_NSECUR_OPTION_CALC_MSG_CODE = 195,
            TERMINAL_LAS_RATE_INFO = 196,
            TERMINAL_DEBT_MONEY_BASERATE_REPORT_INFO = 197,
            /// <summary>
            /// The yield-curve codes form a grid of four segments in fixed order: banks, corp,
            /// NBFC, PSU/FI. Daily curves take 198 to 201, monthly 202 to 205, and zero-coupon
            /// monthly 206 to 209. So code = 198 + 4 * set + segment; for example, set 1 (monthly)
            /// with segment 2 (NBFC) gives 204.
            /// </summary>
            TERMINAL_FIMMDA_YIELD_CURVE_BANKS_AN_DAILY = 198,
            TERMINAL_FIMMDA_YIELD_CURVE_CORP_AN_DAILY = 199,
            TERMINAL_FIMMDA_YIELD_CURVE_NBFC_AN_DAILY = 200,
            TERMINAL_FIMMDA_YIELD_CURVE_PSU_FI_AN_DAILY = 201,
            TERMINAL_FIMMDA_YIELD_CURVE_BANKS_AN_MONTHLY = 202,
            TERMINAL_FIMMDA_YIELD_CURVE_CORP_AN_MONTHLY = 203,
            TERMINAL_FIMMDA_YIELD_CURVE_NBFC_AN_MONTHLY = 204,
            TERMINAL_FIMMDA_YIELD_CURVE_PSU_FI_AN_MONTHLY = 205,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_BANKS_AN_MONTHLY = 206,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_CORP_AN_MONTHLY = 207,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_NBFC_AN_MONTHLY = 208,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_PSU_FI_AN_MONTHLY = 209,
            TERMINAL_BULLION_REPORT = 210,
            TERMINAL_CORPORATEFUNDAMENTALS_SCREENER = 211,
            TERMINAL_DERIVATIVE_BAR_REVERSAL = 212,
            TERMINAL_EQUITY_PIVOT_POINT_REPORT = 213,
            TERMINAL_DAILY_MINUTE_DATA = 214,
            TERMINAL_EQUITY_DAILY_PRICE_TREND = 215,
            TERMINAL_EQUITY_TECHNICAL = 216,
            TERMINAL_EQUITY_INDEX_TREND = 217,
            TERMINAL_FAO_PIVOT_POINT_REPORT = 218,
            TERMINAL_COMMODITY_PIVOT_POINT = 219,
            TERMINAL_FOREX_PIVOT_POINT_REPORT = 220,
            /// <summary>
            /// More most-active members, at 221 to 224, again outside the 19 to 45 and 148 to 155
            /// runs.
            /// </summary>
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_SX_40_FUTURE = 221,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_SX_40_OPTION = 222,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_SX_40_PUTS = 223,
            TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_SX_40_CALLS = 224,
            TERMINAL_CUSTOM_INDEX_DATA = 225,
            /// <summary>
            /// The plugin-interface codes mostly run from 226 to 250, then continue at 255 to 258,
            /// 260, 271 to 274 and 321. A test for plugin requests cannot rely on a single range.
            /// </summary>
            TERMINAL_NSE_BETAVALUES_PLUGININTERFACE = 226,
            TERMINAL_BSE_BETAVALUES_PLUGININTERFACE = 227,
            TERMINAL_FIMDAA_RATINGS_PLUGININTERFACE = 228,
            TERMINAL_ADJSTMENT_VALUES_PLUGININTERFACE = 229,
            TERMINAL_NSE_EQ_TOUCHLINE_PLUGININTERFACE = 230,
            TERMINAL_BSE_EQ_TOUCHLINE_PLUGININTERFACE = 231,
            TERMINAL_HISTORICAL_PLUGININTERFACE = 232,
            TERMINAL_FIMMDA_GOI_HISTORICAL_PLUGININTERFACE = 233,
            TERMINAL_FIMMDA_CBTS_HISTORICAL_PLUGININTERFACE = 234,
            TERMINAL_FIMMDA_BASEYLD_HISTORICAL_PLUGININTERFACE = 235,
            TERMINAL_FIMMDA_SPL_HISTORICAL_PLUGININTERFACE = 236,
            TERMINAL_FIMMDA_SDL_HISTORICAL_PLUGININTERFACE = 237,
            TERMINAL_FIMMDA_MIBOR_HISTORICAL_PLUGININTERFACE = 238,
            TERMINAL_FIMMDA_MIFOR_HISTORICAL_PLUGININTERFACE = 239,
            TERMINAL_FIMMDA_SMATRIX_HISTORICAL_PLUGININTERFACE = 240,
            TERMINAL_FIMMDA_SGYIELD_HISTORICAL_PLUGININTERFACE = 241,
            TERMINAL_LIBOR_HISTORICAL_PLUGININTERFACE = 242,
            TERMINAL_FEDAI_PREMIA_HISTORICAL_PLUGININTERFACE = 243,
            TERMINAL_FEDAI_VOL_CURVE_HISTORICAL_PLUGININTERFACE = 244,
            TERMINAL_FEDAI_REVAL_RATES_HISTORICAL_PLUGININTERFACE = 245,
            TERMINAL_FOREX_HISTORICAL_PLUGININTERFACE = 246,
            TERMINAL_TULLET_IRS_HISTORICAL_PLUGININTERFACE = 247,
            TERMINAL_FIMMDA_TBILL_BENCHMARK_PLUGININTERFACE = 248,
            TERMINAL_FIMMDA_ZCYC_HISTORICAL_PLUGININTERFACE = 249,
            TERMINAL_EQUITY_LIVEFEED_PLUGININTERFACE = 250,
            TERMINAL_DASHBOARD = 251,
            TERMINAL_FINETUNESTRATEGY = 252,
            TERMINAL_FOREX_FWD_RATE_CALCULATOR_HISTORICAL = 253,
            TERMINAL_MVP_CORPORATE_HEDGERATIO_CALCULATOR = 254,
            TERMINAL_NSE_INDEX_HISTORICAL_PLUGININTERFACE = 255,
            TERMINAL_BSE_INDEX_HISTORICAL_PLUGININTERFACE = 256,
            TERMINAL_FIMDAA_RATINGS_HISTORICAL_PLUGININTERFACE = 257,
            TERMINAL_NSE_WDM_HISTORICAL_PLUGININTERFACE = 258,
            TERMINAL_CURRENCY_DERIVATIVE_PRICER = 259,
            TERMINAL_CREDIT_RATING_HISTORICAL_PLUGININTERFACE = 260,
            TERMINAL_EQ_INTRADAY_BULK_DEAL_REPORT = 261,
            TERMINAL_LME_COMPOSITE_EVALUATION_REPORT = 262,
            TERMINAL_FOREX_EXCEL_DUMP_REPORT = 263,
            TERMINAL_EXPIRED_CONTRACT_CHART_KEY = 264,
            TERMINAL_MARKET_PROFILE_DATA = 265,
            TERMINAL_LME_CASH_PRICE_REPORT = 266,
            TERMINAL_LME_PROMPT_DATES_REPORT = 267,
            TERMINAL_EQ_PRE_MARKET_STATICTIC_DATA_MSG_CODE = 268,
            TERMINAL_LME_SUMMARY_REPORT = 269,
            TERMINAL_OPTION_STRATEGY = 270,
            TERMINAL_BSE_HISTORICAL_TURNOVER_PLUGININTERFACE = 271,
            TERMINAL_NSE_HISTORICAL_TURNOVER_PLUGININTERFACE = 272,
            TERMINAL_BSE_EQ_HISTORICAL_BETA_PLUGININTERFACE = 273,
            TERMINAL_NSE_EQ_HISTORICAL_BETA_PLUGININTERFACE = 274,
            TERMINAL_CCIL_NDSOM_SPREAD_ANALYSIS_REPORT = 275,
            TERMINAL_NSE_FAO_HISTORICAL_EOD = 276,
            TERMINAL_NCX_FAO_HISTORICAL_EOD = 277,
            TERMINAL_MCX_HISTORICAL_EOD = 278,
            TERMINAL_MVP_DII_TRADING = 279,
            TERMINAL_FAO_ALL_REPORT = 280,
            TERMINAL_EQ_ALL_REPORT = 281,
            TERMINAL_EQ_STOCK_TRENDS = 282,
            TERMINAL_DE_STOCK_TRENDS = 283,
            TERMINAL_EQ_PIVOT_POINT = 284,
            TERMINAL_DE_PIVOT_REPORT = 285,
            TERMINAL_MVP_BANKDEPOSIT_MCLR = 286,
            TERMINAL_MANDI_REPORT = 287,
            TERMINAL_GET_QUOTE_OI = 288,
            TERMINAL_EQ_CALL_AUCTION = 289,
            /// <summary>
            /// Zero-coupon fortnightly curves use the same segment order as 198 to 209 but start at
            /// 290. Code = 290 + segment, so PSU/FI is 293. The grid formula from 198 does not
            /// reach these.
            /// </summary>
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_BANKS_AN_FORTHNIGHTLY = 290,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_CORP_AN_FORTHNIGHTLY = 291,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_NBFC_AN_FORTHNIGHTLY = 292,
            TERMINAL_FIMMDA_ZC_YIELD_CURVE_PSU_FI_AN_FORTHNIGHTLY = 293,
            TERMINAL_BANK_DEPOSIT_RATE_SAVING_RATES = 294,
            TERMINAL_COMPOSITE_MANDI_REPORT = 295,
            TERMINAL_COMMODITY_OVERVIEW = 296,
            TERMINAL_MVP_CANDLE_STICK_PATTERNS = 297,
            TERMINAL_GLOBAL_INDICES_BENCHMARK = 298,
            TERMINAL_NSE_BULLISH_REPORT = 299,
            TERMINAL_EQUITIES_HALF_YEAR_GAINERS = 300,
            TERMINAL_EQUITIES_HALF_YEAR_GAINERS_BULLISH = 301,
            TERMINAL_FEDAI_NEW_REPORT = 302,
            TERMINAL_PRIMARY_ISSUANCES_REPORT = 303,
            TERMINAL_MUTUALFUND_DATA = 304,
            TERMINAL_OPTION_CHAIN_AT_THE_MONEY = 305,
            TERMINAL_OPTION_CHAIN_CHART = 306,
            TERMINAL_ROLLOVER_REPORT = 307,
            TERMINAL_TERMS_AND_CONDITIONS = 308,
            TERMINAL_FBIL_SEGMENT = 309,
            /// <summary>
            /// The separator before the value is a tab; the value is 310, next after 309.
            /// </summary>
            TERMINAL_COMMODITY_CANDLE_STICK_PATTERNS	= 310,
            TERMINAL_COLUMN_PREFERENCES = 311,
            TERMINAL_TOOLS_TICKER_AUDIO = 312,
            TERMINAL_FOREX_HOLIDAY_LIST = 313,
            TERMINAL_MUTUALFUND_NAV_NEW_REPORT = 314,
            TERMINAL_STATISTICAL_REPORT = 315,
            TERMINAL_MARKET_WIDE_OPEN_POSITION = 316,
            TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_GAINERS = 317,
            TERMINAL_NSEBSE_LAST15MIN_PRICE_ANALYSIS_TOP_LOSERS = 318,
            TERMINAL_OPTION_IV_AND_GREEKS = 319,
            /// <summary>
            /// The member is split across two lines; it still declares the single value 320.
            /// </summary>
            TERMINAL_OPTION_IV_AND_GREEKS_CHART
 = 320,
            TERMINAL_MF_AUM_PLUGININTERFACE = 321,
            TERMINAL_RSS_NEWS = 322,
            // The RSS news window (010) asks for its news list under this name: the RSS news code.
            MSG_CODE_NEWS_FILTER_REQUEST = TERMINAL_RSS_NEWS,
            TERMINAL_OPTION_OI_ANALYSIS = 323,
            TERMINAL_TI_COMMENTRY = 324,
            TERMINAL_BANGLADESH_REPORT_INFO = 325,
            /// <summary>
            /// Currently the highest code. A new message type takes 327 onward unless a free lower
            /// value is chosen deliberately.
            /// </summary>
            TERMINAL_DSE_INFO = 326,
            /// <summary>
            /// The names 005's debt and money windows send their requests under: each the code of its report above (RBI
            /// report, base rate, MCLR and its bank list (the deposit rate master), savings rates and their master, the
            /// bank deposit rates and their master, CCIL spread analysis, debt and money top gainers, top losers and volume
            /// toppers, the general feed report and its detail).
            /// </summary>
            BACINFO_REQUEST = TERMINAL_DEBTMONEY_RBI_REPORT,
            GET_DEBT_MONEY_SINGLE_BPLR = TERMINAL_DEBT_MONEY_BASERATE_REPORT_INFO,
            BANKDEPOSITRATE = TERMINAL_MVP_BANKDEPOSIT_MCLR,
            REPORTTYPE = TERMINAL_DEPOSIT_RATE_MASTER,
            GetBankDepositRates = TERMINAL_BANK_DEPOSIT_RATE_SAVING_RATES,
            GetMasterHistoricRequestV2 = TERMINAL_DEPOSIT_RATE_MASTER,
            MSG_CODE_BANK_DEPOSIT_RATES = TERMINAL_DEPOSIT_RATE_INFO,
            MSG_CODE_BANK_DEPOSIT_RATES_MASTER = TERMINAL_DEPOSIT_RATE_MASTER,
            SPREAD = TERMINAL_CCIL_NDSOM_SPREAD_ANALYSIS_REPORT,
            CCIL_RBI_TOP_OF_GAINERS_IS_TOUCHLINE_RESPONSE_MSG = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_TOP_GAINERS,
            REQ_DEBT_MONEY_TOP_LOSERS = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_TOP_LOSERS,
            CNFS_DEBT_SEg_DEBT_TOPPER_MSGCODE = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_VOLUME_TOPPERS,
            FIMM_MESSAGE = TERMINAL_GENERALFEED_REPORT,
            GENERAL_FEED_REPORT_DETAIL = TERMINAL_GENERALFEED_REPORT,
            CDR_MSG_CODE_MARKET_BENCHMARK_RATE = TERMINAL_MVP_BANKDEPOSIT_MCLR,
            // 005's LIBOR report: its rates (the debt and money benchmark rates) and its matrix view.
            INFO_FIMMDA_LIBOR_REPORT = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES,
            INFO_FIMMDA_LIBOR_MATRIX = TERMINAL_DEBTANDMONEY_LIBOR_MATRIX,
            // 005's debt market statistics.
            MSG_CODE_MDS_DEBTDATA_SECCURLIST_REQ = TERMINAL_DEBTMONEY_MARKETSTATICTICS_MSG_CODE,
            // 005's benchmark rates window: the FIMMDA reports it asks for, each the code of its report above (traded
            // spreads 159, average traded spreads 160, corporate bond benchmarks 161; the gilt spreads monthly 163-165/181,
            // daily and fortnightly 185-188; the yield curves monthly 202-205, fortnightly the other yield curve codes
            // 198-201 (its list offers no daily curve); the zero-coupon curves monthly 206-209, fortnightly 290-293; the CD
            // and CP dealt levels 194); its snapshot of the IBOR and debt rates the benchmark rates code (64), FBIL's the
            // FBIL code (309).
            FIMMDA_CORPORATEBONDS_TRADEDSPREADS = TERMINAL_FIMMDA_CORPORATE_BONDS_SPREADS_INFO,
            FIMMDA_CORPORATEBONDS_AVGTRADEDSPREADS = TERMINAL_FIMMDA_AVERAGE_TRADED_CORPORATE_BONDS_SPREADS_INFO,
            FIMMDA_CORP_BONDS_BENCHMARK = TERMINAL_FIMMDA_CORPORATE_BONDS_BENCHMARKS_INFO,
            FIMMDA_NBFC_SPREAD_FOR_CORPORATES = TERMINAL_FIMMDA_GILT_SPREAD_CORPORATE_INFO,
            FIMMDA_NBFC_SPREAD_FOR_NBFCS = TERMINAL_FIMMDA_GILT_SPREAD_NBFC_INFO,
            FIMMDA_NBFC_SPREAD_FOR_PSUS_FIS = TERMINAL_FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO,
            FIMMDA_NBFC_SPREAD_FOR_BANKS = TERMINAL_FIMMDA_GILT_SPREAD_BKS_INFO,
            FIMMDA_NBFC_SPREAD_FOR_CORPORATES_OTHERTYPES = TERMINAL_FIMMDA_GILT_SPREAD_CORPORATE_INFO_DAILY,
            FIMMDA_NBFC_SPREAD_FOR_NBFCS_OTHERTYPES = TERMINAL_FIMMDA_GILT_SPREAD_NBFC_INFO_DAILY,
            FIMMDA_NBFC_SPREAD_FOR_PSUS_FIS_OTHERTYPES = TERMINAL_FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO_DAILY,
            FIMMDA_NBFC_SPREAD_FOR_BANKS_OTHERTYPES = TERMINAL_FIMMDA_GILT_SPREAD_BKS_INFO_DAILY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_BANK = TERMINAL_FIMMDA_YIELD_CURVE_BANKS_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_CORP = TERMINAL_FIMMDA_YIELD_CURVE_CORP_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_NBFC = TERMINAL_FIMMDA_YIELD_CURVE_NBFC_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_PSUFIS = TERMINAL_FIMMDA_YIELD_CURVE_PSU_FI_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_BANK_FORTNITELY = TERMINAL_FIMMDA_YIELD_CURVE_BANKS_AN_DAILY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_CORP_FORTNITELY = TERMINAL_FIMMDA_YIELD_CURVE_CORP_AN_DAILY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_NBFC_FORTNITELY = TERMINAL_FIMMDA_YIELD_CURVE_NBFC_AN_DAILY,
            FIMMDAREPORTSREQUEST_YIELD_CURVES_PSUFIS_FORTNITELY = TERMINAL_FIMMDA_YIELD_CURVE_PSU_FI_AN_DAILY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_BANK = TERMINAL_FIMMDA_ZC_YIELD_CURVE_BANKS_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_CORP = TERMINAL_FIMMDA_ZC_YIELD_CURVE_CORP_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_NBFC = TERMINAL_FIMMDA_ZC_YIELD_CURVE_NBFC_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_PSUFIS = TERMINAL_FIMMDA_ZC_YIELD_CURVE_PSU_FI_AN_MONTHLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_BANK_FORTNITELY = TERMINAL_FIMMDA_ZC_YIELD_CURVE_BANKS_AN_FORTHNIGHTLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_CORP_FORTNITELY = TERMINAL_FIMMDA_ZC_YIELD_CURVE_CORP_AN_FORTHNIGHTLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_NBFC_FORTNITELY = TERMINAL_FIMMDA_ZC_YIELD_CURVE_NBFC_AN_FORTHNIGHTLY,
            FIMMDAREPORTSREQUEST_ZCYC_CURVES_PSUFIS_FORTNITELY = TERMINAL_FIMMDA_ZC_YIELD_CURVE_PSU_FI_AN_FORTHNIGHTLY,
            FIMMDACBBENCHMARKSREQUEST = TERMINAL_FIMMDA_CP_CD_DEALT_LEVEL,
            SNAPSHOT_Debt = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES,
            SNAPSHOT_Forex_SPOT = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES,
            SNAPSHOT_FBIL = TERMINAL_FBIL_SEGMENT,
            // The main program's (046) names: the terms-and-conditions acceptance (the code CFrmTermsAndConditions
            // reads them with), the forex holiday list, and the end-of-day histories of NSE F&O, NSE currency (NCX) and
            // MCX that its dated-column request asks per segment.
            TERMSANDCONDITION_ACCEPTANCE_REQ = TERMINAL_TERMS_AND_CONDITIONS,
            MESSAGE_CODE_GET_FOREX_HOLIDAYS = TERMINAL_FOREX_HOLIDAY_LIST,
            NSE_FAO_HISTORICAL_DATA_REQUEST = TERMINAL_NSE_FAO_HISTORICAL_EOD,
            NCX_FAO_HISTORICAL_DATA_REQUEST = TERMINAL_NCX_FAO_HISTORICAL_EOD,
            MCX_HISTORICAL_DATA_REQUEST = TERMINAL_MCX_HISTORICAL_EOD,
            // 005's most active window: its lists (CCIL, NSE WDM, BSE and NSE corporate bonds) the debt and money most
            // active code (60), the CD and CP dealt levels 194. A BSE corporate bond's detail has no code above: 328,
            // the next free one.
            INSTRUMENT_TYPE = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_MOST_ACTIVE,
            INSTRUMENT_LIST = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_MOST_ACTIVE,
            FIMMDA_DEBT_SYMBOL_MASTER = TERMINAL_FIMMDA_CP_CD_DEALT_LEVEL,
            INFOFEEDREQUEST = 328,
            // 029's strategy optimizer asks for a strategy's optimized values under the fine-tune strategy code (252).
            LOAD_STRATEGY_OPTIMIZED_VALUES = TERMINAL_FINETUNESTRATEGY,
            // 029's strategy report and screeners (price/volume performance and trends) ask for the scrips that pass
            // a condition under the strategy report code (191).
            QUERY_MODULE_SPOT_LTP_REQUEST = TERMINAL_STRATEGY_REPORT_MSG_CODE,
            /// <summary>
            /// The names the derivatives reports (021) send their requests under: each the code of its report above (all
            /// contracts and the index futures/options lists 19-31, 152-155, 221-222; puts 32-38, 148, 149, 223; calls
            /// 39-45, 150, 151, 224; most active underlyings 18; market statistics 102; turnover 167; put-call ratio 170;
            /// unusuals and crashers 174).
            /// </summary>
            DERIVATIVES_ALL_CONTRACTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_ALLCONTRACTS,
            DERIVATIVES_NIFTY50_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_FUTURES,
            DERIVATIVES_NIFTY50_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_OPTIONS,
            DERIVATIVES_NIFTY_NEXT50_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXNIFTY_JUNIOR_FUTURES,
            DERIVATIVES_NIFTY_NEXT50_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXNIFTY_JUNIOR_OPTIONS,
            DERIVATIVES_NIFTY_IT_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXIT_FUTURES,
            DERIVATIVES_NIFTY_IT_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNXIT_OPTIONS,
            DERIVATIVES_NIFTY_BANK_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_BANKNIFTY_FUTURES,
            DERIVATIVES_NIFTY_BANK_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_BANKNIFTY_OPTIONS,
            DERIVATIVES_NIFTY_100_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNX100_FUTURES,
            DERIVATIVES_NIFTY_100_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_CNX100_OPTIONS,
            DERIVATIVES_STOCK_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_STOCK_FUTURES,
            DERIVATIVES_STOCK_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_STOCK_OPTIONS,
            DERIVATIVES_NIFTY_MIDCAP50_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_MIDCAP_FIFTY_FUTURES,
            DERIVATIVES_NIFTY_MIDCAP50_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_NIFTY_MIDCAP_FIFTY_OPTIONS,
            DERIVATIVES_MINI_NIFTY_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_MINI_NIFTY_FUTURES,
            DERIVATIVES_MINI_NIFTY_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_MINI_NIFTY_OPYIONS,
            DERIVATIVES_MCXSX40_FUTURES = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_SX_40_FUTURE,
            DERIVATIVES_MCXSX40_OPTIONS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CONTRACTS_SX_40_OPTION,
            eNSE_ALL_CONTRACTS_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_ALL_CONTRACTS,
            eNSE_NIFTY50_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_NIFTY_PUTS,
            eNSE_NIFTY_NEXT50_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNXNIFTY_JUNIOR_PUTS,
            eNSE_NIFTYIT_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNXIT_PUTS,
            eNSE_NIFTYBANK_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_BANKNIFTY_PUTS,
            eNSE_NIFTY100_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_CNX100_PUTS,
            eNSE_NIFTY50STOCK_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_STOCK_PUTS,
            eNSE_NIFTY_MIDCAP_50_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_NIFTY_MIDCAP_FIFTY_PUTS,
            eNSE_MINI_NIFTY_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_MINI_NIFTY_PUTS,
            eMCXSE_SX40_PUTS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_SX_40_PUTS,
            MSG_ALL_CONTRACTS_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_ALL_CONTRACTS,
            MSG_NIFTY_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_NIFTY_CALLS,
            MSG_NIFTY_NEXT_50_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNXNIFTY_JUNIOR_CALLS,
            MSG_NIFTY_IT_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNXIT_CALLS,
            MSG_NIFTY_BANK_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_BANKNIFTY_CALLS,
            MSG_NIFTY100_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_CNX100_CALLS,
            MSG_STOCK_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_STOCK_CALLS,
            MSG_NIFTY_MIDCAP_50_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_NIFTY_MIDCAP_FIFTY_CALLS,
            MSG_MINI_NIFTY_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_CALLS_MINI_NIFTY_PUTS_STOCK_CALLS,
            MSG_MCX_SX_SENSEX_CALLS = TERMINAL_DERIVATIVES_MOST_ACTIVE_PUTS_SX_40_CALLS,
            FO_UNDERLYING_SNAPSHOT = TERMINAL_DERIVATIVES_MOST_ACTIVE_UDERLYINGS,
            DER_MARKET_STATISTCS = TERMINAL_FAO_MARKET_STATISTIC_DATA_MSG_CODE,
            GetDerivativesMarketTurnOver = TERMINAL_DERIVATIVES_MARKET_TURNOVER,
            PUTCALL_DETAIL_SNAP_REQ = TERMINAL_DERIVATIVE_CALL_PUT_RATIO,
            INFOFEED_UNUSUAL_CRASHER_SCRIPS_REQUEST = TERMINAL_DERIVATIVES_UNUSUALS_CRASHERS,
            /// <summary>
            /// The names 059's corporate-information windows send their requests under: each the code of the report it asks
            /// for above. The corporate fundamentals tabs: profile, directors, balance sheet, profit and loss (FT code, decimals
            /// and units), quarterly and full-year results (with the viewed years and, for a row's break-up, its parent id),
            /// share holding, ratios; their FillFilterCriteria groups the names the same way. The attachment of a BSE
            /// announcement has no code above: 327, the next free one.
            /// </summary>
            CFRM_COMPANY_PROFILE_INFO = TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE,
            SELECT_TICK_FEED_MARKET_INDICES_COMPANY_PROFILE = TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE,
            CFRM_BOARD_OF_DIRECTORS = TERMINAL_CORPORATEFUNDAMENTALS_BOARD_OF_DIRECTORS,
            SELECT_QUALITATIVE_HIST = TERMINAL_CORPORATEFUNDAMENTALS_BOARD_OF_DIRECTORS,
            CFRM_BALANCE_SHEET = TERMINAL_CORPORATEFUNDAMENTALS_BALANCE_SHEET,
            SELECT_QUALITATIVE_HIST_COMPANY_FINANCIALS_ANNUAL = TERMINAL_CORPORATEFUNDAMENTALS_BALANCE_SHEET,
            CFRM_PROFIT_AND_LOSS_ACCOUNT = TERMINAL_CORPORATEFUNDAMENTALS_PROFIT_AND_LOSS,
            SELECT_COMPANY_FINANCIALS = TERMINAL_CORPORATEFUNDAMENTALS_PROFIT_AND_LOSS,
            CFRM_QUATERLY_RESULT = TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS,
            CORPO_WORK_RESULT_QUATERLY = TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS,
            eCORP_INFO_WORKING_RESULT_CHILD_QUATERWISE = TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS,
            MESG_CODE_CORPINFO_WORKINGQTR = TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS,
            SELECT_QUALITATIVE_HIST_COMPANY_FINANCIALS_ANNUAL_SHAREHOLDING = TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS,
            CFRM_QUATERLY_FULLYEAR_RESULT = TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS,
            CORPO_WORK_RESULT_ANNUAL = TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS,
            eCORP_INFO_WORKING_RESULT_CHILD_YEARWISE = TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS,
            MESG_CODE_CORPINFO_WORKINGFY = TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS,
            SLELECT_FINANCY = TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS,
            CFRM_SHARE_HOLDING = TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN,
            eCORP_INFO_SHAREHOLDING_PATTERN_CHILD = TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN,
            SELECT_QUALITATIVE_HIST_COMPANY_FINANCIALS_QUARTERLY_SHARE_HOLDING = TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN,
            CFRM_FINANCIAL_RATIO = TERMINAL_CORPORATEFUNDAMENTALS_RATIO_CALCULATION,
            SELECT_INDIA_ECO_SYMBOL_COMPANYLOOKUP = TERMINAL_CORPORATEFUNDAMENTALS_RATIO_CALCULATION,
            MSGCODE_SCANWISE = TERMINAL_CORPORATEFUNDAMENTALS_SCREENER,
            COMPANY_SEARCH = TERMINAL_CREDIT_RATING_COMPANY_SEARCH,
            QRY_CORPORATE_ANNOUNCEMENTS = TERMINAL_BSE_ANNOUNCEMENTS,
            BSE_ANNOUNCEMENT = TERMINAL_BSE_ANNOUNCEMENTS_ONLINE,
            GET_CORPORATE_ANNOUNCEMENTS_ATTACHMENT = 327,
            MSGCODE_INFOFEED = TERMINAL_BOARD_MEETING_MSG_CODE,
            SEND = TERMINAL_BOOK_CLOSURE,
            WebGetBulkDeal = TERMINAL_BULK_DEALS,
            REQ_MODERATRING_INFO = TERMINAL_CREDIT_RATING,
            HBASEMSG_SEGMENT_INDICATOR_SEARCH = TERMINAL_FII_INVESTMENTS,
            TP_MSGCODE_NEW_GET_FII_DERIVATIVES_TRADING = TERMINAL_FIIS_DERIVATIVE_TRADES_MSG_CODE,
            IPO_OPEN_ISSUES = TERMINAL_IPO_OPEN_ISSUES,
            IPO_UPCOMING_ISSUES = TERMINAL_IPO_FORTHCOMING_ISSUES,
            IPO_CLOSED_ISSUES = TERMINAL_IPO_CLOSED_ISSUES,
            IPO_ISSUE_BIDDING = TERMINAL_IPO_ISSUE_BIDDING_DETAILS,
            IPO_COMPANY_DATA = TERMINAL_IPO_COMPANY_ISSUE_DETAILS,
            IPO_COMPANY_PROFILE = TERMINAL_IPO_COMPANY_PROFILE,
            MFINVESTMENTVIEW_REQUEST = TERMINAL_MF_INVESTMENTS,
            BSE_MSG_DII_TRADING_REQUEST = TERMINAL_MVP_DII_TRADING,
            /// <summary>
            /// The names the economic data windows (052) send their requests under: the India reports (WPI window: its
            /// indicators, FDI, GOI, IIP and supplementary reports) the ECOIND data code, the Global reports (CPI window)
            /// the US/world ECOIND code, and the event calendar its masters, events and an event's details.
            /// </summary>
            INDICATOR = TERMINAL_ECOIND_DATA_MSG_CODE,
            InfoFeedRequest = TERMINAL_ECOIND_DATA_MSG_CODE,
            INFOMSG_ECO_REQ = TERMINAL_ECOIND_DATA_MSG_CODE,
            IE_ECON_DATA_MSGCODE = TERMINAL_ECOIND_DATA_MSG_CODE,
            MIN_INDEX_CPI_FINANCIAL_YEAR_HISTORY_CHART = TERMINAL_ECOIND_DATA_MSG_CODE,
            GET_ECONDATA_REPORT_REQ = TERMINAL_USAECOIND_DATA_MSG_CODE,
            REQUEST_ECOIND_SINGLE_ROW = TERMINAL_USAECOIND_DATA_MSG_CODE,
            REQUEST_FOR_MASTER_EVENT_CALANDER = TERMINAL_EVENT_CALANDER_MASTERS,
            REQUEST_EVENT_CALANDER = TERMINAL_EVENT_CALANDER,
            REQUEST_EVENT_CALANDER_DETAILS = TERMINAL_EVENT_CALANDER_DETAILS,
            /// <summary>
            /// First argument of the BSE announcements' export check (with ModuleCode.EXCEL): the export privilege, as
            /// Privilege.EXPORT (19).
            /// </summary>
            EXCEL_EXPORT_FUNCTION = 19,
            // The main program's (046) data plug-in requests (CMDITerminalApp.LorvaDexWebServiceRequests.cs; the request's segment tells NSE/BSE
            // apart): each the code above of the same report where there is one (touchline, historical and index
            // historical plug-in codes, company profile, shareholding pattern, quarterly/full-year results, ratios, the
            // F&O quote with OI, the F&O EOD history, the MF touchline plug-in); the rest new codes from 329 up.
            GET_QUOTE = TERMINAL_NSE_EQ_TOUCHLINE_PLUGININTERFACE,
            GET_BSE_QUOTE = TERMINAL_BSE_EQ_TOUCHLINE_PLUGININTERFACE,
            GET_FNO_QUOTE = TERMINAL_GET_QUOTE_OI,
            GET_EQ_HISTORICAL = TERMINAL_HISTORICAL_PLUGININTERFACE,
            GET_BSE_HISTORICAL = TERMINAL_HISTORICAL_PLUGININTERFACE,
            GET_FNO_HISTORICAL = TERMINAL_NSE_FAO_HISTORICAL_EOD,
            GET_HISTORICAL_INDICES = TERMINAL_NSE_INDEX_HISTORICAL_PLUGININTERFACE,
            GET_MF_QUOTE = TERMINAL_MUTUALFUND_TOUCHLINEINFO_PLUGININTERFACE,
            GET_COMPANY_PROFILE = TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE,
            GET_BSE_COMPANY_PROFILE = TERMINAL_CORPORATEFUNDAMENTALS_COMPANY_PROFILE,
            GET_SHP = TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN,
            GET_FNO_SHP = TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN,
            GET_BSE_SHP = TERMINAL_CORPORATEFUNDAMENTALS_SHARE_HOLDING_PATTERN,
            GET_BSE_INTERIM_RESULTS = TERMINAL_CORPORATEFUNDAMENTALS_QUARTERLY_RESULTS,
            GET_BSE_ANNUAL_RESULTS = TERMINAL_CORPORATEFUNDAMENTALS_FULL_YEAR_RESULTS,
            GET_BSE_RATIOS = TERMINAL_CORPORATEFUNDAMENTALS_RATIO_CALCULATION,
            GET_SNAPSHOT = 329,
            GET_BSE_SNAPSHOT = 330,
            GET_INDICES_TODAYS_OPEN_CLOSE = 331,
            GET_CORP_ACTION = 332,
            GET_BSE_CORP_ACTION = 333,
            GET_EQ_VOLATILITY = 334,
            GET_BSE_VOLATILITY = 335,
            VOLATILITY = 336,
            GET_SUMMARY_RECO = 337,
            GET_FNO_SUMMARY_RECO = 338,
            GET_BSE_SUMMARY_RECO = 339,
            GET_FNO_SHP_PLEDGE = 340,
            GET_BSE_SHP_PLEDGE = 341,
            GET_BSE_FINANCIAL_SUMMARY = 342,
            GET_BSE_CLOSE_HIGH_LOW = 343,
            GET_SENSEX_FNO_QUOTE = 344,
            GET_MF_CURRENT = 345,
            GET_MF_HISTORICAL = 346,
            GET_FIMMDA_RATES = 347,
            GET_GRAPH_DATA = 348,
            // 046's other requests: the LIBOR and SIBOR report exports the benchmark rates code (64, as the LIBOR report's
            // INFO_FIMMDA_LIBOR_REPORT); the NSE F&O trading dates and contract list the codes their callers' notes give
            // (311, 276); the dated-column values, the currency symbol master and the portfolio / forex bhav dumps new codes.
            MSG_CODE_INDEX_INFO_REQUEST = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES,
            MSG_CODE_BENCHMARK_INFO_REQUEST = TERMINAL_DEBTANDMONEY_PRICE_ANALYSIS_BENCHMARK_RATES,
            TRADING_DATES = TERMINAL_COLUMN_PREFERENCES,
            ONLY_CONTRACT_WITHOUT_STRIKE_PRICE = TERMINAL_NSE_FAO_HISTORICAL_EOD,
            DATED_COLUMN_REQUEST = 349,
            COMPANY_MASTER_DATA = 350,
            WEB_SERVICE_DATA_REQUEST_BHAV = 351,
            WEB_SERVICE_DATA_REQUEST_BHAV_REPORT = 352
        }
        /// <summary>
        /// Second argument of the BSE announcements' export check: the Excel export action (5, as Privilege.EXPORT_EXCEL).
        /// </summary>
        public enum ModuleCode { EXCEL = 5 }
        /// <summary>
        /// Tags of the credit rating request's "|tag=value|" filter, in the order the window writes them. No file gives
        /// the numbers: 1 to 13 in that order.
        /// </summary>
        public enum FN_PARAM
        {
            FN_PARAM_USER_REQUEST = 1,
            FN_PARAM_SECID = 2,
            FN_PARAM_STARTDATE = 3,
            FN_PARAM_ENDDATE = 4,
            FN_PARAM_AMOUNTGRTERTHAN = 5,
            FN_PARAM_AMOUNTLESSTHAN = 6,
            FN_PARAM_AGENCYCODE = 7,
            FN_PARAM_RATINGCODE = 8,
            FN_PARAM_OUTLOOKCODE = 9,
            FN_PARAM_ACTIONCODE = 10,
            FN_PARAM_INSTTPYE = 11,
            FN_PARAM_FG_SECTORCODE = 12,
            FN_PARAM_PAGE_NUMBER = 13
        }
        /// <summary>
        /// Instrument of the credit rating request: equity (1, as InstrumentType.INSTRUMENT_TYPE_EQ).
        /// </summary>
        public enum EnumInstrumentType { EQUITY = 1 }
        /// <summary>
        /// Segment and instrument of the MF investments request: the economic indicators' segment (14, the segment the
        /// corporate fundamentals window sends) and its index instrument (1). No file gives them.
        /// </summary>
        /// <summary>
        /// Filter fields of the economic data windows' (052) requests: the ECOIND report section and the area/labour
        /// option of the WPI window's GOI, IIP and CPI requests, the instrument type of its indicator requests (handed
        /// to Convert.ToString as a number), and the report ids of the RBI REER and NEER requests. No file gives them.
        /// </summary>
        public enum ECOINDTags { ECOIND_SEGMENTID = 1, INFOMSG_AREAWISE_LABOURWISE = 2 }
        public static class PriceFieldCodes { public const int InstrumentType = 1; }
        public enum ReportIdentifier { RBI_REER_AND_NEER_MONTHLY_REPORT = 1, RBI_REER_AND_NEER_YEARLY_REPORT_REPORT = 2, RBI_REER_AND_NEER_36_MONTHLY_REPORT = 3, RBI_REER_AND_NEER_36_YEARLY_REPORT = 4 }
        public enum enumSegmentId { SEGMENT_ECONMERICINDICATOR = 14 }
        public enum enumInstrumentType { INSTRUMENT_INDEX = 1 }
    }
}
