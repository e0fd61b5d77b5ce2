namespace DalvaRix
{
    // Names the benchmark rates (CFrmDebtMoneyBenchMarkRates) and most active (CFrmDebtMoneyMostActive) windows use and
    // no file declares. Where no file gives a number, the comment says what was chosen.

    /// <summary>
    /// The providers of the benchmark rates window's exchange list, by name (the window compares the list's texts with
    /// these names). No file gives the numbers: 1 up in the order of the list.
    /// </summary>
    public enum enmDebtMoneyDateToDateBenchMarkRates { FIMMDA = 1, FBIL, LIBOR, SIBOR, TIBOR, SHIBOR, AUDIBOR, EURIBOR, HIBOR }

    /// <summary>
    /// The kinds of benchmark series (GetIndex maps a series name to one). No file gives the numbers: 1 up.
    /// </summary>
    public enum enumIndices
    {
        eCreditRating = 1, ePriceAndDuration, eMaturity, eCallRate, eMIBID, eMIBOR, eReverseRepo, eWeightedAveragePrice,
        eLastPriceTraded, eOpenInterest
    }

    /// <summary>
    /// Column ids and names of the benchmark rates grid's profile: the ids frmUIBase.UIColumnId gives the date (CCIL
    /// date), maturity period, yield and key columns; YTM only names the yield column's header.
    /// </summary>
    public enum enmColumnInfoFields
    {
        DATE = TickerPlant_UI.frmUIBase.UIColumnId.TERMINAL_COLUMNID_CCIL_DATE,
        NMATURITYPERIOD = TickerPlant_UI.frmUIBase.UIColumnId.TERMINAL_COLUMNID_NMATURITYPERIOD,
        NYTM = TickerPlant_UI.frmUIBase.UIColumnId.TERMINAL_COLUMNID_NYIELD,
        KEY = TickerPlant_UI.frmUIBase.UIColumnId.TERMINAL_COLUMNID_KEY,
        YTM = -1
    }
    public enum enmDebt_MoneyUIGridInfo { nMaturityPeriod, Key }
    /// <summary>The LTP column (nLTP) the workspace's profile adds: its id in frmUIBase.UIColumnId.</summary>
    public enum EColumns { AVG_TRADE_PRICE = TickerPlant_UI.frmUIBase.UIColumnId.TERMINAL_COLUMNID_N_LTP }

    /// <summary>The benchmark rates window's export check: the FI&amp;MM export privilege (19, 21) of CFrmBankDepositRates.</summary>
    public enum enmProductId { ADMIN = 19 }
    public enum enmActivityId { EXPORT_DATA = 21 }

    /// <summary>The benchmark rates window's log flags (CConstants.EC_*): the UI log (3).</summary>
    public class CConstants : TickerPlant_Common.CConstants
    {
        public const short EC_ERROR = 3;
        public const short EC_INFORMATION = 3;
    }

    // Log flags of the two windows' failures, under the names each piece gives them: the UI log (flag 3), where the
    // other windows' failures go.
    public static class enmErrorFatalLevel { public const short ERROR = 3; }
    public static class SYSTEM_LOG_TYPE { public const short CRITICAL = 3; }
    public static class EPriority { public const short Error = 3; }
    public static class ELogLevel { public const short EFATAL = 3; }
    public static class EnumLogType { public const short Msg_Type_Error = 3; }
    public static class enumLogEntryType { public const short eFatalError = 3; }
    public static class enumLogSource { public const short GUIUsers = 3; }
    public static class LOG_LEVEL { public const short ERROR = 3; public const short INFO = 3; }
    public static class EnumTPErrorLogType { public const short SHOW_ERROR_MESSAGE_LOG = 3; }
    public static class MESSAGEWEIGHT { public const short MEDIUM = 3; }
    public static class EnumMsgType { public const short Error = 3; }

    /// <summary>
    /// The most active window's request bodies ("|tag=value|"): the message type tag (FilterCriteria's operation code,
    /// 1129, the tag its bond detail request sends "1129=1" under) and its values, and the NSE WDM market watch's
    /// filter tags (the issuer name's tag, 1140, for the company code, which carries the issuer name). No file gives
    /// the others: the message types 1 to 4 in the order the window names them, the issuer type and GSec (sector) tags
    /// 1 and 2. (046 names other members of a CMessages for the feed's messages.)
    /// </summary>
    public static class CMessages
    {
        public const int MESSAGE_TYPE = (int)TickerPlant_UI.WebServiceConstant.FilterCriteria.TERMINAL_OPERATION_CODE;
        public enum ENUM_MSG_TYPE : short { TYPE_DEBT_MOST_ACTIVE = 1, TYPE_CD = 2, TYPE_CP = 3, TYPE_DEBT_MARKET_WATCH = 4 }
        public enum TAG_NAME { TAG_COMPANY_CODE = TickerPlant_UI.WebServiceConstant.FilterCriteria.TERMINAL_ISSUER_NAME, TAG_ISSUER_TYPE = 1, TAG_GSEC_CODE_ID = 2 }
    }

    // The most active window's privilege checks (IsUserPrivilegesAllowed(exchange, book)) and the instrument names it
    // lists. No file gives the books' numbers: each book takes the feed's instrument type of the market it names
    // (NSE cash 1, futures and options 2, currency futures and options 5, VIX 7; WDM 4, corporate bonds 5; CCIL NDS
    // call money 2, money market dealt levels 6; BSE debt 3).
    public enum EnumNSEExchangeBook
    {
        enumNSE_ExchangeBookID_CapMarket = 1, enumNSE_ExchangeBookID_FutureMarket = 2, enumNSE_ExchangeBookID_OptionMarket = 2,
        enumNSE_ExchangeBookID_CurrencyFutureMarket = 5, enumNSE_ExchangeBookID_CurrencyOptionMarket = 5,
        enumNSE_ExchangeBookID_Volatilityindex = 7
    }
    public enum EnumWDMExchangeBook { enumWDM_ExchangeBookID_WDMMarket = 4, enumWDM_ExchangeBookID_CorporateBond = 5 }
    public enum EnumCCILExchangeBook2
    {
        enumCCIL_ExchangeBookId_CCILCallMoneyCurrentsateNormalSession = 2, enumCCIL_ExchangeBookId_CCILMoneyMarketDealtLevel = 6
    }
    public enum EnumBSEExchangeBook { enumBSE_ExchangeBookID_DebtMarket = 3 }
    /// <summary>NSE instrument types whose names the most active window lists (CNSEConstants.InfoFeedNSEInstrumentTypes).</summary>
    public enum EnumNSECapMarketInstrumentType { enumNSECapMarketIT_Equity = 1, enumNSECapMarketIT_EquityETF = 1 }
    public enum EnumInstrumentType
    {
        enumNSENormalMktInstType_FUTIDX = 2, enumNSENormalMktInstType_OPTIDX = 2, enumNSECurrencyMktInstType_FUTCUR = 5,
        enumNSECurrencyMktInstType_OPTCUR = 5
    }
    public enum EnumNSEInstrumentType { enumNSECapMarketIT_VIX = 7 }
}
