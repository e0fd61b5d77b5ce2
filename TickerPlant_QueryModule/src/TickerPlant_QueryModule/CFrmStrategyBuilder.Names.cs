/*
 * Maps the strategy builder's condition names to numbers. It holds study-type constants for report
 * conditions and price and ADX condition enums numbered from 1. A group of log-flag types all
 * carry 47. Two dictionaries turn combo item texts into those enum values. The price table is
 * built once per form instance. The ADX table is static, so every form shares one, and two
 * instance properties expose it. Lookups need the exact item text, since both dictionaries use the
 * default string comparer, which is case-sensitive and takes punctuation and spacing literally.
 */
using System.Collections.Generic;

namespace TickerPlant_QueryModule
{
    // Written for the strategy builder: the names its pieces use and no part holds. Only this part uses them.

    // The study of a report condition (its STUDYTYPEX column), numbered as InfoFeedStudyType (the numbers that
    // CQueryModuleFunctions.GetStudyTypeFromCondition reads back: the three Alligator lines are its 36-38 averages).
    // Fundamentals has no study number there: it is numbered on after the last one (48).
    public static class CStudyTypes
    {
        /// <summary>
        /// The numbers are not contiguous. No constant here takes 6, 8, 12, 15, 16, 21–27, 40–43 or
        /// 45–47, so code that loops 1..48 cannot treat each number as a named study.
        /// </summary>
        public const int MovingAverageSimple = 1;
        public const int MovingAverageWeighted = 2;
        public const int MovingAverageExponential = 3;
        public const int BollingerBands = 4;
        public const int MovingAverageConveregenceDivergence = 5;
        public const int Volume = 7;
        public const int RelativeStrengthIndex = 9;
        public const int SuperTrend = 10;
        public const int ParabolicSAR = 11;
        public const int RateOfChange = 13;
        public const int CommodityChannelIndex = 14;
        public const int AvgDirectionalIndex = 17;
        public const int Price = 18;
        public const int WilliamsPerContent = 19;
        public const int PivotPointB = 20;
        public const int IchimokuTenkenSen = 28;
        public const int IchimokuKyojen = 29;
        public const int IchimokuChikouSpan = 30;
        public const int IchimokuSendouSpanA = 31;
        public const int IchimokuSendouSpanB = 32;
        public const int DoubleExponentialMvgAvg = 33;
        public const int TripleExponentialMvgAvg = 34;
        public const int AverageTrueRange = 35;
        public const int AlligatorSellFractal = 36;
        public const int AlligatorSellAO = 37;
        public const int AlligatorBuyAO = 38;
        public const int AroonOscillator = 39;
        public const int ChaikinMoneyFlow = 44;
        /// <summary>
        /// Any new study constant must not reuse 48, or a condition read back with that number
        /// would be taken for both.
        /// </summary>
        public const int FUNDAMENTALS = 48;
    }

    // The price-query conditions, numbered by their position in the price-query conditions combo (29 items; the
    // ninth repeats the sixth's text and stands for the once-a-day crossing of the highest high).
    public enum enum_PriceIndicators
    {
        /// <summary>
        /// Numbering starts at 1, so default(enum_PriceIndicators) is 0, which names no member. A
        /// field never assigned a condition can be told apart from a real one.
        /// </summary>
        enumOHLCRisingforNBarsbySlashZ = 1,
        enumOHLCFallingforNBarsbySlashZ = 2,
        enumOHLCRisingforNBarsbyYValueInRs = 3,
        enumOHLCFallingforNBarsbyYValueInRs = 4,
        enumOHLCCrossingHighestHighinLastNBarsbySlashPlusMinusZ = 5,
        enumOHLCCrossingLowestLowinLastNBarsbySlashPlasMinusZ = 6,
        enumOHLCCrossOverHighestHighinLastNBarsbySlashPlusMinusZ = 7,
        enumOHLCCrossUnderLowestLowinLastNBarsbySlashPlusMinusZ = 8,
        /// <summary>
        /// This member has no entry in m_dictPriceIndicator. That table has 28 keys for the 29
        /// members. Its text repeats the sixth's, and a second identical key in the collection
        /// initializer would throw ArgumentException when the form is built, so a text lookup can
        /// never yield 9.
        /// </summary>
        enumOHLCCrossOverHighestHighinOnceInADay = 9,
        enumOHLCCrossOverPrevDayHigh = 10,
        enumOHLCCrossUnderPrevDayHigh = 11,
        enumOHLCCrossOverPrevDayClose = 12,
        enumOHLCCrossUnderPrevDayClose = 13,
        enumOHLCCrossOverPrevDayLow = 14,
        enumOHLCCrossUnderPrevDayLow = 15,
        enumOHLCAbovePrevDayHigh = 16,
        enumOHLCBelowPrevDayHigh = 17,
        enumOHLCAbovePrevDayClose = 18,
        enumOHLCBelowPrevDayClose = 19,
        enumOHLCAbovePrevDayLow = 20,
        enumOHLCBelowPrevDayLow = 21,
        enumOHLCXAboveOHLCY = 22,
        enumOHLCXBelowOHLCY = 23,
        enumOHLCRisingfor_N1_BarsbyZ1_AndReversalfor_N2_barsbyZ2 = 24,
        enumOHLCFallingfor_N1_BarsbyZ1_AndReversalfor_N2_barsbyZ2 = 25,
        enumOHLCOpenisEqualToHigh = 26,
        enumOHLCOpenisEqualToLow = 27,
        /// <summary>
        /// Both day-level members sit at the end of the combo order. In the dictionary they are
        /// keyed by the texts "Day High" and "Day Low", not by any "Previous Day" wording.
        /// </summary>
        enumOHLCPrevDayHigh = 28,
        enumOHLCPrevDayLow = 29
    }

    // The ADX conditions, numbered as CQueryModuleConstants.CONDITIONTYPE numbers them (their position in the ADX
    // conditions list, the four DI value conditions after it).
    public enum enum_ADXIndicators
    {
        /// <summary>
        /// Starts at 1 like the price enum, so 0 stays free as an unset value. All 20 members are
        /// listed, in this order, in s_dictADXIndicator.
        /// </summary>
        enumADXCrossOverValueByZ = 1,
        enumADXCrossUnderValueByZ = 2,
        enumADXAboveValue = 3,
        enumADXBelowValue = 4,
        enumDIPlusCrossOverDIMinusByZ = 5,
        enumDIPlusCrossUnderDIMinusByZ = 6,
        enumDIPlusCrossOverADXByZ = 7,
        enumDIPlusCrossUnderADXByZ = 8,
        enumDIMinusCrossOverADXByZ = 9,
        enumDIMinusCrossUnderADXByZ = 10,
        enumDIPlusAboveDIMinusByZ = 11,
        enumDIPlusBelowDIMinusByZ = 12,
        enumDIPlusAboveADXByZ = 13,
        enumDIPlusBelowADXByZ = 14,
        enumDIMinusAboveADXByZ = 15,
        enumDIMinusBelowADXByZ = 16,
        enumDIPlusAboveValue = 17,
        enumDIPlusBelowValue = 18,
        enumDIMinusAboveValue = 19,
        enumDIMinusBelowValue = 20
    }

    // Log flags the builder's pieces hand to CErrorLog.WriteLog under these names; like the builder's other
    // WriteLog calls (flag 47) they go to the log file that WriteLog picks for a flag it does not list.
    public enum EventLogType { APPLICATIONERROR = 47 }
    /// <summary>
    /// Every log type below equals 47. The builder's handlers pass
    /// (short)EnumTPErrorCodes.eGENERIC_CATCH_EXCEPTION, so they all hand WriteLog the same flag
    /// whichever name is used.
    /// </summary>
    public enum EnumTPErrorCodes { eGENERIC_CATCH_EXCEPTION = 47 }
    public enum EnumStrategyCommandType { ErrorLogGeneral = 47 }
    /// <summary>
    /// This is a const short rather than an enum member, so it passes where a short is wanted with
    /// no cast.
    /// </summary>
    public static class EnumErrrorLogType { public const short CRITICAL_ERROR = 47; }
    public enum CErrorEnum { LogAll = 47 }
    /// <summary>
    /// The message-type enum is nested, so callers name it as CLogMessage.eMessageType.Exception.
    /// </summary>
    public static class CLogMessage
    {
        public enum eMessageType { Exception = 47 }
    }

    public partial class CFrmStrategyBuilder
    {
        // The condition texts of the price-query and ADX combos, to the condition each stands for.
        private readonly Dictionary<string, enum_PriceIndicators> m_dictPriceIndicator = new Dictionary<string, enum_PriceIndicators>
        {
            { "OHLC Rising For Last N Bars by Z%", enum_PriceIndicators.enumOHLCRisingforNBarsbySlashZ },
            { "OHLC Falling For Last N Bars by Z%", enum_PriceIndicators.enumOHLCFallingforNBarsbySlashZ },
            { "OHLC Rising For Last N Bars by Y Value in Rs.", enum_PriceIndicators.enumOHLCRisingforNBarsbyYValueInRs },
            { "OHLC Falling For Last N Bars by Y Value in Rs.", enum_PriceIndicators.enumOHLCFallingforNBarsbyYValueInRs },
            { "OHLC Crossing Highest High in Last N Bars by Z%", enum_PriceIndicators.enumOHLCCrossingHighestHighinLastNBarsbySlashPlusMinusZ },
            { "OHLC Crossing Lowest Low in Last N Bars by Z%", enum_PriceIndicators.enumOHLCCrossingLowestLowinLastNBarsbySlashPlasMinusZ },
            { "OHLC CrossOver Highest High in Last N Bars by Z%", enum_PriceIndicators.enumOHLCCrossOverHighestHighinLastNBarsbySlashPlusMinusZ },
            { "OHLC CrossUnder Lowest Low in Last N Bars by Z%", enum_PriceIndicators.enumOHLCCrossUnderLowestLowinLastNBarsbySlashPlusMinusZ },
            { "OHLC CrossOver Previous Day High", enum_PriceIndicators.enumOHLCCrossOverPrevDayHigh },
            { "OHLC CrossUnder Previous Day High", enum_PriceIndicators.enumOHLCCrossUnderPrevDayHigh },
            { "OHLC CrossOver Previous Day Close", enum_PriceIndicators.enumOHLCCrossOverPrevDayClose },
            { "OHLC CrossUnder Previous Day Close", enum_PriceIndicators.enumOHLCCrossUnderPrevDayClose },
            { "OHLC CrossOver Previous Day Low", enum_PriceIndicators.enumOHLCCrossOverPrevDayLow },
            { "OHLC CrossUnder Previous Day Low", enum_PriceIndicators.enumOHLCCrossUnderPrevDayLow },
            { "OHLC Above Previous Day High", enum_PriceIndicators.enumOHLCAbovePrevDayHigh },
            { "OHLC Below Previous Day High", enum_PriceIndicators.enumOHLCBelowPrevDayHigh },
            { "OHLC Above Previous Day Close", enum_PriceIndicators.enumOHLCAbovePrevDayClose },
            { "OHLC Below Previous Day Close", enum_PriceIndicators.enumOHLCBelowPrevDayClose },
            { "OHLC Above Previous Day Low", enum_PriceIndicators.enumOHLCAbovePrevDayLow },
            { "OHLC Below Previous Day Low", enum_PriceIndicators.enumOHLCBelowPrevDayLow },
            { "OHLC X Above OHLC Y", enum_PriceIndicators.enumOHLCXAboveOHLCY },
            { "OHLC X Below OHLC Y", enum_PriceIndicators.enumOHLCXBelowOHLCY },
            { "OHLC Rising for N1 Bars by Z1% and Reversal for N2 Bars by Z2%", enum_PriceIndicators.enumOHLCRisingfor_N1_BarsbyZ1_AndReversalfor_N2_barsbyZ2 },
            { "OHLC Falling for N1 Bars by Z1% and Reversal for N2 Bars by Z2%", enum_PriceIndicators.enumOHLCFallingfor_N1_BarsbyZ1_AndReversalfor_N2_barsbyZ2 },
            { "Open = High", enum_PriceIndicators.enumOHLCOpenisEqualToHigh },
            { "Open = Low", enum_PriceIndicators.enumOHLCOpenisEqualToLow },
            { "Day High", enum_PriceIndicators.enumOHLCPrevDayHigh },
            { "Day Low", enum_PriceIndicators.enumOHLCPrevDayLow }
        };

        /// <summary>
        /// Static readonly, so the table is built once when the type is first used and is shared by
        /// every form. A duplicate key here would throw inside the type initializer. Each later use
        /// of CFrmStrategyBuilder would then fail with TypeInitializationException instead of a
        /// plain ArgumentException.
        /// </summary>
        private static readonly Dictionary<string, enum_ADXIndicators> s_dictADXIndicator = new Dictionary<string, enum_ADXIndicators>
        {
            { "ADX CrossOver Value by Z%", enum_ADXIndicators.enumADXCrossOverValueByZ },
            { "ADX CrossUnder Value by Z%", enum_ADXIndicators.enumADXCrossUnderValueByZ },
            { "ADX Above Value", enum_ADXIndicators.enumADXAboveValue },
            { "ADX Below Value", enum_ADXIndicators.enumADXBelowValue },
            { "(+)DI CrossOver (-)DI by Z%", enum_ADXIndicators.enumDIPlusCrossOverDIMinusByZ },
            { "(+)DI CrossUnder (-)DI by Z%", enum_ADXIndicators.enumDIPlusCrossUnderDIMinusByZ },
            { "(+)DI CrossOver ADX by Z%", enum_ADXIndicators.enumDIPlusCrossOverADXByZ },
            { "(+)DI CrossUnder ADX by Z%", enum_ADXIndicators.enumDIPlusCrossUnderADXByZ },
            { "(-)DI CrossOver ADX by Z%", enum_ADXIndicators.enumDIMinusCrossOverADXByZ },
            { "(-)DI CrossUnder ADX by Z%", enum_ADXIndicators.enumDIMinusCrossUnderADXByZ },
            { "(+)DI Above (-)DI by Z%", enum_ADXIndicators.enumDIPlusAboveDIMinusByZ },
            { "(+)DI Below (-)DI by Z%", enum_ADXIndicators.enumDIPlusBelowDIMinusByZ },
            { "(+)DI Above ADX by Z%", enum_ADXIndicators.enumDIPlusAboveADXByZ },
            { "(+)DI Below ADX by Z%", enum_ADXIndicators.enumDIPlusBelowADXByZ },
            { "(-)DI Above ADX by Z%", enum_ADXIndicators.enumDIMinusAboveADXByZ },
            { "(-)DI Below ADX by Z%", enum_ADXIndicators.enumDIMinusBelowADXByZ },
            { "(+)DI Above Value", enum_ADXIndicators.enumDIPlusAboveValue },
            { "(+)DI Below Value", enum_ADXIndicators.enumDIPlusBelowValue },
            { "(-)DI Above Value", enum_ADXIndicators.enumDIMinusAboveValue },
            { "(-)DI Below Value", enum_ADXIndicators.enumDIMinusBelowValue }
        };

        // The tracker's and the report's ADX combos hold the same texts.
        private Dictionary<string, enum_ADXIndicators> m_dictADXIndicator { get { return s_dictADXIndicator; } }
        /// <summary>
        /// Both properties return the same dictionary object. readonly only stops the field being
        /// reassigned, not the table being changed. An Add or Remove through either property would
        /// change what both ADX combos, and every other form, see.
        /// </summary>
        private Dictionary<string, enum_ADXIndicators> m_dictReportADXIndicator { get { return s_dictADXIndicator; } }
    }
}
