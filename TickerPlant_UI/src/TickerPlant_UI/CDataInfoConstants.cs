using System;

namespace TickerPlant_UI
{
    // Names the data-info stores (CMarketWatchDataInfo and its pieces) use and no part declares.

    /// <summary>
    /// Indicator types of an NSE F&amp;O touchline's indicator records: the cumulative snapshots of
    /// quantity, turnover and open interest 30 minutes and one hour back (the numbering the MCX
    /// touchline's indicator switch and the NSE store's GetLast30MinInterest/type 3 and type 6 use).
    /// </summary>
    public enum eNSEFONetworkIndicatorType
    {
        NumberOfLast30Minutes = 1,
        TurnoverLast30Minutes = 2,
        OpenInterestLast30Minutes = 3,
        NumberOfLastOneHour = 4,
        TurnoverLastOneHour = 5,
        OpenInterestLastOneHour = 6
    }

    /// <summary>
    /// Indicator types of an NSE equity touchline's indicator records, numbered as the F&amp;O ones:
    /// volume and turnover (IWAP) 30 minutes back, then one hour back.
    /// </summary>
    public enum IndicatorRates
    {
        ITCH_BSE_DATED_VOLUME = 1,
        ITCH_BSE_DATED_IWAP = 2,
        ITCH_BSE_DATED_CURRENT_VOLUME = 4,
        ITCH_BSE_DATED_CURRENT_IWAP = 5
    }

    /// <summary>
    /// Indicator types of a BSE equity market picture's indicator records (a switch on their short
    /// type, hence constants), numbered as the NSE ones; the circuit-limit hit counts take the two
    /// slots the F&amp;O feeds use for open interest.
    /// </summary>
    public class EnumTickerPlantBSEEQMarketPicture
    {
        public const short eBSEForty30MinVolTrade = 1;
        public const short eBSEForty30MinvalueTrade = 2;
        public const short eBSEForty30MinFreqCircuitLimitHitUp = 3;
        public const short eBSESixty30MinVolTrade = 4;
        public const short eBSESixty30MinValueTrade = 5;
        public const short eBSEForty30MinFreqCircuitLimitHitDown = 6;
    }

    /// <summary>
    /// m_nMsgType of a row filled from an equity touchline: 1, as every touchline row (the market
    /// watch tests m_nMsgType == 1).
    /// </summary>
    public enum NomenReturnCode
    {
        INFO_TARGETED_BSESM_TOUCHLINE = 1
    }

    /// <summary>
    /// Message action of a row: AD (add) is 1, the touchline row type.
    /// </summary>
    public class CDSConstants
    {
        public enum EN_ADD_MOD_DEL
        {
            AD = 1
        }
    }

    /// <summary>
    /// Instrument type of an MCX-SX interest rate futures touchline (2, the MCX-SX IRD instrument).
    /// </summary>
    public enum MCXSE_INS_TYPE
    {
        MCXSECOMMODITY_INSTRUMENTTYPE_FUTIRD = 2
    }

    /// <summary>
    /// The fundamental-data privilege that gates the equity rows' fundamentals: segment 19
    /// (premium features), instrument 28, the pair the NSE equity copy of CCommonFeedDataInfo
    /// checks. EnumInfoTypes/EnumPrivilegeSubTypes are passed uncast, hence constants.
    /// </summary>
    public enum enumPrivilages
    {
        VIEW_ONLY = 19
    }

    public enum enumServices
    {
        FUNDAMENTALDATA = 28
    }

    public class EnumInfoTypes
    {
        public const int eInfoTypeID_MarketStatistic = 19;
    }

    public class EnumPrivilegeSubTypes
    {
        public const int ePrivilegeSubType_SubMenuBSEFundamentals = 28;
    }

    /// <summary>
    /// Log flag handed (uncast) to CErrorLog.WriteLog: the UI log (flag 3).
    /// </summary>
    public class enmLogType
    {
        public const short PRINTANDFILE = 3;
    }
}
