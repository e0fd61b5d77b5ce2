// Written for the query module: the enums that CQueryModuleFunctions (the chart back-test input, the study, formula,
// alligator, bar-condition and frequency names) reads under TickerPlant_Common and that no part holds. Only this part
// uses them. Study numbers follow CQueryModuleConstants.InfoFeedStudyType (the numbers the strategy files keep, as
// Indicators.Factory.GetStudyTypeFromCondition reads them); data frequency numbers follow InfoFeedDataFreq and the
// frequency ranks InfoFeedDataFreqRank.
namespace TickerPlant_Common
{
    /// <summary>
    /// Values 22, 23, 27 and 45 have no member, so those numbers match no case in
    /// CQueryModuleFunctions. Values 1 to 3 and 36 to 38 share display names in
    /// GetStudyTypeFromCondition.
    /// </summary>
    public enum ENUM_STUDY_TYPE
    {
        eNUM_SIMPLE_AVERAGE = 1,
        eNUM_WEIGHTED_AVERAGE = 2,
        eNUM_EXP_AVERAGE = 3,
        eNUM_BOLLINGER_BAND = 4,
        eNUM_MACD = 5,
        eNUM_MACDLINE_SEGNALLINE = 6,
        eNUM_VOLUME = 7,
        eNUM_OPEN_INTEREST = 8,
        eNUM_RSI = 9,
        eNUM_SUPERTREND = 10,
        eNUM_PARABOLIC_SAR = 11,
        eNUM_STOCHASTIC = 12,
        eNUM_ROC = 13,
        eNUM_CCI = 14,
        eNUM_TRIX = 15,
        eNUM_KELTNER_CHNNAL = 16,
        eNUM_ADX = 17,
        eNUM_PRICE = 18,
        eNUM_WILLIAMS = 19,
        eNUM_PIVOT_POINT = 20,
        eNUM_SWING = 21,
        eNUM_OPM = 24,
        eNUM_POWER_BLASTER = 25,
        eNUM_PVT = 26,
        eNUM_TENKAN_SEN = 28,
        eNUM_KIJUN_SEN = 29,
        eNUM_CHIKOU_SPAN = 30,
        eNUM_SENKOU_SPAN_A = 31,
        eNUM_SENKOU_SPAN_B = 32,
        eNUM_DEMA = 33,
        eNUM_TEMA = 34,
        eNUM_ATR = 35,
        /// <summary>
        /// getChartBacktestInput sends these three data averages to "Alligator" with INDICATORTYPE
        /// "0", "1" and "2". It sends the price averages 1 to 3 to "MovingAverage".
        /// </summary>
        eNUM_SIMPLE_DATA_AVG = 36,
        eNUM_WEIGHTED_DATA_AVG = 37,
        eNUM_EXP_DATA_AVG = 38,
        eNUM_ARON = 39,
        eNUM_CHIKOU_SPAN_CLOSE = 40,
        eNUM_CHIKOU_SPAN_SENKOU_SPAN_A = 41,
        eNUM_CHIKOU_SPAN_SENKOU_SPAN_B = 42,
        eNUM_DONCHIAN_CHANNEL = 43,
        eNUM_CMF = 44,
        eNUM_HVOLATILITY = 46
    }

    /// <summary>
    /// Only the first two values are explicit, and the rest count on from 3, ending at
    /// ADX_LOWER_THAN_MA = 20. Inserting a member shifts every later number.
    /// </summary>
    public enum ENUM_CONDITION
    {
        eNUM_COND_CROSSOVER = 1,
        eNUM_COND_CROSSUNDER = 2,
        eNUM_COND_GRT_THAN,
        eNUM_COND_LESS_THAN,
        eNUM_COND_GRT_THAN_EQUAL_TO,
        eNUM_COND_LESS_THAN_EQUAL_TO,
        eNUM_COND_ABOVE_ZERO,
        eNUM_COND_BELOW_ZERO,
        eNUM_COND_UP_TICK,
        eNUM_COND_DOWN_TICK,
        eNUM_COND_FLAT,
        eNUM_COND_CHANGE,
        eNUM_COND_COLOR_CHANGE,
        eNUM_COND_FLIP,
        eNUM_COND_SWINGHIGH,
        eNUM_COND_SWINGLOW,
        eNUM_COND_ADX_TURN_UP,
        eNUM_COND_ADX_TURN_DOWN,
        eNUM_COND_ADX_HIGHER_THAN_MA,
        eNUM_COND_ADX_LOWER_THAN_MA
    }

    /// <summary>
    /// The CMF study reads its condition number against this enum instead of ENUM_CONDITION. So 3
    /// means Cond_Above_30 here but GRT_THAN there.
    /// </summary>
    public enum ENUM_Cond_Type
    {
        Cond_Above = 1,
        Cond_Below,
        Cond_Above_30,
        Cond_Below_30,
        Cond_Above_0_On_30,
        Cond_Below_0_On_30,
        eNUM_Cond_AboveBelowZero,
        eNUM_Cond_CrossoverUnderZero
    }

    /// <summary>
    /// getConditionValue maps ENUM_CONDITION 3 to 6 onto these values. For example, GRT_THAN (3)
    /// gives "1" and LESS_THAN_EQUAL_TO (6) gives "4".
    /// </summary>
    public enum ENUM_CON_VALUE
    {
        eNUM_CON_GRT_THAN = 1,
        eNUM_CON_LESS_THAN,
        eNUM_CON_GRT_THAN_EQUAL_TO,
        eNUM_CON_LESS_THAN_EQUAL_TO
    }

    /// <summary>
    /// getChartBacktestInput starts NO_OF_INDICATOR at two, and many studies lower it to one.
    /// </summary>
    public enum ENUM_INDICATORS
    {
        eNUM_ONE_INDICATOR = 1,
        eNUM_TWO_INDICATOR = 2
    }

    /// <summary>
    /// Zero means no field. getChartBacktestInput writes Close's InputNumber as 0, not 4.
    /// </summary>
    public enum ENUM_FIEDL_TYPE
    {
        eNUM_OPEN = 1,
        eNUM_HIGH = 2,
        eNUM_LOW = 3,
        eNUM_CLOSE = 4
    }

    /// <summary>
    /// Implicit numbering places 45MIN at 8, 1HR at 9, 75MIN at 10 and YEARLY at 16. The number is
    /// written as text into the frequency parameter.
    /// </summary>
    public enum ENUM_FREQUENCY_NAME
    {
        eNUM_TICK_BY_TICK = 1,
        eNUM_1MIN,
        eNUM_3MIN,
        eNUM_5MIN,
        eNUM_10MIN,
        eNUM_15MIN,
        eNUM_30MIN,
        eNUM_45MIN,
        eNUM_1HR,
        eNUM_75MIN,
        eNUM_DAILY,
        eNUM_WEEKLY,
        eNUM_MONTHLY,
        eNUM_QUATERLY,
        eNUM_HALF_YEARLY,
        eNUM_YEARLY
    }

    /// <summary>
    /// This enum has no 45 or 75 minute member, so those frequencies reuse 15MIN (6) and 30MIN (7).
    /// Values rise with interval length, and getChartBacktestInput keeps the lowest value across
    /// calls.
    /// </summary>
    public enum ENUM_TICK_TYPE
    {
        eNUM_TICK = 1,
        eNUM_1MIN,
        eNUM_3MIN,
        eNUM_5MIN,
        eNUM_10MIN,
        eNUM_15MIN,
        eNUM_30MIN,
        eNUM_HOURLY,
        eNUM_DAILY,
        eNUM_WEEKLY,
        eNUM_MONTHLY,
        eNUM_QUATERLY,
        eNUM_HALFYEARLY,
        eNUM_YEARLY
    }

    /// <summary>
    /// The frequency ranks, numbered as CQueryModuleConstants.InfoFeedDataFreqRank.
    /// </summary>
    public enum DATA_FREQ
    {
        DataFreq_Tick_by_Tick = 1,
        DataFreq_1Minute = 2,
        DataFreq_3Minute = 3,
        DataFreq_5Minute = 4,
        DataFreq_10Minute = 5,
        DataFreq_15Minute = 6,
        DataFreq_30Minute = 7,
        DataFreq_1Hour = 8,
        DataFreq_Daily = 9,
        DataFreq_Weekly = 10,
        DataFreq_Monthly = 11,
        DataFreq_Quaterly = 12,
        DataFreq_HalfYearly = 13,
        /// <summary>
        /// Rank 14 is unused, and 45 and 75 minutes sit after half-yearly, so ranks do not follow
        /// interval length. getDataFreqFromRank maps rank 15 to "8". No rank covers yearly.
        /// </summary>
        DataFreq_45Minute = 15,
        DataFreq_75Minute = 16
    }

    /// <summary>
    /// The report frequencies, numbered as CQueryModuleConstants.InfoFeedDataFreq.
    /// </summary>
    public enum ENUM_DATA_FREQUENCY
    {
        /// <summary>
        /// This enum alone starts at 0, which GetReportFrequencyFromCondition turns into "Daily".
        /// </summary>
        eNUM_DAILY = 0,
        eNUM_WEEKLY = 1,
        eNUM_MONTHLY = 2,
        eNUM_QUATERLY = 3,
        eNUM_HALF_YEARLY = 4,
        eNUM_YEARLY = 5
    }

    public enum ENUM_FORMULA_TYPE
    {
        eNUM_TTP = 1,
        eNUM_TTPO,
        eNUM_TTPOC
    }

    public enum ENUM_ALLIGATOR_TYPE
    {
        eNUM_JAW = 1,
        eNUM_TEETH,
        eNUM_LIPS
    }

    /// <summary>
    /// 0 is "nothing chosen" (the combo's -SELECT-), before the bar conditions 1 and 2.
    /// </summary>
    public enum ENUM_TRUE_FALSE
    {
        eNUM_OBJ_SELECTED = 0
    }

    public enum ENUM_BAR_COND
    {
        eNUM_BARCOND_RISING = 1,
        eNUM_BARCOND_FALLING = 2
    }

    public enum ERRORLOGLEVEL
    {
        /// <summary>
        /// Callers cast this to Int16 for CErrorLog.WriteLog.
        /// </summary>
        INFO = 3
    }
}

namespace TickerPlant_QueryModule
{
    // The log flags the query module's classes pass to CErrorLog.WriteLog under their own names.
    public static class CErrorType
    {
        public enum ERetVal
        {
            ERROR_CAUGHT_EXCEPTION = 3
        }
    }

    public enum ENUMErrorNumbers
    {
        UnknownError = 3
    }
}
