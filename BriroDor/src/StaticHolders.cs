namespace BriroDor
{
    /// <summary>
    /// CExchSegment: names the main program reads as CExchSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CExchSegment
    {
        public const int TULLET = 1;
        public const int CME = 49;
        public const int DGCX = 10;
        public const int BSECOM = 69;
        public const int BSE = 3;
        public const int NSEL = 40;
        public const int NYMEX = 8;
        public const int INTL_FOREX = 12;
        public const int MUTUAL_FUND = 28;
        public const int ACE = 60;
        public const int USE = 36;
        public const int BURSAMALAYSIA = 50;
        public const int MCX = 2;
        public const int COMEX = 5;
        public const int FIMMDA = 26;
        public const int LIFFE = 54;
        public const int INSURANCE = 43;
        public const int BFX = 56;
        public const int CSE = 59;
        public const int PRECIOUSMETAL = 13;
        public const int CCIL = 24;
        public const int GBOT = 55;
        public const int GLOBAL_INDICES = 42;
        public const int SGX = 45;
        public const int MONEY_MARKET = 30;
        public const int NSECOM = 68;
        public const int NCDEX = 9;
        public const int SMX = 52;
        public const int ICE = 46;
        public const int CBOT = 48;
        public const int ECOIND = 38;
        public const int ICEX = 66;
        public const int FBIL = 67;
        public const int TPCONTRIBUTOR = 71;
        public const int LME = 7;
        public const int NSE = 4;
        public const int MCXSX_SEC = 70;
        public const int DCE = 57;
    }

    /// <summary>
    /// FieldIds: names the main program reads as FieldIds.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class FieldIds
    {
        public const int TEJI_L_SYMBOL = 1;
        public const int TEJI_F_FTCODE = 2;
        public const int TEJI_F_CLOSE_RATE = 3;
        public const int TEJI_F_LOW_RATE = 4;
        public const int TEJI_F_TRADED_VOLUME = 5;
        public const int TEJI_F_L1_BUYRATE = 6;
        public const int TEJI_F_OPEN_RATE = 7;
        public const int TEJI_F_UPPER_CIRCUIT_RATE_LIMIT = 8;
        public const int TEJI_F_COMEXFAOSYM = 9;
        public const int TEJI_F_NSESPOTIDXSYM = 10;
        public const int TEJI_F_STRIKE_PRICE_MULTIPLIER = 11;
        public const int TEJI_F_PRICE_MULTIPLIER = 12;
        public const int TEJI_F_LAST_TRADE_RATE = 13;
        public const int TEJI_F_PREVIOUS_CLOSE_RATE = 14;
        public const int TEJI_F_NET_CHANGE = 15;
        public const int TEJI_F_L1_BUYQTY = 16;
        public const int TEJI_L_INSTRUMENT = 17;
        public const int TEJI_F_LOWER_CIRCUIT_RATE_LIMIT = 18;
        public const int TEJI_F_LAST_TRADE_TIME = 19;
        public const int TEJI_F_STRIKE_PRICE = 20;
        public const int TEJI_F_TRADING_STATUS = 21;
        public const int TEJI_F_L1_SELLRATE = 22;
        public const int TEJI_F_SPOT_PRICE_UPDATE_TIMESTAMP = 23;
        public const int TEJI_F_OPEN_INTEREST = 24;
        public const int TEJI_F_L1_SELLQTY = 25;
        public const int TEJI_F_HIGH_RATE = 26;
        public const int TEJI_L_OPTION_TYPE = 27;
        public const int TEJI_F_EXCHANGE_CREATION_TIME = 28;
        public const int TEJI_L_MARKET_TYPE = 29;
        public const int TEJI_L_EXCHANGE_SYMBOL = 30;
        public const int TEJI_F_CONTRACT_EXPIRY = 31;
        public const int TEJI_F_PERCENT_CHANGE = 32;
        public const int TEJI_F_WEIGHTED_AVG = 33;
    }

    /// <summary>
    /// ErrorLogEnumerator: names the main program reads as ErrorLogEnumerator.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ErrorLogEnumerator
    {
        public const int ERRLOG_WARNING = 1;
    }

    /// <summary>
    /// ErrorLogEnum: names the main program reads as ErrorLogEnum.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ErrorLogEnum
    {
        public const int FILE_AND_DATABASE_ERROR = 1;
    }

    /// <summary>
    /// EnumTPThreadID: names the main program reads as EnumTPThreadID.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumTPThreadID
    {
        public const int THREAD_ID_DOWNLOAD_MASTERS_APP = 1;
    }

    /// <summary>
    /// TPCommon: names the main program reads as TPCommon.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPCommon
    {
        public const int EachRecord = 1;
        public const int Snapshot = 2;
        public const int DEB_Broadcast = 3;
        public const int MarketDepthSnapshot = 4;
        public const int DER_Broadcast = 5;
        public const int Market_Watch_Index = 6;
        public const int Market_Watch = 7;
    }

    /// <summary>
    /// Level: names the main program reads as Level.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Level
    {
        public const int ERROR = 1;
    }

    /// <summary>
    /// EnumExchangeType: names the main program reads as EnumExchangeType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumExchangeType
    {
        public const int FAO = 1;
        public const int EXCHANGE_TPCONTRIBUTOR_FOREX = 17; // the feed's contributors segment, as their scrip masters and touchlines carry it
        public const int CASH = 3;
        public const int COMMODITY = 4;
        public const int FUTURE = 5;
        public const int SPOT = 6;
        public const int EUROPEFAO = 7;
        public const int FOREXTDR = 8;
        public const int EUROPECOMMODITY = 9;
        public const int CURFAO = 1;
        public const int FXIDX = 1;
        public const int GENERALFEED = 47;
        public const int FOREX_MIFORPF = 10;
        public const int FINANCIALSPREAD = 11;
        public const int WORLD = 2;
        public const int CURIRD = 2;
        public const int FINANCIALFAO = 3;
        public const int FOREX_MIOIS = 12;
        public const int CROSSCURRENCY = 3;
        public const int COMMODITYSPREAD = 2;
        public const int COMMODITYFAO = 1;
    }

    /// <summary>
    /// CTPGlobalConstants: names the main program reads as CTPGlobalConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPGlobalConstants
    {
        public const int ERROR_TYPE_EXCLAMATION = 1;
        public const int TP_SDM_ADD = 2;
        public const int TP_TIT_NSE_EQ = 1;   // the equity types of an index portfolio's header (PredefinedPortFolioSearch, CMDITerminalApp.FAOPivotPointAndTechnicalSearch.cs): NSE's and BSE's 1, MCX-SX's 3
        public const int TP_IDENTIFIER_STOCK = 4;
        public const int TP_LEN_FIELD = 5;
        public const int TP_TC_NSE = 4;   // the feed's segment ids, as that header carries them (CSegmentCodes)
        public const int TP_TC_MCXSE = 34;
        public const int TP_TIT_NSE_FAO = 8;
        public const int TP_TC_BSE = 3;
        public const int TP_TIT_MCX_DER = 10;
        public const int TP_TIT_MCX_EQ = 3;
        public const int TP_IR_NEW = 12;
        public const int TP_TIT_BSE_EQ = 1;
    }

    /// <summary>
    /// ExceptionLogLevel: names the main program reads as ExceptionLogLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ExceptionLogLevel
    {
        public const int INFO_LOG = 1;
    }

    /// <summary>
    /// EnumReturnValue: names the main program reads as EnumReturnValue.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumReturnValue
    {
        public const int FAILURE = 1;
        public const int SUCCESS = 0;
    }

    /// <summary>
    /// EnumMessageDestination: names the main program reads as EnumMessageDestination.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMessageDestination
    {
        public const int LOG = 1;
    }

    /// <summary>
    /// CIFConstant: names the main program reads as CIFConstant.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CIFConstant
    {
        // Byte lengths of the feed's binary fields: the conversion code sizes its buffers and offsets with them
        // (Int16 MessageTag, then the Int32 record count).
        public const int BINARYSHORT = sizeof(short);
        public const int BINARYINTEGER = sizeof(int);
    }

    /// <summary>
    /// CControlBCastConstants: names the main program reads as CControlBCastConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CControlBCastConstants
    {
        // The market-watch add that replaces a scrip's other subscriptions, and the delete that re-adds what is left:
        // the exchanges' own form of it is the literal 3 (ProcessMCXFAOCntrlBCast / ProcessMCXFAODelBCastRequest), which
        // the market depth window's delete sends (CFrmMarketDepth.DeInitializeMarketDepth); not the fixed add's 1.
        public const int BCAST_TYPE_FIXED_INSTANCE_WITH_PROVIDER_KEY = 3;
        public const int CNTRL_BCAST_FIXED_EXIST = 2;
        public const int CNTRL_BCAST_FIXED_DEL = 3;
        public const int CNTRL_BCAST_NON_FIXED_EXIST = 51;
        public const int MAXIMUM_SCRIP_TO_SEND_PER_MESSAGE = 50;
    }

    /// <summary>
    /// E_ErrorLevel: names the main program reads as E_ErrorLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_ErrorLevel
    {
        public const int EL_CRITICAL = 1;
    }

    /// <summary>
    /// MsgLogLevel: names the main program reads as MsgLogLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MsgLogLevel
    {
        public const int ERROR_MSG = 1;
    }

    /// <summary>
    /// FeedLoggingLevel: names the main program reads as FeedLoggingLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class FeedLoggingLevel
    {
        public const int LOG_MAJOR = 1;
    }

    /// <summary>
    /// En_MessageBox_ConstValue: names the main program reads as En_MessageBox_ConstValue.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class En_MessageBox_ConstValue
    {
        public const int MESSAGE_ERROR_FROM_CALLED_FUNCTION = 1;
    }

    /// <summary>
    /// UIConstants: names the main program reads as UIConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class UIConstants
    {
        public const int GLOBAL_VALUE = 1;
        public const int MARKET_DEPTH_INVOCATION_FROM_MARKET_WATCH = 2;
        public const int EQUITY_INSTRUMENT_ID = 1; // the MCX-SE F&O touchline's instrument type (CMDITerminalApp.MCXSEDERTouchlineFAOCntrlBCast.cs's "//1", TickerPlant_MCX_SE's key)
        public const int FIXED_SCRIP_INVOCATION_REQ_FROM_MARKET_WATCH = 4;
        public const int FIXED_VALUES_INSTANCE = 5;
        public const int NONFIXED_INSTANCES_ALLOWED = 6;
        // CheckForExpiry's f_nActive: 1 active, 0 expired
        public const int SCRIP_ACTIVE = 1;
        public const int SCRIP_IN_EXPIRED = 0;
        public const int FIXED_VALUE_INSTANCES_ALLOWED = 9;
        public const int MCXSESPLUS_FIXED_BCAST_REQ = 10;
        public const int MCXSESPLUS_TICKWATCH_BCAST_REQ = 11;
    }

    /// <summary>
    /// EnErrorIndication: names the main program reads as EnErrorIndication.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnErrorIndication
    {
        public const int LEVEL_INFORMATIONAL = 1;
    }

    /// <summary>
    /// CTPCommonErrors: names the main program reads as CTPCommonErrors.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCommonErrors
    {
        public const int TICKERPLANT_ERROR = 1;
    }

    /// <summary>
    /// CSegments: names the main program reads as CSegments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSegments
    {
        public const int BCAST_TERMINALAPP = 1;
        public const int SEGMENT_BSE = 3;
        public const int SEGMENT_MCX = 2;
        public const int SEGMENT_GBOT = 55;
        public const int SEGMENT_NCDEX = 9;
        public const int SEGMENT_BFX = 56;
        public const int SEGMENT_MCX_SX = 34;
        public const int SEGMENT_CSE = 59;
        public const int SEGMENT_NSE = 4;
        public const int SEGMENT_CCIL = 24;
    }

    /// <summary>
    /// ErrorMessageType: names the main program reads as ErrorMessageType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ErrorMessageType
    {
        public const int BUG = 3;
    }

    /// <summary>
    /// CHelperFunctions: names the main program reads as CHelperFunctions.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CHelperFunctions
    {
        public const int LOG_LEVEL_ONE = 1;
    }

    /// <summary>
    /// EnumErrorLogFlags: names the main program reads as EnumErrorLogFlags.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumErrorLogFlags
    {
        public const int CRITICAL = 1;
    }

    /// <summary>
    /// CTerminalGlobals: names the main program reads as CTerminalGlobals.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTerminalGlobals
    {
        // ICE's segment (46) and the ICE Europe futures' instrument type (3), as TickerPlant_ICE keys them
        public const int SEGMENT_ID_ICEEUROPEFAO = 46;
        public const int INSTRUMENT_TYPE_INDEX_OR_COMMODITY = 3;
        public const int ICEEUROPE_CONNECTION_NO = 1;
        public const int WINDOW_NAME_GENERAL = 2;
        public const int SEGMENT_ID_ICE_FUTURES = 46;
        // the market watch's (fixed) control-broadcast type, as the monitor counts it
        public const int MARKET_WATCH = TickerPlant_Common.CConstants.CONTROL_BCAST_ADD;
        public const int WINDOW_NAME_CONTROL_BCAST = 4;
    }

    /// <summary>
    /// CSegmentCodes: names the main program reads as CSegmentCodes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSegmentCodes
    {
        public const int NSE = 4;
        public const int MCXSX = 34;
        public const int BSE = 3;
        public const int MCXSXEQ = 3;   // MCX-SX equity (015 INFOFEED_MCXSE_EQ_INST), the instrument PredefinedPortFolioSearch expands
        public const int NSEEQINDEX = 1;   // an NSE index portfolio's member stocks, as PredefinedPortFolioSearch expands them
        public const int MCXCE = 3;
        public const int MCXFOIDX = 4;
        public const int NSEFUT = 213;
    }

    /// <summary>
    /// CGlobalErrorCode: names the main program reads as CGlobalErrorCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGlobalErrorCode
    {
        public const int ERROR_WARNING = 1;
    }

    /// <summary>
    /// CGeneralConstants: names the main program reads as CGeneralConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGeneralConstants
    {
        public const int NORMAL_MKT = 102;
        public const int TIME_TO_WAIT_ON_SLEEP_OVER_BROADCAST_UPDATES = 1;
        public const int MAX_UPDATES_TO_BROADCAST_PER_ITERATION = 2;
        public const int COMN_CHAR26_SIZE = 101;
        public const int COMN_CHAR41_SIZE = 11;
        public const int COMN_CHAR65_SIZE = 101;
        public const int COMN_CHAR11_SIZE = 11;
        public const int COMN_CHAR21_SIZE = 21;
        public const int BCAST_MW_SCRIPS = 3;
    }

    /// <summary>
    /// Segment_Ids: names the main program reads as Segment_Ids.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Segment_Ids
    {
        public const int NSEFAO = 4; // the feed's NSE (CMDITerminalApp.NewsHeadlineFilterFromQuickWatch.cs's key segment and expiry checks)
        public const int MCX = 2;
        public const int COMEX = 5;
        public const int NCDEX = 9;
        public const int NYMEX = 8;
        public const int ECOIND = 38;
        public const int BSE = 3;
    }

    /// <summary>
    /// Enums: names the main program reads as Enums.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enums
    {
        public enum SegmentName
        {
            NSE = 4,
            MCXSX = 34,
            MCX = 2,
            NCDEX = 9
        }
        public enum CheckContractType
        {
            NSE = 0,
            MCXSX = 1,
            MCX = 2,
            NCDEX = 3
        }
        public enum MCXSXInstrument
        {
            FUTCUR = 0
        }
        public enum MessageType
        {
            ERROR = 0
        }
        public enum NCDEXInstrument
        {
            FUTCOM = 0
        }
        public enum MCXInstrument
        {
            FUTCOM = 0
        }
        public enum NSEInstrument
        {
            FUTIDX = 0
        }
    }

    /// <summary>
    /// CFileLogWriter: names the main program reads as CFileLogWriter.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CFileLogWriter
    {
        public const int LOG_MODE_DATE_TIME = 1;
    }

    /// <summary>
    /// ModuleCodes: names the main program reads as ModuleCodes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ModuleCodes
    {
        public const int DOWNLOAD_MASTERS = 1;
    }

    /// <summary>
    /// LogErrorSeverity: names the main program reads as LogErrorSeverity.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LogErrorSeverity
    {
        public const int SEVERITY_MEDIUM = 1;
    }

    /// <summary>
    /// EnumMandatoryFields: names the main program reads as EnumMandatoryFields.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMandatoryFields
    {
        public const int FIELD_ID_MSG_LENGTH = 1;
        public const int FIELD_ID_ALTERNATE_STATES = 2;
        public const int FIELD_ID_TIMESTAMP = 3;
        public const int FIELD_ID_BROADCAST_SEQ_NO = 4;
        public const int FIELD_ID_INTERNAL_SEGMENT_NO = 5;
        public const int FIELD_ID_ACTION_TYPE = 6;
        public const int FIELD_ID_INSTRUMENT_TYPE = 7;
        public const int FIELD_ID_MESSAGE_CATEGORY = 8;
        public const int FIELD_ID_TIMESTAMP_IN_EPOCH = 9;
        public const int FIELD_ID_UPDATE_FLAG = 10;
    }

    /// <summary>
    /// ELogLevel: names the main program reads as ELogLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ELogLevel
    {
        public const int ELOGLEVEL_CONFIGURATION = 1;
    }

    /// <summary>
    /// EErrorLogKind: names the main program reads as EErrorLogKind.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EErrorLogKind
    {
        public const int ERROR_STATUS_TERMINATE = 1;
    }

    /// <summary>
    /// EnumErrLevel: names the main program reads as EnumErrLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumErrLevel
    {
        public const int CRITICAL = 1;
    }

    /// <summary>
    /// ConstCommonFeed: names the main program reads as ConstCommonFeed.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstCommonFeed
    {
        public const int FROM_FEED = 1;
        public const int CONNECTION_OPEN = 2;
        public const int CONTROL_BCAST_FIXED = 1;
        public const int MAX_ITEM_COUNT_TO_PROCESS_AT_A_TIME_IN_BACKGROUND = 4;
        public const int SLEEP_INTERVAL_FOR_SOME_OPERATIONS_TO_DO_IN_BACKGROUND = 5;
        public const int FXIDXBCAST_NEED_TOUCHLINE = 6;
    }

    /// <summary>
    /// CGeneralFeedStructure: names the main program reads as CGeneralFeedStructure.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGeneralFeedStructure
    {
        public const int MAX_SYMBOL_NAME_SIZE = 11;
        public const int REFERENCE_RATE_MSG_REC_TYPE = 12;
        public const int MAX_SYMBOL_LONG_DESC_SIZE = 1;
        public const int MAX_SHORT_SYMBOL_NAME_SIZE = 2;
        public const int MAX_CMP_NAME_SIZE = 3;
        public const int MONEY_MARKETS_MSG_REC_TYPE = 4;
        public const int MAX_SOURCE_SHORT_NAME_SIZE = 5;
        public const int MAX_RATING_SIZE = 6;
        public const int MAX_SOURCE_NAME_SIZE = 7;
    }

    /// <summary>
    /// Exchanges: names the main program reads as Exchanges.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Exchanges
    {
        public const int CBOT = 48;
        // the feed's SMX (52) and LIFFE (54) segments (CMDITerminalApp.LIFFEFAOTouchlineSMXFAOBCast.cs's requests, privilege and expiry checks)
        public const int e_SMX_FAO = 52;
        public const int e_L_IFFE = 54;
    }

    /// <summary>
    /// CSegmentAndInstrumentInfo: names the main program reads as CSegmentAndInstrumentInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSegmentAndInstrumentInfo
    {
        public const int CASH_INSTRUMENT_TYPE = 1;
        public const int MUTUALFUND_SEGMENT_ID = 28;
        public const int GBOTFAO_SEGMENT_ID = 55;
    }

    /// <summary>
    /// TerminalFlags: names the main program reads as TerminalFlags.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TerminalFlags
    {
        public const int CURRENT_DAY_FILE = 1;
        public const int SECOND_DAY_FILE = 2;
        public const int THIRD_DAY_FILE = 3;
        public const int FOURTH_DAY_FILE = 4;
        public const int SIXTH_DAY_FILE = 5;
        public const int FIFTH_DAY_FILE = 6;
        public const int FIRST_DAY_FILE = 7;
    }

    /// <summary>
    /// E_WindowCreationFlag: names the main program reads as E_WindowCreationFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_WindowCreationFlag
    {
        public const int WCF_NORMAL = 1;
    }

    /// <summary>
    /// ConstNMCE: names the main program reads as ConstNMCE.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstNMCE
    {
        public const int segment_id_NMCE = 15;
        public const int SIZEOF_SYMBOL = 11;
        public const int instrument_type_NORMAL_MARKET_FAO = 2;
        public const int MAX_BCAST_CONTROL_RECORDS = 50;
        public const int SIZEOF_OPTION_TYPE = 3;
    }

    /// <summary>
    /// CFileLogInfo: names the main program reads as CFileLogInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CFileLogInfo
    {
        public enum enumFileLogType
        {
            FILE_LOG_TYPE_CRITICAL = 0
        }
    }

    /// <summary>
    /// RetMasterFlag: names the main program reads as RetMasterFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class RetMasterFlag
    {
        public const int FTP_Download = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
        public const int No_Download = 2;
    }

    /// <summary>
    /// CTerminalGlobalInfo: names the main program reads as CTerminalGlobalInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTerminalGlobalInfo
    {
        public const int PREDEFINSTRUMENT_EQUITY = 1;
        // the portfolio header's segments (CMDITerminalApp.BarReversalStockTrendAnnouncementSearch.cs): the feed's BSE (3) and NSE (4); the "MCX" branch reads the MCX-SE
        // index store, so MCX-SX (34)
        public const int BSE_PREDEFINDEX_SEGMENT = 3;
        public const int MCX_PREDEFINDEX_SEGMENT = 34;
        public const int NSE_PREDEFINDEX_SEGMENT = 4;
    }

    /// <summary>
    /// CMessages: names the main program reads as CMessages.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMessages
    {
        public enum EnumInstrumentTypeCommodity_IN_MCX
        {
            // the MCX index instrument types (the tool bar's MCXCOMDEX request: MCXFUTINST 1; the spot index 2)
            ENUM_IT_COMMODITY_IN_DEL_MCX_OPEN = (int)TickerPlant_Common.InstrumentType.MCXFUTINST,
            ENUM_IT_COMMODITY_IN_OPT_MCX_OPEN = (int)TickerPlant_Common.InstrumentType.MCXSPOTINST
        }
        public enum EnumMessageCodesCommodity_IN_MCX
        {
            ENUM_MSGCODE_COMMODITY_IN_DEL_MCX_INDEX_BCAST = (int)TickerPlant_MCX.CMCXConstants.TerminalMCXMsgTypes.TERMINAL_MCX_INDEX_MSG_CODE, // the code CTickerPlantMCXIndex reports
            ENUM_MSGCODE_COMMODITY_IN_OPT_MCX_INDEX_BCAST = 1
        }
        public enum EnumInstrumentTypeIN_BSE
        {
            ENUM_IT_IN_BSE_EQ_OPEN = 1 // the feed's BSE instrument type of its index message (ConvertBroadcastMessage, Joins.cs)
        }
        public enum EnumInstrumentTypeFX_IN_INTL_FOREX
        {
            ENUM_IT_FX_IN_INTL_FOREX_SPOT = (int)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_SPOT // the tool bar's segment 17 (contributors) case
        }
        public enum EnumMessageCodesIN_CCIL
        {
            ENUM_MSGCODE_IN_CCIL_RBI_NDSOM_TOUCHLINE = (int)TickerPlant_CCIL.CCCILConstants.InfoFeedCCILMsgCode.INFOFEED_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE
        }
        public enum EnumInstrumentTypeIN_NYMEX
        {
            ENUM_IT_IN_NYMEX_FAO_OPEN = 1 // NYMEX futures, as the tool bar's request (LORVADEX_INSTRUMENT_TYPES.STOCKS) names them
        }
        public enum EnumMessageCodesCommodity_IN_MCX_SX
        {
            ENUM_MSGCODE_COMMODITY_IN_MCX_SX_INDEX_BCAST = 2 // the code CTickerPlantMCXSEIndex reports (015), as CMDITerminalApp.CallBackOnMainThread.cs hands it on
        }
        public enum EnumInstrumentTypeCommodity_IN_MCX_SX
        {
            ENUM_IT_COMMODITY_IN_MCX_SX_FUT_OPEN = 3 // the instrument type CTickerPlantMCXSEIndex reports (015)
        }
        public enum EnumInstrumentTypeIN_CCIL
        {
            ENUM_IT_IN_CCIL_WI_OPEN = (int)TickerPlant_CCIL.CCCILConstants.InfoFeedCCILInstrumentTypes.INFOFEED_CCIL_RBI_NDS_OM_INST
        }
        public enum EnumInstrumentTypeIN_COMEX
        {
            ENUM_IT_IN_COMEX_FAO_OPEN = (int)TickerPlant_COMEX.CCOMEXConstants.InfoFeedCOMEXInstrumentTypes.INFOFEED_COMEX_FAO_INST
        }
        public enum EnumInstrumentTypeIN_NSE
        {
            ENUM_IT_IN_NSE_EQ_OPEN = 1 // the feed's NSE equity instrument type of its index message (ConvertBroadcastMessage, Joins.cs, CMDITerminalApp.CallBackOnMainThread.cs)
        }
        public enum EnumMessageCodesIN_BSE
        {
            ENUM_MSGCODE_IN_BSE_EQ_INDICES_INFO = 3 // the BSE index message's code as ConvertBroadcastMessage takes it (Joins.cs, CMDITerminalApp.CallBackOnMainThread.cs)
        }
    }

    /// <summary>
    /// CInfoFeedNCDEXFAOMessageCode: names the main program reads as CInfoFeedNCDEXFAOMessageCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedNCDEXFAOMessageCode
    {
        public const int NCDEXFAO_TOUCHLINE_CONTROLBCASTREQ_MAX_SIZE = 50;
        public const int SYMBOL_SIZE = 11;
        public const int INSTRUMENT_SIZE = 7;
        public const int OPTIONTYPE_SIZE = 3;
        public const int CONTROL_BCAST_NCDEXFAO_TOUCHLINE_R = 1;
        public const int CONTROL_BCAST_NCDEXFAO_TOUCHLINE_D = 2;
    }

    /// <summary>
    /// CErrorHandler: names the main program reads as CErrorHandler.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CErrorHandler
    {
        public const int INFO = 1;
        public const int ERROR_SUCCESS = 0;
    }

    /// <summary>
    /// Enum_ControlBCastType: names the main program reads as Enum_ControlBCastType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_ControlBCastType
    {
        public const int Fixed_Scrip = 1;
        // the market watch's (fixed) control-broadcast type, as the monitor counts it
        public const int MARKETWATCH = TickerPlant_Common.CConstants.CONTROL_BCAST_ADD;
    }

    /// <summary>
    /// CInstruments: names the main program reads as CInstruments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInstruments
    {
        public const int INSTRUMENT_INDICES = 1;
        public const int INSTRUMENT_SPOT_INDICES = 2;
        public const int INSTRUMENT_EQUITY_INDICES = 3;
    }

    /// <summary>
    /// Exchange_Segment_Instrument_MarketWatch_Mode: names the main program reads as Exchange_Segment_Instrument_MarketWatch_Mode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Exchange_Segment_Instrument_MarketWatch_Mode
    {
        // the instrument types of the scrip keys that the quick watch's key builder (CMDITerminalApp.NewsHeadlineFilterFromQuickWatch.cs) makes, as the feed's
        // touchlines carry them (the parts' InfoFeed*InstrumentTypes: NSE equity 1; MCX futures 1, spot 2; NCDEX F&O 1,
        // spot 2; COMEX F&O 1); NSE F&O and ECOIND keys take the scrip's own, NYMEX's part names none
        public const int BSE_Equity = 1;
        public const int COMEX_FUTCOM = 1;
        public const int NYMEX_FUTCOM = 3;
        public const int MCX_FUTCOM = 1;
        public const int NCDEX_SPOT = 2;
        public const int MCX_SPOT = 2;
        public const int NCDEX_FUTCOM = 1;
        public const int NSE_FUTCOM = 7;
        public const int ECOIND_WORLD = 8;
        public const int NSE_Equity = 1;
        public const int ECOIND_INDIAN = 10;
    }

    /// <summary>
    /// CTickerPlantSegments: names the main program reads as CTickerPlantSegments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTickerPlantSegments
    {
        public const int GENERAL = 47; // the feed's general feed segment
    }

    /// <summary>
    /// CSegmentSubsegment: names the main program reads as CSegmentSubsegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSegmentSubsegment
    {
        public const int NYMEX = 8;
        public const int BFX = 56;
        public const int GBOT = 55;
        public const int DGCX = 10;
        public const int CBOT_USE = 1;
        public const int CME_USE = 2;
        public const int COMEX = 5;
        public const int CROMS = 8;
        public const int SMX = 52;
        public const int RBIDSOM = 3;
    }

    /// <summary>
    /// CGlobals: names the main program reads as CGlobals.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGlobals
    {
        // the control-broadcast monitor's answers (IsKeyExistForFixedBCast, IsLastInstancesForFixedBCast: 0 / 1)
        public const int NO = 0;
        public const int FALSE = 0;
        public const int YES = 1;
        public const int CONNECTION_OPEN = 3;
        public const int TP_MAX_ICEEUROPE_FUTURE_REQ_PROFILES = 50;
    }

    /// <summary>
    /// CGeneralFlags: names the main program reads as CGeneralFlags.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGeneralFlags
    {
        public const int UPDATE_RECORD = 1;
        public const int DATE_FOUND = 2;
        public const int INSTRUMENT_FOUND = 3;
    }

    /// <summary>
    /// Tullett_UI: names the main program reads as Tullett_UI.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Tullett_UI
    {
        public const int TULLETT_MM_INST = 1;
        public const int TULLETT_FXOPTION_INST = 2;
        public const int TULLETT_FOREX_FORWARD_INST = 3;
        public const int TULLETT_FOREX_SPOT_INST = 4;
        public const int TULLETT_BOND_INST = 5;
    }

    /// <summary>
    /// TicketPlant_SGX: names the main program reads as TicketPlant_SGX.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TicketPlant_SGX
    {
        public static class TicketPlant_SGXConstants
        {
            public const int PRIV_SGXFAO_TOUCHLINE_REQ = 1;
            public const int SEGMENTID_SGXFAO = 2;
            public const int MSGCODE_ADD_CNTRLBCAST_SGXFAO_TOUCHLINE = 3;
            public const int MAX_SYMBOL = 21;
            public const int MSGCODE_DEL_CNTRLBCAST_SGXFAO_TOUCHLINE = 4;
        }
    }

    /// <summary>
    /// TPToken: names the main program reads as TPToken.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPToken
    {
        public const int SEGMENT_ID_COMMODITY = 1;
        public const int SEGMENT_ID_CURRENCY = 2;
    }

    /// <summary>
    /// Enum_TickerPlant_Segments: names the main program reads as Enum_TickerPlant_Segments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_TickerPlant_Segments
    {
        // the feed's segments, as the index watch (CMDITerminalApp.IndexWatchBCastRequests.cs ProcessBCast) puts them in the index request: MCX 2 (its
        // literal), MCX-SX 34, BSE 3, NSE 4, NCDEX 9
        public const int MCXFAO = 2;
        public const int MCXSE = 34;
        public const int BSE = 3;
        public const int NSEFAO = 4;
        public const int NCDEXFAO = 9;
        public const int CSE = 59;
    }

    /// <summary>
    /// ENUMExchange: names the main program reads as ENUMExchange.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ENUMExchange
    {
        public const int MCX = 2;
        public const int NCDEX = 9;
        public const int NSE_CURR = 35;
        public const int NSE = 4;
        public const int MCX_SX = 34;
    }

    /// <summary>
    /// ConstCBOT: names the main program reads as ConstCBOT.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstCBOT
    {
        public const int instrument_type_NORMAL_MARKET_FX = 1;
        public const int MAX_BCAST_CONTROL_RECORDS = 50;
        public const int segment_id_CBOT_FX_IDX = 48;
        public const int SIZEOF_SYMBOL = 11;
    }

    /// <summary>
    /// InterfaceIds: names the main program reads as InterfaceIds.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InterfaceIds
    {
        public const int InterfaceId_UI = 1;
        public const int InterfaceId_Broadcast = 2;
    }

    /// <summary>
    /// InstrumentTypes: names the main program reads as InstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentTypes
    {
        public const int CURr = 3;
        public const int FUTURES = 2;
        public const int QM_MOV_AVG = 1;
    }

    /// <summary>
    /// E_TickerPlantSegmentID (E_LorvaDexSegmentID in the first form of the callers; written under its TickerPlant form): names the main program reads as E_TickerPlantSegmentID.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_TickerPlantSegmentID
    {
        public const int SEGMENTID_TULLETT_MM = 41;
        public const int SEGMENTID_FIMMDA = 26;
    }

    /// <summary>
    /// CTPCNSEConstants: names the main program reads as CTPCNSEConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCNSEConstants
    {
        // the instrument types as the quick watch bar lists them for NSE (CLorvaDexSegmentAllowed.GetInstrumentTypes,
        // Common's CTerminalConstants.LORVADEX_INSTRUMENT_NSE_*)
        public const string strNSEINSTRUMENTTYPEPREFERENCE = "PREFERENCE";
        public const string strNSEINSTRUMENTTYPEFANDO = "F&O";
        public const string strNSEINSTRUMENTTYPEWDM = "WDM";
        public const string strNSEINSTRUMENTTYPECORPBOND = "CORP BOND";
        public const string strNSEINSTRUMENTTYPESPREAD = "SPREAD";
        public const string strNSEINSTRUMENTTYPEEQUITY = "EQUITY";
        public const string strNSEINSTRUMENTTYPEDEBENTURES = "DEBENTURES";
        public const string strNSEINSTRUMENTTYPEDEBT = "DEBT";
        public const string strNSEINSTRUMENTTYPEWARRANTS = "WARRANTS";
    }

    /// <summary>
    /// TickerPlantSegmentId: names the main program reads as TickerPlantSegmentId.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TickerPlantSegmentId
    {
        public const int SEGMENTID_INTL_FOREX = 12;
    }

    /// <summary>
    /// NSESegmentConstants: names the main program reads as NSESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSESegmentConstants
    {
        public const int MSSMS_ID_EQ_MS = 1;
        public const int MSSMS_ID_CD_MS = 2;
        public const int MSSMS_ID_FAO_MS = 3;
        public const int MSSMS_ID_WDM_MS = 4;
    }

    /// <summary>
    /// InstrumentSegment: names the main program reads as InstrumentSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentSegment
    {
        public const int E_COMMODITY_SEGMENT_FOREX = 1;
        public const int E_COMMODITY_SEGMENT_GLOBAL_INDICES = 2;
    }

    /// <summary>
    /// EnumNSECMSegment: names the main program reads as EnumNSECMSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumNSECMSegment
    {
        public const int EQ = 4;
        public const int FO = 5;
        public const int IDX = 3;
    }

    /// <summary>
    /// EnumMCXSXSegment: names the main program reads as EnumMCXSXSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMCXSXSegment
    {
        public const int EQ = 2;
        public const int FO = 3;
        public const int CD = 1;
    }

    /// <summary>
    /// E_InstrumentType: names the main program reads as E_InstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_InstrumentType
    {
        public const int INSTRUMENT_TYPE_FXOPIONS = 1;
        public const int INSTRUMENT_TYPE_FXMMDEL = 2;
    }

    /// <summary>
    /// CTullett: names the main program reads as CTullett.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTullett
    {
        public static class MsgCode
        {
            public const int BOND = 1;
            public const int TREASURY_BILL = 2;
            public const int FOREX_FORWARD = 3;
            public const int FOREX_SPOT = 4;
            public const int MM_BOND = 5;
            public const int INTER_BANK = 6;
            public const int FX_OPTION = 7;
            public const int FX_SWAP = 8;
        }
    }

    /// <summary>
    /// CTickerPlantInstruments: names the main program reads as CTickerPlantInstruments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTickerPlantInstruments
    {
        public const int GEN_REFRATE = 4; // the general feed's RBI reference rates (CMDITerminalApp.CheckPortfolioIntegrity.cs keys them (47, 4))
        public const int GEN_MONEY_MARKETS = 2;
    }

    /// <summary>
    /// CLowLatencySocketConst: names the main program reads as CLowLatencySocketConst.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CLowLatencySocketConst
    {
        public const int CLOW_LATENCY_TOUCHLINE_SCRIP = 1;
    }

    /// <summary>
    /// CCommonErrorCodes: names the main program reads as CCommonErrorCodes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCommonErrorCodes
    {
        public const int UNEXPECTED_ERROR = 1;
    }

    /// <summary>
    /// CCommandCodes: names the main program reads as CCommandCodes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCommandCodes
    {
        public const int INFOFEED_CRITICAL_DATA_CHANNEL = 1;
        public const int SERVER_BROADCAST = 2;
        public const int GENERAL_FEED_CNTRL_BCAST_MSG = 3;
        public const int GENERAL_FEED_DEL_BCAST_MSG = 4;
    }

    /// <summary>
    /// BSE_MsgCode_Constants: names the main program reads as BSE_MsgCode_Constants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BSE_MsgCode_Constants
    {
        public enum INSTRUMENT_TYPE
        {
            EQ = 1 // the feed's BSE equity (the portfolio header of CMDITerminalApp.TrendAndAnnouncementPredefinedPortfolio.cs, as the BSE EQ scrip records carry it)
        }
        public enum MSG_SEGMENT_ID
        {
            BSECM = 3 // the feed's BSE (the portfolio header of CMDITerminalApp.TrendAndAnnouncementPredefinedPortfolio.cs)
        }
    }

    /// <summary>
    /// EnumInformationalMessages: names the main program reads as EnumInformationalMessages.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumInformationalMessages
    {
        public const int NEW_ZSCAN_QMCNTRL_BCAST_DEL = 1;
        public const int NEW_ZSCAN_QMCNTRL_BCAST_REQ = 2;
        public const int MOVING_AVERAGE_CNTRL_BCAST_REQ = 3;
        public const int VOLUME_CNTRNBCAST_REQ_DEL = 4;
        public const int VOLUME_CNTRLBCAST_REQ = 5;
        public const int ICHIMOKU_BCAST_REQ = 6;
        public const int MOVING_AVERAGE_CNTRL_BCAST_REQ_NO_OF_BARS = 7;
    }

    /// <summary>
    /// E_TickerPlantInstrumentTypes (E_LorvaDexInstrumentTypes in the first form of the callers; written under its TickerPlant form): names the main program reads as E_TickerPlantInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_TickerPlantInstrumentTypes
    {
        public const int CCIL_DS_CALL = 1;
        public const int CROMS_REPO = 2;
        public const int CCIL_REPO = 5;
        public const int CCIL_CALL = 6;
        public const int CCIL_FOREX = 3;
        public const int CCIL_TREPS = 4;
        public const int CCIL_DS_OM = 5;
    }

    /// <summary>
    /// CRowDef: names the main program reads as CRowDef.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CRowDef
    {
        public const int CONST_SYMBOL_SIZE = 11;
        public const int CONST_PRICE_UNIT_SIZE = 21;
        public const int CONST_QUANTITY_UNIT_SIZE = 21;
        public const int CONST_OPTION_TYPE_SIZE = 3;
        public const int CONST_INSTRUMENT_SIZE = 7;
    }

    /// <summary>
    /// CInfoFeed_E_SegmentId_BCXFAO: names the main program reads as CInfoFeed_E_SegmentId_BCXFAO.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeed_E_SegmentId_BCXFAO
    {
        public const int ModuleId = 1;
    }

    /// <summary>
    /// CInfoFeed_E_InstrumentType: names the main program reads as CInfoFeed_E_InstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeed_E_InstrumentType
    {
        public const int FUTURE_FUTURE = 1;
    }

    /// <summary>
    /// CInfoFeedUserRequestConstants: names the main program reads as CInfoFeedUserRequestConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedUserRequestConstants
    {
        public const int MAX_INFOFEED_CNTRL_BCAST_REQ_MESSAGES_TO_HANDLE = 50;
    }

    /// <summary>
    /// UserPrivilegesAllowed: names the main program reads as UserPrivilegesAllowed.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class UserPrivilegesAllowed
    {
        public const int NOT_ALLOWED = 0;
        public const int REALTIME_DATA = 1;
    }

    /// <summary>
    /// ScripDataType: names the main program reads as ScripDataType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ScripDataType
    {
        public const int scrBid = 1;
        public const int scrBidYield = 2;
        public const int scrAsk = 3;
        public const int scrAskYield = 4;
        public const int scrLtyield = 5;
        public const int scrLtp = 6;
    }

    /// <summary>
    /// NSESegmentCode: names the main program reads as NSESegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSESegmentCode
    {
        public const int FAO = 1;
        public const int CAPITAL = 4;
    }

    /// <summary>
    /// NSEConstants: names the main program reads as NSEConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSEConstants
    {
        public enum NSEInstrumentType
        {
            INST_TYPE_FUTCUR = 0
        }
        public enum SEGMENTCODE
        {
            SEGMENT_NSE_CURRENCY = 0
        }
    }

    /// <summary>
    /// LMESegmentConstants: names the main program reads as LMESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LMESegmentConstants
    {
        public const int MSSMS_ID_PLASTIC_MS = 1;
        public const int MSSMS_ID_METAL_MS = 2;
        public const int MSSMS_ID_STEEL_MS = 3;
    }

    /// <summary>
    /// InstrumentCategories: names the main program reads as InstrumentCategories.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentCategories
    {
        public const int MCXX = 1;
        public const int NSEFO = 4;
    }

    /// <summary>
    /// ICESegmentConstants: names the main program reads as ICESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ICESegmentConstants
    {
        public const int MSSMS_ID_COMMODITY_MS = 1;
        public const int MSSMS_ID_FAO_MS = 2;
        public const int MSSMS_ID_EUROPE_COMMODITY_MS = 3;
    }

    /// <summary>
    /// EnumMessageLength: names the main program reads as EnumMessageLength.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMessageLength
    {
        public const int COMPOSITE_SYMBOL_LENGTH = 41;
        public const int DESCRIPTION_LENGTH = 1;
        public const int SHORT_SYMBOL_LENGTH = 2;
        public const int UNIQUE_SYMBOL_LENGTH = 3;
        public const int EXCHANGE_SYMBOL_LENGTH = 4;
    }

    /// <summary>
    /// EnumCommServerParams: names the main program reads as EnumCommServerParams.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumCommServerParams
    {
        public const int QUERY_DATA_SIZE = 1;
    }

    /// <summary>
    /// CTPContributor: names the main program reads as CTPContributor.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPContributor
    {
        public static class MsgCode
        {
            public const int FOREX_MRRATE = 1;
            public const int FOREX_BCAST = 2;
            public const int FOREIGN_MIS_BROADCAST = 3;
            public const int FOREIGN_MIFOR_BROADCAST = 4;
            public const int FOREIGN_TDR_BROADCAST = 5;
        }
    }

    /// <summary>
    /// CSendLogInInfo: names the main program reads as CSendLogInInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSendLogInInfo
    {
        public enum enmCheckPrivileges
        {
            SUCCESS = 0
        }
    }

    /// <summary>
    /// CMCXSE_Terminal: names the main program reads as CMCXSE_Terminal.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCXSE_Terminal
    {
        public static class CMCXSETerminalMsgCode
        {
            public const int TERMINAL_CURRENCY_FUT_TOUCHLINE = 1;
            public const int TERMINAL_CURRENCY_IRD_TOUCHLINE = 2;
            public const int TERMINAL_EQUITY_EQ_TOUCHLINE = 3;
            public const int TERMINAL_EQUITY_IDX = 4;
            public const int TERMINAL_EQUITY_DERV_TOUCHLINE = 5;
            public const int TERMINAL_EQUITY_DEBT_TOUCHLINE = 6;
        }
    }

    /// <summary>
    /// CTickerPlantMessageHeader (CLorvaDexMessageHeader in the first form of the callers; written under its TickerPlant form): names the main program reads as CTickerPlantMessageHeader.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTickerPlantMessageHeader
    {
        // the portfolio header's segments (CMDITerminalApp.ChartShortcutsAndOptionChainBcast.cs): the feed's BSE and NSE
        public enum GENERAL_SEGMENT_INDEX
        {
            CTP_BSE_EQ_SEGMENT = 3,
            CTP_NSE_EQ_SEGMENT = 4
        }
    }

    /// <summary>
    /// CELEnums: names the main program reads as CELEnums.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CELEnums
    {
        public enum VALUE_TYPE
        {
            BSPM = 0,
            CRRBM = 1,
            GK_EU = 2
        }
    }

    /// <summary>
    /// CCommonStructure: names the main program reads as CCommonStructure.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCommonStructure
    {
        public const int MAX_GENERALFEED_PROFILE_INREQ = 50;
    }

    /// <summary>
    /// CBroadCastingRights: names the main program reads as CBroadCastingRights.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBroadCastingRights
    {
        // the index futures' deletes (CMDITerminalApp.IndicesBCastDeleteRequests.cs) check the privilege that MCX's index request checks (CMDITerminalApp.IndicesBCastRequestsBSEMCX.cs,
        // USER_PRIVILEGES_COMM_DERIVATIVE_MCX): a user refused the request is not asked to take back what was never given
        public const int BCAST_FUTURE = 4;
        public const int BCAST_NEWS_INDICES = 2;
        public const int BCAST_INDICES = 3;
    }

    /// <summary>
    /// BroadcastTypes: names the main program reads as BroadcastTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BroadcastTypes
    {
        public const int BCAST_TYPE_MRKTWTCH_ADD = 1;
        public const int BCAST_TYPE_MRKTWTCH = 2;
        public const int BCAST_TYPE_MRKTDEPTH = 3;
    }

    /// <summary>
    /// TerminalChartingApplication: names the main program reads as TerminalChartingApplication.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TerminalChartingApplication
    {
        public enum APP_LOGIN_STATUS
        {
            NOT_LOGGED_IN = 0
        }
    }

    /// <summary>
    /// TPReceiverId: names the main program reads as TPReceiverId.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPReceiverId
    {
        public const int COMMCLI_SEGMENT_MANAGER = 1;
    }

    /// <summary>
    /// NSEInstrumentType: names the main program reads as NSEInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSEInstrumentType
    {
        public const int INT_FUTIDX = 1;
        public const int INT_EQUITY = 2;
        public const int INDEX = 3;
        public const int INT_DEBT = 4;
    }

    /// <summary>
    /// MessageDispatcher: names the main program reads as MessageDispatcher.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MessageDispatcher
    {
        public enum EnumExchangeCode
        {
            // the feed's segments, as MarketSegmentDetail hands them to ProcessBCast (CMDITerminalApp.IndexWatchBCastRequests.cs)
            MDEX_BSE = 3,
            MDEX_NSE = 4,
            MDEX_MCX = 2,
            MDEX_MCXSX = 34
        }
    }

    /// <summary>
    /// GenApp: names the main program reads as GenApp.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class GenApp
    {
        // m_nAppInitialised's value before InitializeLorvaDexApp sets it to 1 (CMDITerminalApp.CommCliInterfaceConnection.cs, CMDITerminalApp.InitializeLorvaDexAndExcelWorkers.cs): the handlers test it against 0
        public const int APP_NOT_INITIALISED = 0;
    }

    /// <summary>
    /// Enum_TranCode: names the main program reads as Enum_TranCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_TranCode
    {
        public const int REQUEST_INDICES_MCXSE_BCAST = 1;
        public const int QMHV_DELETE_BCAST_REQ = 2;
        public const int REQUEST_INDICES_MCXFAO_BCAST = 3;
        public const int REQUEST_INDICES_MCXSPOT_BCAST = 4;
        public const int REQUEST_INDICES_BSE_BCAST = 5;
    }

    /// <summary>
    /// Enum_ConnectionIds: names the main program reads as Enum_ConnectionIds.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_ConnectionIds
    {
        public const int REQUEST_INTERFACE = 1;
    }

    /// <summary>
    /// EnumOnUserPrivilegesType: names the main program reads as EnumOnUserPrivilegesType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumOnUserPrivilegesType
    {
        public const int USER_ON_TP_FOREXTDR_USE_REQ = 1;
        public const int USER_ON_TP_FOREXMIOIS_USE_REQ = 2;
        public const int USER_ON_TP_FOREXMIFOR_USE_REQ = 3;
    }

    /// <summary>
    /// EnumDebugLevel: names the main program reads as EnumDebugLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumDebugLevel
    {
        public const int DEBUGLEVEL_HIGH = 1;
    }

    /// <summary>
    /// EnumBSESegment: names the main program reads as EnumBSESegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumBSESegment
    {
        public const int EQ = 1; // BSE equity's segment as portfolio rows ('3|1|1|<FT code>') and the privileges (3:1) name it
        public const int BILLIONAIRE = 2;
    }

    /// <summary>
    /// EXCELRealTimeMessageCode: names the main program reads as EXCELRealTimeMessageCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EXCELRealTimeMessageCode
    {
        public const int ERTMC_SHRT_TOUCHLINE = 1;
        public const int ERTMC_SHRT_SPECIAL_BCAST = 2;
    }

    /// <summary>
    /// ControlBCastType: names the main program reads as ControlBCastType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ControlBCastType
    {
        public const int FIXED_SCRIP_BCAST = 1;
        public const int UTC_NCDS_ELM_FIXED_BCAST_TO_ALL = 2;
    }

    /// <summary>
    /// ConstTP_Contributors: names the main program reads as ConstTP_Contributors.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstTP_Contributors
    {
        public const int TP_CONTRIBUTOR_FOREXMIFOR_SEGMENT = 17; // TickerPlant_TPContributors' segment
        public const int TP_CONTRIBUTORS_UNSUBSCRIBE_FOREXMIFOR_CONTORL_REQ = 2;
        public const int TP_CONTRIBUTORS_FOREXMIFOR_CONTROL_REQ = 3;
    }

    /// <summary>
    /// CNSE_CURConstants: names the main program reads as CNSE_CURConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSE_CURConstants
    {
        public const string STRING_INSTRUMENT_FUTIRT = "FUTIRT";
        public const string STRING_INSTRUMENT_FUTCUR = "FUTCUR";
        public const string strNSE_CURExchangeCode = "NSE-CUR"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
        public const string STRING_INSTRUMENT_OPTCUR = "OPTCUR";
        public const string STRING_INSTRUMENT_FUTIRD = "FUTIRD";
    }

    /// <summary>
    /// CNCDEXMsgCode: names the main program reads as CNCDEXMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNCDEXMsgCode
    {
        public const int TOUCHLINE = 1;
        public const int INDICES = 9;
        public const int OI = 8;
    }

    /// <summary>
    /// CMessageCode: names the main program reads as CMessageCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMessageCode
    {
        public const int LORVADEX_MF_TOUCHLINE = 1;
        public const int INFOFEED_MUTUALFUND_CNTRLBCAST_REQ = 2;
        public const int INFOFEED_GBOTFAO_MD_TOUCHLINE_NON_FIXED_BCAST_REQ = 3;
        public const int INFOFEED_MUTUALFUND_DELBCAST_REQ = 4;
        public const int INFOFEED_GBOTFAO_MD_TOUCHLINE_FIXED_BCAST_REQ = 5;
    }

    /// <summary>
    /// CMCXSEConstants: names the main program reads as CMCXSEConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCXSEConstants
    {
        public const string MCXSE_INST_IN_BE = "MCXSE_INST_IN_BE";
        public const string MCXSE_INST_IN_IV = "MCXSE_INST_IN_IV";
        public const string MCXSE_INST_IN_DR = "MCXSE_INST_IN_DR";
        public const string MCXSE_INST_IN_EQ = "MCXSE_INST_IN_EQ";
        public const string MCXSE_INST_IN_MB = "MCXSE_INST_IN_MB";
    }

    /// <summary>
    /// CInfoFeed_E_MsgCode: names the main program reads as CInfoFeed_E_MsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeed_E_MsgCode
    {
        public const int MarketPicture = 1;
        public const int BCXFAONonFixedInstCntrlBCastSubReq = 2;
        public const int BCXFAONonFixedInstCntrlBCastReq = 3;
        public const int BCXFAOFixedInstCntrlBCastReq = 4;
        public const int BCXFAOFixedInstCntrlBCastSubReq = 5;
    }

    /// <summary>
    /// CInfoFeedMessageCodes: names the main program reads as CInfoFeedMessageCodes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedMessageCodes
    {
        public const int BC_COMBINED_QUOTE_AND_TOTALS_REQUEST_2 = 1;
        public const int BC_COMBINED_QUOTE_AND_TOTALS_CANCEL = 2;
        public const int BC_COMBINED_QUOTE_AND_TOTALS_CANCEL_2 = 3;
        public const int DGCX_INSTRUMENT_STATE_CHANGE = 4;
        public const int BC_COMBINED_QUOTE_AND_TOTALS_REQUEST = 5;
    }

    /// <summary>
    /// CInfoFeedCommonFunctions: names the main program reads as CInfoFeedCommonFunctions.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedCommonFunctions
    {
        public const int NCDEX_SEGMENT = 9;
        public const int CASH = 2;
    }

    /// <summary>
    /// CControlBCastMessageTypes: names the main program reads as CControlBCastMessageTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CControlBCastMessageTypes
    {
        public const int CTRLBCAST_GBOT_FAO_INDICES = 1;
        public const int CTRLBCAST_NCDEX_FAO_INDICES = 2;
        // the deletes of CMDITerminalApp.IndicesBCastDeleteRequests.cs, sent to the segments of Enum_TranCode's adds (CMDITerminalApp.IndicesBCastRequestsBSEMCX.cs): codes other than those adds', which
        // the feed would read as a second add
        public const int CTRLBCAST_MCX_FAO_INDICES = 6;
        public const int CTRLBCAST_BFX_FAO_INDICES = 4;
        public const int CTRLBCAST_BSE_EQ_INDICES = 7;
    }

    /// <summary>
    /// UpdateType: names the main program reads as UpdateType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class UpdateType
    {
        public const int ALL_CELLS_OF_GRID = 1;
    }

    /// <summary>
    /// TP_NewsFeed_TW: names the main program reads as TP_NewsFeed_TW.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TP_NewsFeed_TW
    {
        public const int COMMON_NEWS_CONTENTS_ID = 1;
        public const int TP_SET_COMMON_NEWS_FEED = 2;
        public const int DJ_NEWS_ID = 3;
        public const int TP_SET_DJ_NEWS = 4;
    }

    /// <summary>
    /// TPContributors: names the main program reads as TPContributors.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPContributors
    {
        public enum CTPConstants
        {
            // as TickerPlant_Common.CTPConstants: BURSA MALAYSIA (50), its financial futures (3)
            INSTRUMENT_TYPE_COMDTY = 3,
            TP_SEGMENT_BURSAMALAYSIAFUT = 50
        }
    }

    /// <summary>
    /// RecordSize: names the main program reads as RecordSize.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class RecordSize
    {
        public const int SYMBOL_DESCRIPTION_SIZE = 1;
        public const int EXCHANGE_SYMBOL_SIZE = 2;
        public const int OPTION_TYPE_SIZE = 3;
        public const int SYMBOL_SIZE = 4;
    }

    /// <summary>
    /// NSE_MsgCode_Constants: names the main program reads as NSE_MsgCode_Constants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSE_MsgCode_Constants
    {
        public enum INSTRUMENT_TYPE
        {
            EQ = 1 // the feed's NSE equity (the portfolio header of CMDITerminalApp.TrendAndAnnouncementPredefinedPortfolio.cs, as the NSE EQ scrip records carry it)
        }
        public enum INS_TYPE
        {
            FUT_STK = 0
        }
    }

    /// <summary>
    /// NSESegmentInformation: names the main program reads as NSESegmentInformation.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSESegmentInformation
    {
        // the segments whose plug-in replies list quotes by ISIN, or by FT code for their FT-code requests (types 2 and 3,
        // CMDITerminalApp.CommCliInterfaceConnection.cs): the feed's NSE and BSE, whose requests GetLorvaDexData (CMDITerminalApp.PlugInInterfaceDataPush.cs) takes
        public enum ESegment
        {
            SEGMENT_INDEX = 4,
            SEGMENT_ETFIX = 3
        }
    }

    /// <summary>
    /// NCDEXSegmentConstants: names the main program reads as NCDEXSegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCDEXSegmentConstants
    {
        public const int MSSMS_ID_SPOT_MS = 1;
        public const int MSSMS_ID_FAO_MS = 2;
    }

    /// <summary>
    /// MCXSegmentConstants: names the main program reads as MCXSegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXSegmentConstants
    {
        public const int MSSMS_ID_SPOT_MS = 1;
        public const int MSSMS_ID_FAO_MS = 2;
    }

    /// <summary>
    /// MCXSXSegmentCode: names the main program reads as MCXSXSegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXSXSegmentCode
    {
        public const int FAO = 1;
        public const int CAPITAL = 4;
    }

    /// <summary>
    /// Lorvadex_Common: names the main program reads as Lorvadex_Common.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Lorvadex_Common
    {
        // The research report window's kinds, as it reads them (CFrmResearchReport's GROUP_APPS_SYSTEM: equity 1,
        // commodity 2, forex 3); VALROTRA has no group of its own there and keeps the forex one it had.
        public enum enumResearchReport
        {
            eRR_EQUITIES = 1,
            eRR_COMMODITIES = 2,
            eRR_FOREX = 3,
            eRR_VALROTRA = 3
        }
    }

    /// <summary>
    /// InstrumentTypeIndex: names the main program reads as InstrumentTypeIndex.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentTypeIndex
    {
        public const int CCIL_FOREIGN_EXCHANGE_SPOT_INDEX = 1;
        public const int CCIL_CALL_MONEY_INDEX = 2;
    }

    /// <summary>
    /// GeneralConstants: names the main program reads as GeneralConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class GeneralConstants
    {
        public const int YES = 1;
        public const int NO = 2;
    }

    /// <summary>
    /// Enum_MCXInstrumentTypes: names the main program reads as Enum_MCXInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_MCXInstrumentTypes
    {
        public const int IT_IDXFUT = 1;
        public const int IT_IDXSPOT = 2;
    }

    /// <summary>
    /// Enum_BCastRequestType: names the main program reads as Enum_BCastRequestType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_BCastRequestType
    {
        public const int REQUEST_MCXFAO = 1;
        public const int REQUEST_MCXSE = 2;
        public const int REQUEST_BSE = 3;
    }

    /// <summary>
    /// ControlBCastLimit: names the main program reads as ControlBCastLimit.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ControlBCastLimit
    {
        public const int CONTROL_BCAST_LIMIT = 50; // the CME request's batch (CMDITerminalApp.CMECURIRDBCastQMMovAvg.cs): tagInfoFeedCMECntrlBCastReqMsg.CMEProfileReq's 50 slots
    }

    /// <summary>
    /// ConstUserPrivileges: names the main program reads as ConstUserPrivileges.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstUserPrivileges
    {
        public const char DELIMITER_USERPRIVILEGE_KEY = '|';
        public const int SUBSCRIBE_TYPE_DJNEWS_INSTRUMENT_TYPE = 1;
    }

    /// <summary>
    /// ConstFeedProcess: names the main program reads as ConstFeedProcess.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstFeedProcess
    {
        public const int bTRUE = 1;
    }

    /// <summary>
    /// ConstDowjonesNews: names the main program reads as ConstDowjonesNews.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstDowjonesNews
    {
        public const int MAX_BCAST_CONTROL_RECORDS = 51;
    }

    /// <summary>
    /// ConstBroadCastParams: names the main program reads as ConstBroadCastParams.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstBroadCastParams
    {
        public const int BCAST_FIXED_SCRIPS = 1;
        public const int BCAST_DEFAULT_SLEEP = 2;
    }

    /// <summary>
    /// CXmlConstants: names the main program reads as CXmlConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CXmlConstants
    {
        public const string EXCEL_COLUMN_PROFILE_NAME = "EXCEL_COLUMN_PROFILE_NAME";
        public const string COLUMN_PROFILE_TAG = "COLUMN_PROFILE_TAG";
        public const string COLUMN_PROFILE_SETTING_TAG = "COLUMN_PROFILE_SETTING_TAG";
    }

    /// <summary>
    /// CUpdateTypeFlag: names the main program reads as CUpdateTypeFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CUpdateTypeFlag
    {
        public const int SNAPSHOT_UPDATED = 1;
        public const int MARKETWATCH_UPDATED = 2;
    }

    /// <summary>
    /// CTPEnum: names the main program reads as CTPEnum.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPEnum
    {
        public enum EnumLogs
        {
            ENUM_NORMAL = 0
        }
    }

    /// <summary>
    /// CMoneyMktConstants: names the main program reads as CMoneyMktConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMoneyMktConstants
    {
        public const string strMoneyMktInsTypeLIBOR = "strMoneyMktInsTypeLIBOR";
        public const string strMoneyMktInsType = "MONEY"; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
        public const string strMoneyMktExCode = "MoneyMkt"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
        public const string strMoneyMktInsTypeOIS = "OIS"; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
    }

    /// <summary>
    /// CMarketSegments: names the main program reads as CMarketSegments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMarketSegments
    {
        public const int MONEY_MARKET = 30;
    }

    /// <summary>
    /// CInfoFeedMsgCodes: names the main program reads as CInfoFeedMsgCodes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedMsgCodes
    {
        public const int INFOFEED_DGCX_CNTRL_DEL_BCAST_TWOWAY_MSGCODE = 1;
        public const int INFOFEED_DGCX_CNTRL_DEL_BCAST_ONEWAY_MSGCODE = 2;
        public const int INFOFEED_DGCX_CNTRL_BCAST_TWOWAY_MSGCODE = 3;
        public const int INFOFEED_DGCX_CNTRL_BCAST_ONEWAY_MSGCODE = 4;
    }

    /// <summary>
    /// CCCILStructFieldIndex: names the main program reads as CCCILStructFieldIndex.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCCILStructFieldIndex
    {
        public const int CCIL_FOREIGN_EXCHANGE_SPOT_DEL_BCAST = 1;
        public const int CCIL_FOREIGN_EXCHANGE_SPOT_CNTRL_BCAST = 2;
        public const int CCIL_CALL_TOUCHLINE = 3;
        public const int CCIL_CALL_CNTRL_BCAST = 4;
    }

    /// <summary>
    /// CBriroDor: names the main program reads as CBriroDor.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBriroDor
    {
        public const int NSE_EQ_NORMAL = 1;
        public const int MCXSE_EQ_NORMAL = 2;
    }

    /// <summary>
    /// UserPrivilegesAllowedReturns: names the main program reads as UserPrivilegesAllowedReturns.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class UserPrivilegesAllowedReturns
    {
        public const int NOT_ALLOWED = 0;
    }

    /// <summary>
    /// TPContributorInstrumentType: names the main program reads as TPContributorInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPContributorInstrumentType
    {
        public const int TP_CONTRIBUTOR_FOREIGN_EXCHANGE_SPOT = 1;
        public const int TP_CONTRIBUTOR_CROSS_CURRENCY = 3; // the feed's (030's ENUM_TP_INSTRUMENT_TYPE), as the FWD rate calculator's keys carry them
        public const int TP_CONTRIBUTOR_FOREIGN_EXCHANGE_FWD = 2;
    }

    /// <summary>
    /// Strategies: names the main program reads as Strategies.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Strategies
    {
        public const int P_576 = 1;
    }

    /// <summary>
    /// SendOrDisplayDataLog: names the main program reads as SendOrDisplayDataLog.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class SendOrDisplayDataLog
    {
        public const int SEND_DATA_LOG = 1;
    }

    /// <summary>
    /// Segment_Instruments: names the main program reads as Segment_Instruments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Segment_Instruments
    {
        public const int FUTCOM = 1;
    }

    /// <summary>
    /// Rules: names the main program reads as Rules.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Rules
    {
        public const int ISINFOTRADES = 1;
    }

    /// <summary>
    /// RBIDSOM_SubSegmentInstrumentTypes: names the main program reads as RBIDSOM_SubSegmentInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class RBIDSOM_SubSegmentInstrumentTypes
    {
        public const int RBIDSOM_SubSegmentInstrumentTypes_CBLO = 1;
        public const int RBIDSOM_SubSegmentInstrumentTypes_RBINDSOM = 2;
        public const int RBIDSOM_SubSegmentInstrumentTypes_RBINDSOM_CALLMONEY = 3;
    }

    /// <summary>
    /// ProductSegments: names the main program reads as ProductSegments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ProductSegments
    {
        public const int EN_ECONOMIC_CALENDER = 1;
        public const int EN_GLOBAL_INDICES = 2;
        public const int EN_FOREX = 3;
    }

    /// <summary>
    /// Exchange_Segments: names the main program reads as Exchange_Segments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Exchange_Segments
    {
        public const int COMEX = 5;
        public const int NYMEX = 8;
        public const int NFO_Segment = 1;
    }

    /// <summary>
    /// Excel_Dump_Choice: names the main program reads as Excel_Dump_Choice.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Excel_Dump_Choice
    {
        public const int LIBOR_PORTFOLIO = 1;
        public const int SIBOR_PORTFOLIO = 2;
        public const int FOREX_PORTFOLIO = 3;
    }

    /// <summary>
    /// ErrorSeverity: names the main program reads as ErrorSeverity.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ErrorSeverity
    {
        public const int NORMAL = 1;
    }

    /// <summary>
    /// EnumFORWARDTransactionCode: names the main program reads as EnumFORWARDTransactionCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumFORWARDTransactionCode
    {
        public const int TP_CONTRIBUTOR_FOREX_TOUCHLINE_REMOVE_REQUEST = 1;
        public const int TP_CONTRIBUTOR_FOREX_TOUCHLINE_REQUEST = 2;
        public const int TP_CONTRIBUTOR_FOREX_FWD_TOUCHLINE_REQUEST = 3;
    }

    /// <summary>
    /// EnumBroadCastID: names the main program reads as EnumBroadCastID.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumBroadCastID
    {
        public const int COMMUNICATION_LAYER_BROADCAST_ID = 1;
    }

    /// <summary>
    /// E_ControlBroadCastType: names the main program reads as E_ControlBroadCastType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_ControlBroadCastType
    {
        public const int CBRCT_FIXED = 1;
    }

    /// <summary>
    /// E_ClientIdForMsgs: names the main program reads as E_ClientIdForMsgs.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_ClientIdForMsgs
    {
        public const int CLIENTID_CONTROLBCAST = 1;
    }

    /// <summary>
    /// EMessageDirection: names the main program reads as EMessageDirection.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EMessageDirection
    {
        public const int FROM_BIT_MASK_DIARY = 1;
    }

    /// <summary>
    /// EControlBcastTypeEnum: names the main program reads as EControlBcastTypeEnum.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EControlBcastTypeEnum
    {
        public const int FIXED_BCAST = 1;
    }

    /// <summary>
    /// ConstInfoFeedCommMessageType: names the main program reads as ConstInfoFeedCommMessageType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstInfoFeedCommMessageType
    {
        public const int message_type_INFOFEED_CNTRLBCAST_ADD_REQUEST = 1;
        public const int message_type_INFOFEED_CNTRLBCAST_DEL_REQUEST = 2;
    }

    /// <summary>
    /// ConstInfoFeedCntrlBCast: names the main program reads as ConstInfoFeedCntrlBCast.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstInfoFeedCntrlBCast
    {
        public const int msg_code_CNTRLBCAST_ADD_TOUCHLINE = 1;
        public const int msg_code_CNTRLBCAST_DEL_TOUCHLINE = 2;
    }

    /// <summary>
    /// CommInterfaceType: names the main program reads as CommInterfaceType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CommInterfaceType
    {
        public const int CONTROL_INTERFACE = 1;
    }

    /// <summary>
    /// CUserControlledInfo: names the main program reads as CUserControlledInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CUserControlledInfo
    {
        public enum EUserControlled
        {
            ENUM_BURSAMALAYSIA_GRP_BOARDLOT_ALLOCATION = 0,
            ENUM_BURSAMALAYSIA_COMMODITY_SPREAD = 1
        }
    }

    /// <summary>
    /// CTickerPlantInstInProfile: names the main program reads as CTickerPlantInstInProfile.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTickerPlantInstInProfile
    {
        public const int GENERAL = 4; // the general feed's RBI reference rates (MONEYMARKET_RBI, as CMDITerminalApp.CheckPortfolioIntegrity.cs keys them)
    }

    /// <summary>
    /// CTPFeedSockType: names the main program reads as CTPFeedSockType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPFeedSockType
    {
        public const int BROADCAST_MANAGER_NOTIFICATION_SOCKET = 1;
    }

    /// <summary>
    /// CNSEFAOMsgCode: names the main program reads as CNSEFAOMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSEFAOMsgCode
    {
        public const int TOUCHLINE = 1;
        public const int MARKET_PICTURE_SPREAD = 1;
        public const int OI = 8;
    }

    /// <summary>
    /// CMessageMapperNCDEXSpot: names the main program reads as CMessageMapperNCDEXSpot.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMessageMapperNCDEXSpot
    {
        public const int CMD_NCDEX_FAO_CONTROL_BCAST_REQ = 1;
        public const int CMD_NCDEX_FAO_CONTROL_BCAST_DEL_REQ = 2;
        public const int CMD_NCDEX_SPOT_TOUCHLINE = 3;
    }

    /// <summary>
    /// CMCXSXConstants: names the main program reads as CMCXSXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCXSXConstants
    {
        public const int MCXSX_MARKET_TYPE_NORMAL = 1;
    }

    /// <summary>
    /// CEconomicIndicatorConstants: names the main program reads as CEconomicIndicatorConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CEconomicIndicatorConstants
    {
        public const string strEcoIndExCode = "ECOIND"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
        public const string strEcoIndInsTypeWorld = "WORLD"; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
        public const string strEcoIndInsTypeIndia = "INDIA"; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
    }

    /// <summary>
    /// CCommCliInterfaceConstants: names the main program reads as CCommCliInterfaceConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCommCliInterfaceConstants
    {
        public const int SESSION_ID_CREATION = 1;
    }

    /// <summary>
    /// BSEInstrumentType: names the main program reads as BSEInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BSEInstrumentType
    {
        public const int INT_EQUITY = 1;
        public const int INDEX = 2;
        public const int INT_DEBT = 3;
    }

    /// <summary>
    /// Validity: names the main program reads as Validity.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Validity
    {
        public const int VALID = 1;
    }

    /// <summary>
    /// UserPrivileges: names the main program reads as UserPrivileges.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class UserPrivileges
    {
        public const int USER_PRIVILEGE_REQ_CNTRL_BCAST = 1;
    }

    /// <summary>
    /// USESegmentConstants: names the main program reads as USESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class USESegmentConstants
    {
        public const int MSSMS_ID_FAO_MS = 1;
    }

    /// <summary>
    /// TickerToolBarStatus: names the main program reads as TickerToolBarStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TickerToolBarStatus
    {
        public const int SHOW = 1;
    }

    /// <summary>
    /// ThreadSleepTime: names the main program reads as ThreadSleepTime.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ThreadSleepTime
    {
        public const int GENERAL_THREAD_SLEEP_TIME = 1;
    }

    /// <summary>
    /// SocketCommand: names the main program reads as SocketCommand.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class SocketCommand
    {
        public const int COMMAND_INIT_CONNECTION_INCREMENTAL = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
    }

    /// <summary>
    /// SPOT_COMDSegmentCode: names the main program reads as SPOT_COMDSegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class SPOT_COMDSegmentCode
    {
        public const int ALL = 1;
    }

    /// <summary>
    /// QueryOptions: names the main program reads as QueryOptions.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class QueryOptions
    {
        public const int ADVISORY_SETTINGS = 1;
    }

    /// <summary>
    /// PreciousMetalSegment: names the main program reads as PreciousMetalSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class PreciousMetalSegment
    {
        public const int m_enumMPM = 1;
    }

    /// <summary>
    /// NYMEXSegmentConstants: names the main program reads as NYMEXSegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NYMEXSegmentConstants
    {
        public const int MSSMS_ID_FAO_MS = 1;
    }

    /// <summary>
    /// NSEFlag: names the main program reads as NSEFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSEFlag
    {
        public const int TRUE = 1;
    }

    /// <summary>
    /// NSECOMSegmentIndex: names the main program reads as NSECOMSegmentIndex.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSECOMSegmentIndex
    {
        public enum eNSECOMSegmentID
        {
            SEGMENT_ID_FAO = 0
        }
    }

    /// <summary>
    /// NCXSegmentCode: names the main program reads as NCXSegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCXSegmentCode
    {
        public const int FAO = 1;
    }

    /// <summary>
    /// Money_Market: names the main program reads as Money_Market.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Money_Market
    {
        public const int FLOATING_RATE_SEG = 1;
    }

    /// <summary>
    /// Modules: names the main program reads as Modules.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Modules
    {
        public const int CHART_QUERY_SERVER = 1;
    }

    /// <summary>
    /// MastersDownloadType: names the main program reads as MastersDownloadType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MastersDownloadType
    {
        public const int FULL_INCREMENTAL = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
    }

    /// <summary>
    /// MarketType: names the main program reads as MarketType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MarketType
    {
        public const int Length = 5;
        public const int MARKET_TYPE_NORMAL = 6;
    }

    /// <summary>
    /// MCXSegmentCode: names the main program reads as MCXSegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXSegmentCode
    {
        public const int FAO = 1;
    }

    /// <summary>
    /// MCXSXInstrumentType: names the main program reads as MCXSXInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXSXInstrumentType
    {
        public const int INT_EQUITY = 1;
        public const int INT_FUTCOM = 2;
    }

    /// <summary>
    /// LorvaDexRequestCode: names the main program reads as LorvaDexRequestCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LorvaDexRequestCode
    {
        public const int MOV_AVG_CNTRL_BCAST_REQUEST = 1;
        public const int FIVE_MIN_MOV_AVG_CNTRL_BCAST_REQUEST = 2;
    }

    /// <summary>
    /// LMESteels: names the main program reads as LMESteels.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LMESteels
    {
        public const int m_enumSteel = 902;
    }

    /// <summary>
    /// LMEPlastics: names the main program reads as LMEPlastics.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LMEPlastics
    {
        public const int m_enumPlastic = 2;
    }

    /// <summary>
    /// LMEMetal: names the main program reads as LMEMetal.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LMEMetal
    {
        public const int m_enumMetal = 1;
    }

    /// <summary>
    /// InstrumentTypeMCXCD: names the main program reads as InstrumentTypeMCXCD.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentTypeMCXCD
    {
        public const int MCXInstrument_EQ = 1;
        public const int MCXInstrument_FUTIDX = 2;
    }

    /// <summary>
    /// ICEXSegmentConstants: names the main program reads as ICEXSegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ICEXSegmentConstants
    {
        public const int MSSMS_ID_FAO_MS = 1;
    }

    /// <summary>
    /// ICEXConstants: names the main program reads as ICEXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ICEXConstants
    {
        public enum SEGMENTCODE
        {
            SEGMENT_ICEX_CURRENCY = 0
        }
        public enum ICEXInstrumentType
        {
            INST_TYPE_FUTCUR = 0
        }
    }

    /// <summary>
    /// ErrorMessage: names the main program reads as ErrorMessage.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ErrorMessage
    {
        public const int ERROR = 1;
        public const int INFO = 1;
    }

    /// <summary>
    /// Enum_NCDEXInstrumentTypes: names the main program reads as Enum_NCDEXInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_NCDEXInstrumentTypes
    {
        public const int IT_SPOT = 1;
        public const int IT_INDEX = 2;
    }

    /// <summary>
    /// Enum_MCXSEInstrumentTypes: names the main program reads as Enum_MCXSEInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_MCXSEInstrumentTypes
    {
        // the MCX-SX equity index instrument type: 015's CMCXSE_EQIndexMasterInfo.SUBCATEGORY (3), which ProcessBCast passes
        public const int IT_EQIDX = (int)TickerPlant_MCX_SE.CMCXSE_EQIndexMasterInfo.SUBCATEGORY.ACTIVE_MCXSE_INDICES_SUBCATEGORY_CODE;
    }

    /// <summary>
    /// Enum_BSEInstrumentTypes: names the main program reads as Enum_BSEInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_BSEInstrumentTypes
    {
        public const int IT_EQ = 1;
    }

    /// <summary>
    /// EnumStatusType: names the main program reads as EnumStatusType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumStatusType
    {
        public const int ACTIVE = 1;
    }

    /// <summary>
    /// EnumNewsProviderType: names the main program reads as EnumNewsProviderType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumNewsProviderType
    {
        public const int DOWJONES = 1;
        public const int LORVADEX = 2;
    }

    /// <summary>
    /// EnumNICEXSegment: names the main program reads as EnumNICEXSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumNICEXSegment
    {
        // the second field of a portfolio's insurance row, which the portfolio search (031's CfrmPortfolioSearch) writes as
        // "<segment 43>|<instrument type 1>|1|<FT code>|<policy code>" and the insurance portfolio reads (CMDITerminalApp.MarketEyeInsuranceMFPortfolios.cs)
        public const int OI = 1;
    }

    /// <summary>
    /// EnumMFSegment: names the main program reads as EnumMFSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMFSegment
    {
        // the second field of a portfolio's mutual fund row, which the portfolio search (031's CfrmPortfolioSearch) writes as
        // "<segment 28>|<instrument type 1>|1|<FT code>|<scheme code>" and the mutual fund portfolio reads (CMDITerminalApp.MarketEyeInsuranceMFPortfolios.cs)
        public const int MF = 1;
    }

    /// <summary>
    /// EnumEQSeriesCode: names the main program reads as EnumEQSeriesCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumEQSeriesCode
    {
        public const int EQ = 1;
        public const int IN = 1;
    }

    /// <summary>
    /// E_TullettFXOptionMessageCode: names the main program reads as E_TullettFXOptionMessageCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_TullettFXOptionMessageCode
    {
        public const int MSGCODE_TULLETT_FXOPTION_PROFILE_REQUEST = 1;
        public const int MSGCODE_TULLETT_FXOPTION_DELREQUEST = 2;
    }

    /// <summary>
    /// ETickerPlantMessagesToVendor (ELorvaDexMessagesToVendor in the first form of the callers; written under its TickerPlant form): names the main program reads as ETickerPlantMessagesToVendor.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ETickerPlantMessagesToVendor
    {
        public const int LORVADEXHEADERMESSAGE_PROFILE_REQ = 1;
        public const int LORVADEXHEADERMESSAGE_PROFILE_DELETE_REQ = 2;
    }

    /// <summary>
    /// EDownloadType: names the main program reads as EDownloadType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EDownloadType
    {
        public const int INCREMENTAL = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
    }

    /// <summary>
    /// ECntrlBCastMsgSource: names the main program reads as ECntrlBCastMsgSource.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ECntrlBCastMsgSource
    {
        public const int FROM_TERMINAL = 1;
    }

    /// <summary>
    /// ECErrorLogType: names the main program reads as ECErrorLogType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ECErrorLogType
    {
        public const int FUNCTIONAL_ERROR = 1;
    }

    /// <summary>
    /// DownloadTypeStatus: names the main program reads as DownloadTypeStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class DownloadTypeStatus
    {
        public const int DOWNLOAD_INC_OR_FULL = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
    }

    /// <summary>
    /// DownloadFlag: names the main program reads as DownloadFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class DownloadFlag
    {
        public const int MARKET_CLOSED = 3; // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
    }

    /// <summary>
    /// DCESegmentConstants: names the main program reads as DCESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class DCESegmentConstants
    {
        public const int MSSMS_ID_FAO_MS = 1;
    }

    /// <summary>
    /// ConstMCXSE: names the main program reads as ConstMCXSE.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstMCXSE
    {
        public const int MCXSE_TOUCHLINE = 1;
    }

    /// <summary>
    /// ConstIntlSocketPortNo: names the main program reads as ConstIntlSocketPortNo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstIntlSocketPortNo
    {
        public const int PORT_BROADCAST = 1;
    }

    /// <summary>
    /// ChartTypes: names the main program reads as ChartTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ChartTypes
    {
        public const int OHLC = 1;
    }

    /// <summary>
    /// CTPCNSECOMConstants: names the main program reads as CTPCNSECOMConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCNSECOMConstants
    {
        // the instrument types as the quick watch bar lists them for NSECOM (CLorvaDexSegmentAllowed.GetInstrumentTypes)
        public const string strNSEINSTRUMENTTYPESPOT = "SPOT";
        public const string strNSEINSTRUMENTTYPEFANDO = "F&O";
    }

    /// <summary>
    /// CTPCNCDEXConstants: names the main program reads as CTPCNCDEXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCNCDEXConstants
    {
        // the instrument types as the quick watch bar lists them for NCDEX (CLorvaDexSegmentAllowed.GetInstrumentTypes)
        public const string strNCDEXInsTypeSPOT = "SPOT";
        public const string strNCDEXInsTypeFAO = "F&O";
    }

    /// <summary>
    /// CTPCMCXConstants: names the main program reads as CTPCMCXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCMCXConstants
    {
        // the instrument types as the quick watch bar lists them for MCX (CLorvaDexSegmentAllowed.GetInstrumentTypes)
        public const string strMCXInsTypeFAO = "F&O";
        public const string strMCXInsTypeSPOT = "SPOT";
    }

    /// <summary>
    /// CTPCICEXConstants: names the main program reads as CTPCICEXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCICEXConstants
    {
        // the instrument types as the quick watch bar lists them for ICEX (CLorvaDexSegmentAllowed.GetInstrumentTypes)
        public const string strICEXInsTypeSPOT = "SPOT";
        public const string strICEXInsTypeFAO = "F&O";
    }

    /// <summary>
    /// CTPBSEINXConstants: names the main program reads as CTPBSEINXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPBSEINXConstants
    {
        public const string strBSEINXExchangeCode = TickerPlant_BSEINX.CBSEINXConstants.strBSEINXExchangeCode;
        public const string strBSEINXOptTyp = "OPTION."; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
    }

    /// <summary>
    /// CTCPConnectionStatusCheckInfo: names the main program reads as CTCPConnectionStatusCheckInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTCPConnectionStatusCheckInfo
    {
        public enum ESendReceive
        {
            ENUM_MARKET_SAPIENT = 0
        }
    }

    /// <summary>
    /// CSeriesInfo: names the main program reads as CSeriesInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSeriesInfo
    {
        public enum MCXSE
        {
            EQ = 0
        }
    }

    /// <summary>
    /// CSESegmentConstants: names the main program reads as CSESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSESegmentConstants
    {
        public const int MSSMS_ID_EQ_MS = 1;
    }

    /// <summary>
    /// CROMS_SubSegmentInstrumentTypes: names the main program reads as CROMS_SubSegmentInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CROMS_SubSegmentInstrumentTypes
    {
        public const int CROMS_SubSegmentInstrumentTypes_CROMS = 906;
    }

    /// <summary>
    /// COMEXSegmentConstants: names the main program reads as COMEXSegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class COMEXSegmentConstants
    {
        public const int MSSMS_ID_FAO_MS = 1;
    }

    /// <summary>
    /// CNSEEQIndicesMsgCode: names the main program reads as CNSEEQIndicesMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSEEQIndicesMsgCode
    {
        public const int MULTIPLE_INDICES_BCAST = 2;
        public const int EQ = 1;
    }

    /// <summary>
    /// CNSECOMMainBoard: names the main program reads as CNSECOMMainBoard.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSECOMMainBoard
    {
        public static class NSECOM_TX_MESSAGE
        {
            public static class TRADING
            {
                public static class TERMINAL
                {
                    public const int TOUCHLINE = 1;
                    public const int OPEN_INTEREST = 2;
                }
            }
        }
    }

    /// <summary>
    /// CMessageMapperPRECIOUSMETALSpot: names the main program reads as CMessageMapperPRECIOUSMETALSpot.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMessageMapperPRECIOUSMETALSpot
    {
        public const int CMD_PRECIOUSMETAL_CONTROL_BCAST_DEL_REQ = 1;
        public const int CMD_PRECIOUSMETAL_CONTROL_BCAST_REQ = 2;
    }

    /// <summary>
    /// CMessageConstants: names the main program reads as CMessageConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMessageConstants
    {
        public const int SENDER_BSE = 1;
        public const int SEGMENT_SENDER_BSE_INDIAN_BOND = 2;
    }

    /// <summary>
    /// CMarketInstruments: names the main program reads as CMarketInstruments.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMarketInstruments
    {
        public const int CASH = 1;
    }

    /// <summary>
    /// CMCXSE_SubSegmentInstrumentTypes: names the main program reads as CMCXSE_SubSegmentInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCXSE_SubSegmentInstrumentTypes
    {
        public const int IRD = 1;
        public const int CDS = 2;
    }

    /// <summary>
    /// CMCXIndexConstants: names the main program reads as CMCXIndexConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCXIndexConstants
    {
        public const int MCX_MAXNOOFINDEX_PERFEED = 50;
    }

    /// <summary>
    /// CTickerPlantSpreadSymbol (CLorvaDexSpreadSymbol in the first form of the callers; written under its TickerPlant form): names the main program reads as CTickerPlantSpreadSymbol.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTickerPlantSpreadSymbol
    {
        // the ticker spread segment (10000, as 045's INFOFEED_TICKER_SPREAD_SEGMENT_ID)
        public const int LorvaDexSpreadSymbolSegmentId = 10000;
        public const int SpreadSymbolInstrumentType = 1;
    }

    /// <summary>
    /// CTickerPlantCustomIndex (CLorvaDexCustomIndex in the first form of the callers; written under its TickerPlant form): names the main program reads as CTickerPlantCustomIndex.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTickerPlantCustomIndex
    {
        // the custom index segment and instrument (10001 and 1, as CTPCommon.EnumTickerSegmentId.CUSTOMINDEX)
        public const int LorvaDexCustomIndexSegmentId = 10001;
        public const int CustomIndexInstrumentType = 1;
    }

    /// <summary>
    /// CInfoFeedSegmentCode: names the main program reads as CInfoFeedSegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedSegmentCode
    {
        public const int DGCX_FNO_SEGMENT = 10;
    }

    /// <summary>
    /// CInfoFeedInstrumentTypes: names the main program reads as CInfoFeedInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedInstrumentTypes
    {
        public const int INFO_FEED_INSTRUMENT_TYPE_OTHERS = 1;
    }

    /// <summary>
    /// CInfoFeedACEFAOTouchlineDetail: names the main program reads as CInfoFeedACEFAOTouchlineDetail.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedACEFAOTouchlineDetail
    {
        public const int INFOFEED_ACE_FAO_CONTRACTNO_MAXLENGTH_31 = 11;
    }

    /// <summary>
    /// CICEXMsgCode: names the main program reads as CICEXMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CICEXMsgCode
    {
        public const int TOUCHLINE = 1;
    }

    /// <summary>
    /// CExcelKeyWords: names the main program reads as CExcelKeyWords.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CExcelKeyWords
    {
        public const string STR_FORMULA_KEY = "STR_FORMULA_KEY";
    }

    /// <summary>
    /// CEMarketTerminalCategory: names the main program reads as CEMarketTerminalCategory.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CEMarketTerminalCategory
    {
        public const int EM_CATEGORY_TICKER = 1;
    }

    /// <summary>
    /// CConnectionStatus: names the main program reads as CConnectionStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CConnectionStatus
    {
        public const int COMMCLI_CONNECTION_TYPE_SERVER_WITH_COMMCLI = 1;
    }

    /// <summary>
    /// CCommonConstant: names the main program reads as CCommonConstant.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCommonConstant
    {
        public enum REQUEST_TYPE_AND_EXCHANGE_SEGMENT
        {
            SCRIP_INFO_CDX = 0,
            SCRIP_INFO_DER = 1
        }
    }

    /// <summary>
    /// CCommonConfigurationMsgValidation: names the main program reads as CCommonConfigurationMsgValidation.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCommonConfigurationMsgValidation
    {
        public enum ENUM_MESSAGE
        {
            COMM_OUTBOUND_SEND_WITH_RETRY = 0
        }
    }

    /// <summary>
    /// CCSEConstants: names the main program reads as CCSEConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCSEConstants
    {
        public const string strCSEExchangeCode = "CSE"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
        public const string strCSEInsTypeEQ = "EQ"; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
    }

    /// <summary>
    /// CBoardCastMessages: names the main program reads as CBoardCastMessages.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBoardCastMessages
    {
        public enum enumDownLoadType
        {
            INCREMENTAL_FILE = 3 // 3: the download type that consults the masters' times (FindIncrementalOrFull), as the download methods test it
        }
    }

    /// <summary>
    /// CBSEEQIndicesMsgCode: names the main program reads as CBSEEQIndicesMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBSEEQIndicesMsgCode
    {
        public const int MARKET_PICTURE = 1;
        public const int INDICES = 2;
    }

    /// <summary>
    /// CBSECOM_Terminal: names the main program reads as CBSECOM_Terminal.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBSECOM_Terminal
    {
        public static class CBSECOMTerminalMsgCode
        {
            public const int TERMINAL_MARKET_PICTURE = 1;
            public const int TERMINAL_OPEN_INTEREST = 2;
        }
    }

    /// <summary>
    /// CBSECOMConstants: names the main program reads as CBSECOMConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBSECOMConstants
    {
        public const string strBSECOMExchangeCode = "BSECOM"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
    }

    /// <summary>
    /// CBSECOMCommonMessageCode: names the main program reads as CBSECOMCommonMessageCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBSECOMCommonMessageCode
    {
        public const int BSECOM_CNTRL_NON_FIXED_ADD = 1;
        public const int BSECOM_CNTRL_MD_ADD = 2;
    }

    /// <summary>
    /// BSESegmentConstants: names the main program reads as BSESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BSESegmentConstants
    {
        public const int MSSMS_ID_EQ_MS = 1;
    }

    /// <summary>
    /// BSESegmentCode: names the main program reads as BSESegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BSESegmentCode
    {
        public const int EQ = 1;
    }

    /// <summary>
    /// ACESegmentConstants: names the main program reads as ACESegmentConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ACESegmentConstants
    {
        public const int MSSMS_ID_FAO_MS = 1;
    }

    /// <summary>
    /// UseLargeIconStatus: names the main program reads as UseLargeIconStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class UseLargeIconStatus
    {
        public const int YES = 1;
    }

    /// <summary>
    /// ToolTipsStatus: names the main program reads as ToolTipsStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ToolTipsStatus
    {
        public const int YES = 1;
    }

    /// <summary>
    /// ToolBarMessageBarMenuItemStatus: names the main program reads as ToolBarMessageBarMenuItemStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ToolBarMessageBarMenuItemStatus
    {
        public const int YES = 1;
    }

    /// <summary>
    /// ToolBarLockedStatus: names the main program reads as ToolBarLockedStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ToolBarLockedStatus
    {
        public const int YES = 1;
    }

    /// <summary>
    /// TimeWatchToolBarStatus: names the main program reads as TimeWatchToolBarStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TimeWatchToolBarStatus
    {
        public const int SHOW = 1;
    }

    /// <summary>
    /// TPPrecision: names the main program reads as TPPrecision.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class TPPrecision
    {
        public const int YES = 1;
    }

    /// <summary>
    /// StatusBarMenuItemStatus: names the main program reads as StatusBarMenuItemStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class StatusBarMenuItemStatus
    {
        public const int YES = 1;
    }

    /// <summary>
    /// SettingsHelper: names the main program reads as SettingsHelper.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class SettingsHelper
    {
        /// <summary>
        /// The appSettings value of f_strKey read as a boolean ("true"/"false", or a number: non-zero is true);
        /// f_bDefault when the key is absent or its value is neither.
        /// </summary>
        public static bool AppSetting(string f_strKey, bool f_bDefault)
        {
            string l_strValue = TickerPlant_Common.CCommonFunctions.ConfigurationSettings(f_strKey);
            if (string.IsNullOrEmpty(l_strValue))
            {
                return f_bDefault;
            }
            bool l_bValue;
            if (bool.TryParse(l_strValue.Trim(), out l_bValue))
            {
                return l_bValue;
            }
            int l_nValue;
            if (int.TryParse(l_strValue.Trim(), out l_nValue))
            {
                return l_nValue != 0;
            }
            return f_bDefault;
        }
    }

    /// <summary>
    /// SPOT_COMDInstrumentType: names the main program reads as SPOT_COMDInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class SPOT_COMDInstrumentType
    {
        public const int INT_ALL = 1;
    }

    /// <summary>
    /// Right_Equity: names the main program reads as Right_Equity.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Right_Equity
    {
        public const int Right_Equity_EQDerivatives = 1;
    }

    /// <summary>
    /// RightId: names the main program reads as RightId.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class RightId
    {
        public const int RightId_Equity = 1;
    }

    /// <summary>
    /// QuickWatchStatus: names the main program reads as QuickWatchStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class QuickWatchStatus
    {
        public const int SHOW = 1;
    }

    /// <summary>
    /// NotificationStatus: names the main program reads as NotificationStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NotificationStatus
    {
        public const int ON = 1;
    }

    /// <summary>
    /// NYMEX_SubSegmentInstrumentTypes: names the main program reads as NYMEX_SubSegmentInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NYMEX_SubSegmentInstrumentTypes
    {
        public const int NYMEX_SubSegmentInstrumentTypes_FUTURES = 1;
    }

    /// <summary>
    /// NSESegmentType: names the main program reads as NSESegmentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NSESegmentType
    {
        public const int MKT_NSE_EQ = (int)TickerPlant_UI.ENUM_TICKERPLANT_SEGMENT_ID.NSE; // the feed's segment id
    }

    /// <summary>
    /// NCXInstrumentType: names the main program reads as NCXInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCXInstrumentType
    {
        public const int INT_FUTCOM = 1;
    }

    /// <summary>
    /// NCXFlag: names the main program reads as NCXFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCXFlag
    {
        public const int TRUE = 1;
    }

    /// <summary>
    /// NCDEXSegmentCode: names the main program reads as NCDEXSegmentCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCDEXSegmentCode
    {
        public const int FAO = 1;
    }

    /// <summary>
    /// NCDEXInstrumentType: names the main program reads as NCDEXInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCDEXInstrumentType
    {
        public const int INT_FUTCOM = 1;
    }

    /// <summary>
    /// NCDEXFlag: names the main program reads as NCDEXFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class NCDEXFlag
    {
        public const int TRUE = 1;
    }

    /// <summary>
    /// ModuleListToolBarStatus: names the main program reads as ModuleListToolBarStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ModuleListToolBarStatus
    {
        public const int SHOW = 1;
    }

    /// <summary>
    /// MarketWatchTickColorForBackGround: names the main program reads as MarketWatchTickColorForBackGround.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MarketWatchTickColorForBackGround
    {
        public const int YES = 1;
    }

    /// <summary>
    /// MarketWatchCallType: names the main program reads as MarketWatchCallType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MarketWatchCallType
    {
        public const int MARKETWATCH = 3; // the FX arbitrage watch's type (CAppGlobals.enumArbitrageWatchType.ARBITRAGE_WATCH_FOREX_FUTURE)
    }

    /// <summary>
    /// MarketSegment: names the main program reads as MarketSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MarketSegment
    {
        public const int NSE_FAO = 4; // the feed's NSE
    }

    /// <summary>
    /// MCXSESegmentTypeForDetailsInfoFeed: names the main program reads as MCXSESegmentTypeForDetailsInfoFeed.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXSESegmentTypeForDetailsInfoFeed
    {
        public const int MKT_MCXSE_EQ = (int)TickerPlant_UI.ENUM_TICKERPLANT_SEGMENT_ID.MCXSX; // the feed's segment id
    }

    /// <summary>
    /// MCXSEInstrumentType: names the main program reads as MCXSEInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXSEInstrumentType
    {
        public const int INDEX = 1;
    }

    /// <summary>
    /// MCXInstrumentType: names the main program reads as MCXInstrumentType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXInstrumentType
    {
        public const int INT_FUTCOM = 1;
    }

    /// <summary>
    /// MCXFlag: names the main program reads as MCXFlag.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class MCXFlag
    {
        public const int TRUE = 1;
    }

    /// <summary>
    /// LorvaDexResponseCode: names the main program reads as LorvaDexResponseCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class LorvaDexResponseCode
    {
        public const int CONTRACT_ALERT = 1;
    }

    /// <summary>
    /// InstrumentTypeNSECM: names the main program reads as InstrumentTypeNSECM.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentTypeNSECM
    {
        public const int NSEInstrument_EQ = 1;
    }

    /// <summary>
    /// InstrumentTypeNSECD: names the main program reads as InstrumentTypeNSECD.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentTypeNSECD
    {
        public const int NSEInstrument_EQ = 1;
    }

    /// <summary>
    /// InstrumentTypeNCXCD: names the main program reads as InstrumentTypeNCXCD.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class InstrumentTypeNCXCD
    {
        public const int NCXInstrument_EQ = 1;
    }

    /// <summary>
    /// IndexWatchToolBarStatus: names the main program reads as IndexWatchToolBarStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class IndexWatchToolBarStatus
    {
        public const int SHOW = 1;
    }

    /// <summary>
    /// FIMMDASegmentInformation: names the main program reads as FIMMDASegmentInformation.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class FIMMDASegmentInformation
    {
        public enum ESegment
        {
            SEGMENT_FIMMDARATE = 901
        }
    }

    /// <summary>
    /// ExcelReqType: names the main program reads as ExcelReqType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ExcelReqType
    {
        public const int ICEOI = 1;
    }

    /// <summary>
    /// Enum_NSEInstrumentTypes: names the main program reads as Enum_NSEInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_NSEInstrumentTypes
    {
        public const int IT_EQ = 1;
    }

    /// <summary>
    /// Enum_FIMMDAInstrType: names the main program reads as Enum_FIMMDAInstrType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_FIMMDAInstrType
    {
        public const int FIMMDA_BENCHMARKS = 1;
    }

    /// <summary>
    /// Enum_CSEInstrumentTypes: names the main program reads as Enum_CSEInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class Enum_CSEInstrumentTypes
    {
        public const int IT_INDEX = 1;
    }

    /// <summary>
    /// EnumWebPageType: names the main program reads as EnumWebPageType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumWebPageType
    {
        public const int ENUM_WEB_PAGE_HOME = 1;
    }

    /// <summary>
    /// EnumReporting: names the main program reads as EnumReporting.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumReporting
    {
        public const int MANDIBHAV = 1;
    }

    /// <summary>
    /// EnumNCXSegment: names the main program reads as EnumNCXSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumNCXSegment
    {
        public const int FO = 1;
    }

    /// <summary>
    /// EnumMsgLogLevel: names the main program reads as EnumMsgLogLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMsgLogLevel
    {
        public const int NORMAL = 1;
    }

    /// <summary>
    /// EnumMFInstrument: names the main program reads as EnumMFInstrument.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMFInstrument
    {
        // the third field of that row (EnumMFSegment)
        public const int MF = 1;
    }

    /// <summary>
    /// EnumMCXSegment: names the main program reads as EnumMCXSegment.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumMCXSegment
    {
        public const int FO = 1;
    }

    /// <summary>
    /// EnumInsuranceInstrument: names the main program reads as EnumInsuranceInstrument.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumInsuranceInstrument
    {
        // the third field of that row (EnumNICEXSegment)
        public const int INSURANCE = 1;
    }

    /// <summary>
    /// EnumInfoFeedResponseMessages: names the main program reads as EnumInfoFeedResponseMessages.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumInfoFeedResponseMessages
    {
        public const int INFOFEED_TOUCHLINE_RESPONSE = 1;
    }

    /// <summary>
    /// EnumContributors: names the main program reads as EnumContributors.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EnumContributors
    {
        public const int NOTIONAL = 1;
    }

    /// <summary>
    /// E_TullettMMMessageCode: names the main program reads as E_TullettMMMessageCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_TullettMMMessageCode
    {
        public const int MSGCODE_TULLETT_MM_DELREQUEST = 1;
    }

    /// <summary>
    /// E_Exchanges: names the main program reads as E_Exchanges.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class E_Exchanges
    {
        public const int BSE_MUTUAL_FUND = 1;
    }

    /// <summary>
    /// ETickerFormType: names the main program reads as ETickerFormType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ETickerFormType
    {
        public const int MARKETPROFILE = 1;
    }

    /// <summary>
    /// EScripGroup: names the main program reads as EScripGroup.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EScripGroup
    {
        public const int E_GLOBAL_INDICES = 1;
    }

    /// <summary>
    /// ENumTPNewsTypesFromClientToServer: names the main program reads as ENumTPNewsTypesFromClientToServer.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ENumTPNewsTypesFromClientToServer
    {
        public const int FNLNEWS = 1;
    }

    /// <summary>
    /// EMessageBroadCastCode: names the main program reads as EMessageBroadCastCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class EMessageBroadCastCode
    {
        public const int TP_MESSAGEBROADCAST_SCRIPNOTTRADING = 1;
    }

    /// <summary>
    /// ETickerPlantMessagesFromVendor (ELorvaDexMessagesFromVendor in the first form of the callers; written under its TickerPlant form): names the main program reads as ETickerPlantMessagesFromVendor.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ETickerPlantMessagesFromVendor
    {
        public const int LORVADEXHEADERMESSAGE_TOUCHLINE = 1;
    }

    /// <summary>
    /// ConstTickerPlantCommMessageType: names the main program reads as ConstTickerPlantCommMessageType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ConstTickerPlantCommMessageType
    {
        public const int message_type_TICK_PLANT_TOUCHLINE_DATA = 1;
    }

    /// <summary>
    /// CommonDataTypes: names the main program reads as CommonDataTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CommonDataTypes
    {
        public enum eTransCodes
        {
            REALTIME_B_CAST_DATA_REQ = 0
        }
    }

    /// <summary>
    /// ChartToolBarStatus: names the main program reads as ChartToolBarStatus.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class ChartToolBarStatus
    {
        public const int SHOW = 1;
    }

    /// <summary>
    /// CUIMutualFund: names the main program reads as CUIMutualFund.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CUIMutualFund
    {
        public static class CMsgCode
        {
            public const int MUTUAL_FUND_HOLDING = 1;
        }
    }

    /// <summary>
    /// CTulletConstants: names the main program reads as CTulletConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTulletConstants
    {
        public const string strTulletExCode = "TULLETT"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
    }

    /// <summary>
    /// CTPContributorsConstants: names the main program reads as CTPContributorsConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPContributorsConstants
    {
        public const int TP_CONTRIBUTORS_MARKET_TYPE_NORMAL = 1;
    }

    /// <summary>
    /// CTPCBSECOMConstants: names the main program reads as CTPCBSECOMConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CTPCBSECOMConstants
    {
        public const string strBSECOMInstrumnetTypeFandO = "F&O"; // the segment list's instrument type (CLorvaDexSegmentAllowed.GetInstrumentTypes)
    }

    /// <summary>
    /// CSpreadSymbol: names the main program reads as CSpreadSymbol.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSpreadSymbol
    {
        public const int SpreadSymbolMessageCode = 1;
    }

    /// <summary>
    /// CSGXMsgCode: names the main program reads as CSGXMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSGXMsgCode
    {
        public const int TOUCHLINE = 1;
    }

    /// <summary>
    /// CSEMarketPrint: names the main program reads as CSEMarketPrint.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CSEMarketPrint
    {
        public const int TYPE_GENIOI = 1;
    }

    /// <summary>
    /// COMEX_SubSegmentInstrumentTypes: names the main program reads as COMEX_SubSegmentInstrumentTypes.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class COMEX_SubSegmentInstrumentTypes
    {
        public const int COMEX_SubSegmentInstrumentTypes_FUTURES = 1;
    }

    /// <summary>
    /// CNSEWDMMsgCode: names the main program reads as CNSEWDMMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSEWDMMsgCode
    {
        public const int TOUCHLINE = 1;
    }

    /// <summary>
    /// CNSEDebtMsgCode: names the main program reads as CNSEDebtMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSEDebtMsgCode
    {
        public const int TOUCHLINE = 1;
    }

    /// <summary>
    /// CNSECorporateBondMsgCode: names the main program reads as CNSECorporateBondMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CNSECorporateBondMsgCode
    {
        public const int TOUCHLINE = 1;
    }

    /// <summary>
    /// CMsgCode: names the main program reads as CMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMsgCode
    {
        public const int NEWS_UPDATE = 1;
    }

    /// <summary>
    /// CMoneyMarket: names the main program reads as CMoneyMarket.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMoneyMarket
    {
        public static class MsgCode
        {
            public const int MM_INTERBANK = 1;
        }
    }

    /// <summary>
    /// CMCX_SXConstants: names the main program reads as CMCX_SXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCX_SXConstants
    {
        public const string strMCX_SXExchangeCode = "MCX-SX"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
    }

    /// <summary>
    /// CMCXSXDataInfo: names the main program reads as CMCXSXDataInfo.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CMCXSXDataInfo
    {
        // MCX-SX futures: ENUM_MCXSE_INSTRUMENTTYPE.FAO (1), as CMCXDataInfo's FUTIDX is MCX's futures instrument
        public enum m_enumInstrument
        {
            FUTIDX = 1
        }
    }

    /// <summary>
    /// CInfoFeedNotations: names the main program reads as CInfoFeedNotations.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CInfoFeedNotations
    {
        public const int CSP = 1;
    }

    /// <summary>
    /// CICEXConstants: names the main program reads as CICEXConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CICEXConstants
    {
        public const string strICEXExchangeCode = "ICEX"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
    }

    /// <summary>
    /// CGlobalVariable: names the main program reads as CGlobalVariable.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGlobalVariable
    {
        public static class EnmTrace
        {
            public const int CRITICAL = 1;
        }
    }

    /// <summary>
    /// CGlobalIndicesConstants: names the main program reads as CGlobalIndicesConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGlobalIndicesConstants
    {
        public const string strGlobalIndicesExCode = "Global IDX"; // the segment list's name (CMDITerminalApp.FillExchangeAndInstrumentType.cs)
    }

    /// <summary>
    /// CGlobalIndices: names the main program reads as CGlobalIndices.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGlobalIndices
    {
        // a holder of int constants, not an enum: CMDITerminalApp.PushDataToExcelRTD.cs compares it with the int message code
        public static class MsgCode
        {
            public const int GBI_TOUCHLINE = 0;
        }
    }

    /// <summary>
    /// CGeneralFeed: names the main program reads as CGeneralFeed.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CGeneralFeed
    {
        public const int ExchSegment = 47;
    }

    /// <summary>
    /// CErrorLogType: names the main program reads as CErrorLogType.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CErrorLogType
    {
        public enum EnmLogType
        {
            Error = 1
        }
    }

    /// <summary>
    /// CErrorLevel: names the main program reads as CErrorLevel.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CErrorLevel
    {
        public const int HIGH = 1;
    }

    /// <summary>
    /// CCustomIndex: names the main program reads as CCustomIndex.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCustomIndex
    {
        public const int CustomIndexMessageCode = 1;
    }

    /// <summary>
    /// CCompressBlockIds: names the main program reads as CCompressBlockIds.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CCompressBlockIds
    {
        public const int ID_COMPRESS_BLKS = 1;
    }

    /// <summary>
    /// CBaseGlobals: names the main program reads as CBaseGlobals.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBaseGlobals
    {
        public enum enumLOGTYPENAME
        {
            SERVER = 1
        }
    }

    /// <summary>
    /// CBSEConstants: names the main program reads as CBSEConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBSEConstants
    {
        public const int BSE_MARKET_TYPE_NORMAL = 1;
    }

    /// <summary>
    /// CBSECOMEquityMsg: names the main program reads as CBSECOMEquityMsg.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CBSECOMEquityMsg
    {
        public const int BSECOM_EQ_MARKETPICTURE = 1;
    }

    /// <summary>
    /// CACEMsgCode: names the main program reads as CACEMsgCode.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CACEMsgCode
    {
        public const int TOUCHLINE = 1;
    }

    /// <summary>
    /// BSESegmentTypeForDetailsInfoFeed: names the main program reads as BSESegmentTypeForDetailsInfoFeed.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BSESegmentTypeForDetailsInfoFeed
    {
        public const int MKT_BSE_EQ_IN = (int)TickerPlant_UI.ENUM_TICKERPLANT_SEGMENT_ID.BSE; // the feed's segment id
    }

    /// <summary>
    /// BSEConstants: names the main program reads as BSEConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class BSEConstants
    {
        public enum SEGMENTCODE
        {
            SEGMENT_BSE_BOLT = 0
        }
    }
    /// <summary>
    /// EnumLogLevel: the log flag CMDITerminalApp.IndexWatchBCastRequests.cs and others hand as EnumLogLevel.LEVEL_CRITICAL (TickerPlant_CBOT and TickerPlant_UI each
    /// declare an EnumLogLevel without it, both imported there): the application log (1).
    /// </summary>
    public static class EnumLogLevel
    {
        public const short LEVEL_CRITICAL = 1;
    }
}
