/*
 * Holds the integer and char constants that other code reads as CommonConstants.X: the feed's
 * segment ids, instrument types within a segment, message and request codes, trace levels and the
 * separator of feed request keys. The segment ids match CTickerPlantAssetType's for the same
 * exchange (NSE 4, BSE 3, CCIL 24, MCX_SX 34 against MCX_SE 34), so values from either class
 * compare equal. Because each is a public const, its value is compiled into every caller, so
 * changing one means rebuilding whatever reads it. Several names share a number, and a switch
 * cannot list two of them as case labels.
 */
namespace BriroDor
{
    /// <summary>
    /// CommonConstants: names the main program reads as CommonConstants.X, written from their callers.
    /// Segment ids are the feed's, array lengths the SizeConst of the fields they fill; a
    /// log flag handed to WriteLog is the application log (1); values no file fixes are chosen distinct within the class.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// TP_EXCEPTION_LEVEL_ERROR 1, TERMINAL_TRACE_INFO 2 and TERMINAL_TRACE_CRITICAL 82 are all
        /// distinct, so a check against one level never matches another.
        /// </summary>
        public const int TP_EXCEPTION_LEVEL_ERROR = 1;
        public const int TERMINAL_TRACE_INFO = 2;
        public const int TP_CONTRIBUTERS = 85;
        public const int INSTRUMENT_TYPE_FUT = 4;
        // the plug-in's data request by ISIN: request type 1, beside each segment's FT-code request (BSE 3, NSE 2) that CMDITerminalApp.TickerRemoteChannelRequests.cs lets through
        public const int TERMINAL_REQUEST_FEED_TYPE_NEW = 1;
        public const int INTL_FOREX = 12;
        public const int INSTRUMENT_TYPE_SPOT = 2;
        public const int GENERAL_FEED = 47;
        public const int MSGCODE_TERMINAL_NSE_INDEX_N500_ORREQSENT = 6;
        public const int GENERAL_FEED_RBI_REF_RATE = 7;
        public const int TPC_CROSS_CURRENCY_INSTRUMENT_TYPE = 8;
        public const int INSTRUMENT_TYPE_EQ = 1;
        // the plug-in's NSE instrument type (CMDITerminalApp.TickerRemoteChannelRequests.cs takes NSE requests of type 2 only): GetMsgCodeForPlugInInterface looks its
        // FT code up as an index, else reads the equity scrip's series
        public const int INSTRUMENTTYPE_INDEX = 2;
        /// <summary>
        /// Separates the parts of a feed request key, as in the precious metals' spot keys
        /// 13|1|FTCode|symbol, which split into four parts. A part that itself held '|' would split
        /// into more.
        /// </summary>
        public const char FEED_REQUEST_KEY_DELIMITER = '|';
        public const int LME_Plastic = 10;
        public const int NCX = 35;
        public const int ACE = 60;
        public const int FIMMDA_BENCHMARK_INSTRUMENT_TYPE = 11;
        public const int NCX_IRD_INSTRUMENT_TYPE = 12;
        public const int CSE_EQ_INSTRUMENT_TYPE = 13;
        public const int COMEX = 5;
        // the mutual fund segment and instrument type that the portfolio window's search sends (its eSegment.MUTUALFUND 28,
        // eMUTUALFUNDInstrumentType.EOD 1) and the mutual fund scrip records carry
        public const int MUTUALFUNDNSE = 28;
        public const int LIFFE = 54;
        public const int CCILDATA_FOREX_INSTRUMENT_TYPE = 15;
        public const int BURSAMALAYSIAFINANCIALSPREAD = 16;
        public const int CCILDATA_CALL_INSTRUMENT_TYPE = 17;
        public const int BURSAMALAYSIASPREAD = 18;
        public const int NCDEX = 9;
        // insurance's one instrument type, as its scrip records (CInsuranceScripInfo) and the portfolio window's search carry it
        public const int INSURANCE_INSTRUMENT_TYPE = 1;
        /// <summary>
        /// NSE, SEGMENT_NSE and TERMINAL_SEGMENT_NSE_CASH are all 4, so a test against any one of
        /// them also matches a value set from the others.
        /// </summary>
        public const int SEGMENT_NSE = 4;
        public const int CBOT_FXIDX_INSTRUMENT_TYPE = 20;
        public const int TULLETT_BOND = 21;
        public const int TULLETT = 41;
        public const int TPC_FORWARD_INSTRUMENT_TYPE = 22;
        public const int CCILDATA_REPO_INSTRUMENT_TYPE = 23;
        /// <summary>
        /// ICEX 66 equals CCILDATA_CROMS_INSTRUMENT_TYPE 66. Only the number that sits beside it,
        /// segment or instrument type, tells the two apart.
        /// </summary>
        public const int ICEX = 66;
        public const int MONEYMARKET_MONEY_MARKET_INSTRUMENT_TYPE = 24;
        public const int NCX_FUT_INSTRUMENT_TYPE = 25;
        public const int LME = 7;
        public const int LME_Steel = 26;
        public const int NSEL = 40;
        public const int CME = 49;
        public const int BCX_FAO_INSTRUMENT_TYPE = 27;
        public const int NMCE = 15;
        public const int INTL_FOREX_SPOT_INSTRUMENT_TYPE = 28;
        public const int ICE_COMMODITY_INSTRUMENT_TYPE = 29;
        public const int ICE_EUROPE_FAO_INSTRUMENT_TYPE = 30;
        public const int USE = 36;
        public const int CCILDATA_RBI_NDS_OM_INSTRUMENT_TYPE = 31;
        public const int CBOT_COMMODITY_INSTRUMENT_TYPE = 2;
        /// <summary>
        /// An instrument type, not a segment: it equals CTickerPlantSegment.PRECIOUS_METAL and
        /// CPreferences.PM_DEPTH (1), while the precious metals' segment is 13.
        /// </summary>
        public const int PRECIOUS_METAL = 1;
        public const int MCXSX_EQ_INSTRUMENT_TYPE = 32;
        public const int FOREX_CROSS_CURRENCY_INSTRUMENT_TYPE = 33;
        public const int TPC_SPOT_INSTRUMENT_TYPE = 34;
        public const int MCXSX_CURRENCY_INSTRUMENT_TYPE = 35;
        public const int MCXSX_DEBT_INSTRUMENT_TYPE = 36;
        public const int TULLETT_MM = 37;
        public const int GENERAL_FEED_MONEY_MARKET = 38;
        public const int INSURANCE = 43;
        public const int TPC_MIFOR_INSTRUMENT_TYPE = 39;
        public const int INSTRUMENT_TYPE_CORPBOND = 40;
        public const int INSTRUMENT_TYPE_SPREAD = 41;
        public const int INSTRUMENT_TYPE_DEBT = 42;
        /// <summary>
        /// Equals INSURANCE 43, which is a segment id, so only the segment paired with it shows
        /// which one is meant.
        /// </summary>
        public const int TULLETT_FOREX_FWD = 43;
        public const int FOREX_SPOT_INSTRUMENT_TYPE = 44;
        public const int MCXSX_IRD_INSTRUMENT_TYPE = 45;
        public const int CCILDATA_CBO_INSTRUMENT_TYPE = 46;
        public const int ECOIND_INDIA = 47;
        public const int DCE = 57;
        public const int LIFFE_FAO_INSTRUMENT_TYPE = 48;
        public const int BSE = 3;
        public const int MSGCODE_TERMINAL_BSE_INDEX_A500_ORREQSENT = 49;
        public const int TERMINAL_SEGMENT_FIMMDA_CASH = 50;
        public const int INDIAN_DATA_TDR_INSTRUMENT_TYPE = 51;
        public const int MSGCODE_TERMINAL_BSE_INDEX = 52;
        /// <summary>
        /// BURSAMALAYSIA 50 equals TERMINAL_SEGMENT_FIMMDA_CASH 50, the same number under two names
        /// in this class.
        /// </summary>
        public const int BURSAMALAYSIA = 50;
        /// <summary>
        /// MCX 2 matches CTickerPlantAssetType.MCX_FAO. The same number is also
        /// INSTRUMENT_TYPE_SPOT, INSTRUMENTTYPE_INDEX and CBOT_COMMODITY_INSTRUMENT_TYPE, so a bare
        /// 2 is read by whether it stands as a segment or as an instrument type.
        /// </summary>
        public const int MCX = 2;
        public const int TERMINAL_SEGMENT_NSE_CASH = 4;
        public const int TULLETT_FOREX_OPTION = 54;
        public const int BURSAMALAYSIAFAO = 55;
        public const int ECOIND_WORLD = 56;
        public const int PRECIOUS_METAL_INSTRUMENT_TYPE = 57;
        public const int FIMMDA_INSTRUMENT_TYPE = 58;
        public const int BURSAMALAYSIAFINANCIALFAO = 59;
        public const int CME_CURFAO_INSTRUMENT_TYPE = 60;
        public const int SMX_FAO_INSTRUMENT_TYPE = 61;
        /// <summary>
        /// The profile delete request, 62, differs from the profile request,
        /// CNTRL_BCAST_PROFILE_REQ 71, so one code can be told from the other.
        /// </summary>
        public const int CNTRL_BCAST_PROFILE_DEL_REQ = 62;
        public const int ICE = 46;
        public const int CBOT = 48;
        public const int MSGCODE_TERMINAL_NSE_INDEX = 63;
        public const int ECOIND = 38;
        public const int ICE_FAO_INSTRUMENT_TYPE = 64;
        public const int CME_CURIRD_INSTRUMENT_TYPE = 65;
        public const int FBIL = 67;
        public const int NSE = 4;
        public const int CCILDATA_CROMS_INSTRUMENT_TYPE = 66;
        /// <summary>
        /// LME_Metal 67 equals FBIL 67. It also differs from CTickerPlantSegment.METAL 1, so the
        /// two classes cannot be swapped for LME instrument types.
        /// </summary>
        public const int LME_Metal = 67;
        public const int FBIL_BENCHMARK_INSTRUMENT_TYPE = 68;
        public const int ICE_EUROPE_COMMODITY_INSTRUMENT_TYPE = 69;
        /// <summary>
        /// The same 3 as BSE, SEGMENT_BSE and CRefDataMsgValidation.ENUM_SEGMENT.CASH_MARKET, so
        /// any of them names the BSE cash segment.
        /// </summary>
        public const int TERMINAL_SEGMENT_BSE_CASH = 3;
        public const int NYMEX = 8;
        public const int GLOBALINDICES = 42;
        public const int CNTRL_BCAST_PROFILE_REQ = 71;
        public const int MCXSX_DER_INSTRUMENT_TYPE = 72;
        public const int CCILDATA_RBI_NDS_CALLMONEY_INSTRUMENT_TYPE = 73;
        /// <summary>
        /// Matches CTickerPlantSegment.DCE_FAO (1), the one instrument type given for the DCE
        /// segment, 57.
        /// </summary>
        public const int DCE_FAO_INSTRUMENT_TYPE = 1;
        public const int NSE_INSTRUMENT_TYPE_COM = 74;
        public const int GBOT_FAO_INSTRUMENT_TYPE = 75;
        public const int SEGMENT_BSE = 3;
        public const int GENERAL_FEED_COMMODITY = 76;
        public const int FIMMDA = 26;
        public const int BFX = 56;
        public const int CSE = 59;
        public const int BFX_FAO_INSTRUMENT_TYPE = 77;
        public const int CCIL = 24;
        public const int TPC_TDR_INSTRUMENT_TYPE = 78;
        public const int GBOT = 55;
        public const int BSEINX = 64;
        public const int NMCE_FAO_INSTRUMENT_TYPE = 79;
        public const int SGX = 45;
        public const int FOREX_FWD_INSTRUMENT_TYPE = 80;
        public const int MONEY_MARKET = 30;
        public const int MUTUALFUNDNSE_INSTRUMENT_TYPE = 1;
        public const int TERMINAL_TRACE_CRITICAL = 82;
        public const int SMX = 52;
        public const int TULLETT_FOREX_SPOT = 83;
        public const int INTL_FOREX_FWD_INSTRUMENT_TYPE = 84;
        /// <summary>
        /// MCX_SX 34 is the same number as TPC_SPOT_INSTRUMENT_TYPE 34. Read it as the MCX-SX
        /// segment only where a segment id is expected.
        /// </summary>
        public const int MCX_SX = 34;
    }
}
