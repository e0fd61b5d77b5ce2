using System;
namespace TickerPlant_QueryModule
{
    public partial class CQueryModuleConstants
    {
        /// <summary>
        /// Process-wide mutable value shared by every user of this class; a write from one screen
        /// is seen by all. Its start value of 0 matches DAILY in InfoFeedDataFreq, but no member of
        /// InfoFeedDataFreqRank has the value 0, because ranks start at 1.
        /// </summary>
        public static Int32 QUERY_MODULE_PREVIOUS_DATAFREQ = 0;

        /// <summary>
        /// Chart interval codes. The numbers are not sorted by interval length: the 45- and
        /// 75-minute charts were given 15 and 16 after the yearly chart, so never compare two ranks
        /// to decide which interval is shorter. Keep every value as it is, because these numbers
        /// are exchanged as codes.
        /// </summary>
        public enum InfoFeedDataFreqRank
        {
            INFOFEED_TICK_BY_TICK_CHART = 1,
            INFOFEED_ONE_MINUTE_CHART = 2,
            INFOFEED_THREE_MINUTE_CHART = 3,
            INFOFEED_FIVE_MINUTE_CHART = 4,
            INFOFEED_TEN_MINUTE_CHART = 5,
            INFOFEED_FIFTEEN_MINUTE_CHART = 6,
            INFOFEED_THIRTY_MINUTE_CHART = 7,
            INFOFEED_ONE_HOUR_CHART = 8,
            /// <summary>
            /// Two yearly charts exist: this one (9) and the all-data one (14). The names are the
            /// only difference shown, so keep them as separate codes.
            /// </summary>
            INFOFEED_ONE_YEARLY_DAILY_CHART = 9,
            INFOFEED_WEEKLY_CHART = 10,
            INFOFEED_MONTHLY_CHART = 11,
            INFOFEED_QUATERLY_CHART = 12,
            INFOFEED_HALF_YEARLY_CHART = 13,
            INFOFEED_ONE_YEARLY_ALLDATA_CHART = 14,
            INFOFEED_FOURTYFIVE_MINUTE_CHART = 15,
            INFOFEED_SEVENTYFIVE_MINUTE_CHART = 16
        }
        /// <summary>
        /// Unlike InfoFeedDataFreqRank, this set starts at 0. A value from one enum cannot be cast
        /// into the other and keep its meaning; for example, 1 is WEEKLY here but the tick chart
        /// there.
        /// </summary>
        public enum InfoFeedDataFreq
        {
            DAILY = 0,
            WEEKLY = 1,
            MONTHLY = 2,
            QUATERLY = 3,
            HALF_YEARLY = 4,
            YEARLY = 5
        }
        /// <summary>
        /// 0 is a valid "default" code, so an unset Int32 field reads as DEFAULT_CONTRACT_TYPE
        /// rather than as an error.
        /// </summary>
        public enum InfoFeedContractType
        {
            DEFAULT_CONTRACT_TYPE = 0,
            FUTURE_CONTINUOUS = 1,
            FUTURE_CONTRACT = 2,
            OPTION = 3,
            // The contract token of the main program's query-module profile keys (046: "reference|contract type"):
            // current, next and far month as the feed numbers contracts (1-3), none (a scrip without contracts) and
            // DAILY (an index, read at the daily frequency) as the default 0.
            INFOFEED_CT_NONE = 0,
            INFOFEED_CT_CURRENT = 1,
            INFOFEED_CT_NEXT = 2,
            INFOFEED_CT_FAR = 3,
            DAILY = 0
        }
        /// <summary>
        /// General comparison operators. RISING and FALLING are 4 and 5 here, but 1 and 2 in
        /// InfoFeedBarConditionType, so each value must be read with its own enum.
        /// </summary>
        public enum InfoFeedOperation
        {
            CROSS_OVER = 1,
            CROSS_UNDER = 2,
            EQUAL = 3,
            RISING = 4,
            FALLING = 5,
            POSITIVE_TREND = 6,
            NEGATIVE_TREND = 7,
            HIGHEST_HIGH = 8,
            LOWEST_LOW = 9,
            ABOVE = 10,
            BELOW = 11
        }
        /// <summary>
        /// Starts at 0 with AMONG. It supplies the BAR_CONDITION slot used by the ATR, HV and CMF
        /// parameter lists.
        /// </summary>
        public enum InfoFeedBarConditionType
        {
            AMONG = 0,
            RISING = 1,
            FALLING = 2
        }
        public enum InfoFeedPriceQueryConditionType
        {
            RISING_N_BARS = 1,
            FALLING_N_BARS = 2,
            RISING_N_BARS_Y_VALUE = 3,
            FALLING_N_BARS_Y_VALUE = 4,
            CROSSING_HIGHEST_HIGH = 5,
            CROSSING_LOWEST_LOW = 6,
            CROSSOVER_HIGHEST_HIGH = 7,
            CROSSUNDER_LOWEST_LOW = 8,
            OHLC_CROSSOVER_PREVIOUS_DAY_HIGH = 9,
            OHLC_CROSSUNDER_PREVIOUS_DAY_HIGH = 10,
            OHLC_CROSSOVER_PREVIOUS_DAY_CLOSE = 11,
            OHLC_CROSSUNDER_PREVIOUS_DAY_CLOSE = 12,
            OHLC_CROSSOVER_PREVIOUS_DAY_LOW = 13,
            OHLC_CROSSUNDER_PREVIOUS_DAY_LOW = 14,
            OHLC_ABOVE_PREVIOUS_DAY_HIGH = 15,
            OHLC_BELOW_PREVIOUS_DAY_HIGH = 16,
            OHLC_ABOVE_PREVIOUS_DAY_CLOSE = 17,
            OHLC_BELOW_PREVIOUS_DAY_CLOSE = 18,
            OHLC_ABOVE_PREVIOUS_DAY_LOW = 19,
            OHLC_BELOW_PREVIOUS_DAY_LOW = 20,
            OHLC_RISING_AND_FALLING_FOR_LAST_N_CANDLES_BY_X_AND_Y_PERCENT = 21,
            OHLC_FALLING_AND_RISING_FOR_LAST_N_CANDLES_BY_X_AND_Y_PERCENT = 22,
            OPEN_EQUALS_HIGH = 23,
            OPEN_EQUALS_LOW = 24,
            DAY_HIGH = 25,
            DAY_LOW = 26
        }
        public enum InfoFeedQMOIConditionType
        {
            MOV_AVG_X_CROSSOVER_MOV_AVG_Y = 1,
            MOV_AVG_X_CROSSUNDER_MOV_AVG_Y = 2,
            X_GREATER_PREV_X = 3,
            RISING_FOR_N_BARS = 4,
            FALLING_FOR_N_BARS = 5,
            CROSSOVER_MOV_AVG_OI = 6,
            CROSSUNDER_MOV_AVG_OI = 7,
            CURRENT_OI_ABOVE_PREVIOUS_DAY_OI = 8,
            CURRENT_OI_BELOW_PREVIOUS_DAY_OI = 9
        }
        /// <summary>
        /// Holds a single member at 5, not at 1. Do not renumber it to close the gap.
        /// </summary>
        public enum InfoFeedConditionONVolume
        {
            PRICE_VOLUME = 5
        }
        public enum InfoFeedNPriceScannerConditionType
        {
            OHLC_X_ABOVE_Y = 1,
            OHLC_X_BELOW_Y = 2
        }
        /// <summary>
        /// Values 1 to 6 are crossings and 7 to 12 are level comparisons, in lower, middle, upper
        /// order. Values 13 to 18 are the range variants and continue the numbering. They are
        /// spelled BOLINGER, and that spelling is part of the member names callers use.
        /// </summary>
        public enum InfoFeedBollingerConditionType
        {
            BOLLINGER_CROSSOVER_LOWER = 1,
            BOLLINGER_CROSSUNDER_LOWER = 2,
            BOLLINGER_CROSSOVER_MIDDLE = 3,
            BOLLINGER_CROSSUNDER_MIDDLE = 4,
            BOLLINGER_CROSSOVER_UPPER = 5,
            BOLLINGER_CROSSUNDER_UPPER = 6,
            BOLLINGER_ABOVE_LOWER = 7,
            BOLLINGER_BELOW_LOWER = 8,
            BOLLINGER_ABOVE_MIDDLE = 9,
            BOLLINGER_BELOW_MIDDLE = 10,
            BOLLINGER_ABOVE_UPPER = 11,
            BOLLINGER_BELOW_UPPER = 12,

            BOLINGER_ABOVE_RANGE_LOWER = 13,
            BOLINGER_BELOW_RANGE_LOWER = 14,
            BOLINGER_ABOVE_RANGE_MIDDLE = 15,
            BOLINGER_BELOW_RANGE_MIDDLE = 16,
            BOLINGER_ABOVE_RANGE_UPPER = 17,
            BOLINGER_BELOW_RANGE_UPPER = 18
        }
        /// <summary>
        /// HIGH_LOW and OPEN_HIGH_LOW are 5 and 6 here, but 1 and 2 in InfoFeedConditionONDonChian.
        /// Same names with different numbers, so never convert between the two by name.
        /// </summary>
        public enum InfoFeedFieldType
        {
            OPEN = 1,
            HIGH = 2,
            LOW = 3,
            CLOSE = 4,
            HIGH_LOW = 5,
            OPEN_HIGH_LOW = 6
        }
        public enum InfoFeedATRConditionType
        {
            ATR_CROSS_OVER_MOV_AVG = 1,
            ATR_CROSS_UNDER_MOV_AVG = 2,
            ATR_ABOVE_MOV_AVG = 3,
            ATR_BELOW_MOV_AVG = 4
        }
        /// <summary>
        /// OPEN is 3 here and 1 in InfoFeedFieldType.
        /// </summary>
        public enum InfoFeedConditionONDonChian
        {
            HIGH_LOW = 1,
            OPEN_HIGH_LOW = 2,
            OPEN = 3
        }
        /// <summary>
        /// The lower-band pair is ordered crossunder (3) then crossover (4), the reverse of the
        /// upper-band pair. Code that derives "crossover = odd" will misread values 3 and 4.
        /// </summary>
        public enum InfoFeedKeltnerConditionType
        {
            KELTNER_CROSSOVER_UPPER_BAND = 1,
            KELTNER_CROSSUNDER_UPPER_BAND = 2,
            KELTNER_CROSSUNDER_LOWER_BAND = 3,
            KELTNER_CROSSOVER_LOWER_BAND = 4,
            KELTNER_ABOVE_UPPER_BAND = 5,
            KELTNER_BELOW_UPPER_BAND = 6,
            KELTNER_ABOVE_LOWER_BAND = 7,
            KELTNER_BELOW_LOWER_BAND = 8
        }
        public enum InfoFeedCCIConditionType
        {
            CROSSOVER_MOV_AVG = 1,
            CROSSUNDER_MOV_AVG = 2,
            ENTERING_OVER_BOUGHT_ZONE = 3,
            ENTERING_OVER_SOLD_ZONE = 4,
            EXITING_OVER_BOUGHT_ZONE = 5,
            EXITING_OVER_SOLD_ZONE = 6,
            ABOVE_MOV_AVG = 7,
            BELOW_MOV_AVG = 8,
            ABOVE_VALUE = 9,
            BELOW_VALUE = 10
        }

        /// <summary>
        /// Three blocks: crossings (1 to 8), above/below comparisons (9 to 16), and
        /// single-line-against-value tests (17 to 20). Each comparison mirrors the crossing 8
        /// places earlier; for example, PDI_ABOVE_MDI (9) pairs with PDI_CROSSOVER_MDI (1).
        /// </summary>
        public enum InfoFeedADXConditionType
        {
            PDI_CROSSOVER_MDI = 1,
            PDI_CROSSUNDER_MDI = 2,
            PDI_CROSSOVER_ADX = 3,
            PDI_CROSSUNDER_ADX = 4,
            MDI_CROSSOVER_ADX = 5,
            MDI_CROSSUNDER_ADX = 6,
            ADX_CROSSOVER_VALUE = 7,
            ADX_CROSSUNDER_VALUE = 8,

            PDI_ABOVE_MDI = 9,
            PDI_BELOW_MDI = 10,
            PDI_ABOVE_ADX = 11,
            PDI_BELOW_ADX = 12,
            MDI_ABOVE_ADX = 13,
            MDI_BELOW_ADX = 14,
            ADX_ABOVE_VALUE = 15,
            ADX_BELOW_VALUE = 16,

            ADX_PDI_ABOVE_VALUE = 17,
            ADX_PDI_BELOW_VALUE = 18,
            ADX_MDI_ABOVE_VALUE = 19,
            ADX_MDI_BELOW_VALUE = 20
        }

        public enum InfoFeedAROONConditionType
        {
            AROON_CROSSOVER_MOVING_AVERAGE = 1,
            AROON_CROSSUNDER_MOVING_AVERAGE = 2,
            AROON_ENTERING_STRONG_ZONE = 3,
            AROON_ENTERING_WEAK_ZONE = 4,
            AROON_EXITING_STRONG_ZONE = 5,
            AROON_EXITING_WEAK_ZONE = 6
        }
        public enum InfoFeedCMOConditionType
        {
            CROSS_OVER_MOV_AVG = 1,
            CROSS_UNDER_MOV_AVG = 2,
            ENTERING_OVER_BOUGHT_ZONE = 3,
            ENTERING_OVER_SOLD_ZONE = 4,
            EXITING_OVER_BOUGHT_ZONE = 5,
            EXITING_OVER_SOLD_ZONE = 6,
            CROSSOVER_MOV_AVG_OVER_BOUGHT_ZONE = 7,
            CROSSOVER_MOV_AVG_OVER_SOLD_ZONE = 8,
            CROSSUNDER_MOV_AVG_OVER_BOUGHT_ZONE = 9,
            CROSSUNDER_MOV_AVG_OVER_SOLD_ZONE = 10,
            ABOVE_MOV_AVG = 11,
            BELOW_MOV_AVG = 12,
            ABOVE_MOV_AVG_OVER_BOUGHT_ZONE = 13,
            ABOVE_MOV_AVG_OVER_SOLD_ZONE = 14,
            BELOW_MOV_AVG_OVER_BOUGHT_ZONE = 15,
            BELOW_MOV_AVG_OVER_SOLD_ZONE = 16,
            ABOVE_VALUE = 17,
            BELOW_VALUE = 18
        }

        public enum InfoFeedCMFConditionType
        {
            ABOVE_MOV_AVG = 1,
            BELOW_MOV_AVG = 2,
            ABOVE_ZERO_LINE = 3,
            BELOW_ZERO_LINE = 4,
            CROSS_OVER_MOV_AVG = 5,
            CROSS_UNDER_MOV_AVG = 6,
            CROSSOVER_ZERO_LINE = 7,
            CROSSUNDER_ZERO_LINE = 8

        }
        public enum InfoFeedOPMConditionType
        {
            BUY = 1,
            SELL = 2
        }
        public enum InfoFeedPVTConditionType
        {
            BUY = 1,
            SELL = 2
        }
        public enum InfoFeedDONCHIANConditionType
        {
            DONCHIAN_CROSSOVER_LOWER = 1,
            DONCHIAN_CROSSUNDER_LOWER = 2,
            DONCHIAN_CROSSOVER_MIDDLE = 3,
            DONCHIAN_CROSSUNDER_MIDDLE = 4,
            DONCHIAN_CROSSOVER_UPPER = 5,
            DONCHIAN_CROSSUNDER_UPPER = 6,
            DONCHIAN_ABOVE_LOWER = 7,
            DONCHIAN_BELOW_LOWER = 8,
            DONCHIAN_ABOVE_MIDDLE = 9,
            DONCHIAN_BELOW_MIDDLE = 10,
            DONCHIAN_ABOVE_UPPER = 11,
            DONCHIAN_BELOW_UPPER = 12


        }
        public enum InfoFeedHVConditionType
        {
            HV_ABOVE_MOVING_AVERAGE = 1,
            HV_BELOW_MOVING_AVERAGE = 2,
            HV_CROSSOVER_MOVING_AVERAGE = 3,
            HV_CROSSUNDER_MOVING_AVERAGE = 4
        }
        public enum InfoFeedMovAvgConditionType
        {
            ABOVE = 1,
            BELOW = 2,
            ABOVE_AND_EQUAL = 3,
            BELOW_AND_EQUAL = 4,
            CROSSOVER = 5,
            CROSSUNDER = 6,
            ABOVE_WITHIN_RANGE = 7,
            BELOW_WITHIN_RANGE = 8

        }

        /// <summary>
        /// Values 11 to 20 are the "above/below" forms of 1 to 10, offset by 10; for example,
        /// MACD_CROSSOVER_SIGNAL (7) pairs with MACD_ABOVE_SIGNAL (17).
        /// </summary>
        public enum InfoFeedMACDConditionType
        {
            MACD_CROSSOVER_SIGNAL_ABV_ZERO = 1,
            MACD_CROSSUNDER_SIGNAL_ABV_ZERO = 2,
            SIGNAL_CROSSOVER_MACD_BEL_ZERO = 3,
            SIGNAL_CROSSUNDER_MACD_BEL_ZERO = 4,
            MACD_ENT_ABV_ZERO = 5,
            MACD_ENT_BEL_ZERO = 6,
            MACD_CROSSOVER_SIGNAL = 7,
            MACD_CROSSUNDER_SIGNAL = 8,
            MACD_HISTOGRAM_ENT_ABV_ZERO = 9,
            MACD_HISTOGRAM_ENT_BEL_ZERO = 10,
            MACD_ABOVE_SIGNAL_ABV_ZERO = 11,
            MACD_BELOW_SIGNAL_ABV_ZERO = 12,
            SIGNAL_ABOVE_MACD_BEL_ZERO = 13,
            SIGNAL_BELOW_MACD_BEL_ZERO = 14,
            MACD_ABOVE_ZERO = 15,
            MACD_BELOW_ZERO = 16,
            MACD_ABOVE_SIGNAL = 17,
            MACD_BELOW_SIGNAL = 18,
            MACD_HISTOGRAM_ABOVE_ZERO = 19,
            MACD_HISTOGRAM_BELOW_ZERO = 20

        }
        /// <summary>
        /// Values 5 to 8 are the level forms of the crossings at 1 to 4, offset by 4.
        /// </summary>
        public enum InfoFeedParabolicSARConditionType
        {
            OHLC_CROSSOVER_PREV_SAR = 1,
            OHLC_CROSSUNDER_PREV_SAR = 2,
            OHLC_CROSSOVER_SAR = 3,
            OHLC_CROSSUNDER_SAR = 4,
            OHLC_ABOVE_PREV_SAR = 5,
            OHLC_BELOW_PREV_SAR = 6,
            OHLC_ABOVE_SAR = 7,
            OHLC_BELOW_SAR = 8

        }


        /// <summary>
        /// Crossings occupy 1 to 18 and levels 19 to 36. The level form of each crossing is 18
        /// higher; for example, OHLC_CROSSOVER_R1 (3) pairs with OHLC_ABOVE_R1 (21).
        /// </summary>
        public enum InfoFeedPivotPointConditionType
        {
            OHLC_CROSSOVER_PIVOT_POINT = 1,
            OHLC_CROSSUNDER_PIVOT_POINT = 2,
            OHLC_CROSSOVER_R1 = 3,
            OHLC_CROSSUNDER_R1 = 4,
            OHLC_CROSSOVER_R2 = 5,
            OHLC_CROSSUNDER_R2 = 6,
            OHLC_CROSSOVER_R3 = 7,
            OHLC_CROSSUNDER_R3 = 8,
            OHLC_CROSSOVER_R4 = 9,
            OHLC_CROSSUNDER_R4 = 10,
            OHLC_CROSSOVER_S1 = 11,
            OHLC_CROSSUNDER_S1 = 12,
            OHLC_CROSSOVER_S2 = 13,
            OHLC_CROSSUNDER_S2 = 14,
            OHLC_CROSSOVER_S3 = 15,
            OHLC_CROSSUNDER_S3 = 16,
            OHLC_CROSSOVER_S4 = 17,
            OHLC_CROSSUNDER_S4 = 18,

            OHLC_ABOVE_PIVOT_POINT = 19,
            OHLC_BELOW_PIVOT_POINT = 20,
            OHLC_ABOVE_R1 = 21,
            OHLC_BELOW_R1 = 22,
            OHLC_ABOVE_R2 = 23,
            OHLC_BELOW_R2 = 24,
            OHLC_ABOVE_R3 = 25,
            OHLC_BELOW_R3 = 26,
            OHLC_ABOVE_R4 = 27,
            OHLC_BELOW_R4 = 28,
            OHLC_ABOVE_S1 = 29,
            OHLC_BELOW_S1 = 30,
            OHLC_ABOVE_S2 = 31,
            OHLC_BELOW_S2 = 32,
            OHLC_ABOVE_S3 = 33,
            OHLC_BELOW_S3 = 34,
            OHLC_ABOVE_S4 = 35,
            OHLC_BELOW_S4 = 36

        }
        /// <summary>
        /// Worked example with prior high 110, low 90 and close 100, and today's open 104. Formula
        /// 1 gives (110+90+100)/3 = 100, formula 2 gives (110+90+100+104)/4 = 101, and formula 3
        /// gives (110+90+104)/3 ≈ 101.33.
        /// </summary>
        public enum InfoFeedPivotPointFormulaType
        {
            HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3 = 1,
            HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4 = 2,
            HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3 = 3

        }

        public enum InfoFeedPowerTradeConditionType
        {
            POWERTRADE_CROSSOVER_POWERTRADE_UP = 1,
            POWERTRADE_CROSSUNDER_POWERTRADE_UP = 2,
            POWERTRADE_CROSSOVER_POWERTRADE_DOWN = 3,
            POWERTRADE_CROSSUNDER_POWERTRADE_DOWN = 4,
            POWERTRADE_ABOVE_POWERTRADE_UP = 5,
            POWERTRADE_BELOW_POWERTRADE_UP = 6,
            POWERTRADE_ABOVE_POWERTRADE_DOWN = 7,
            POWERTRADE_BELOW_POWERTRADE_DOWN = 8

        }
        public enum InfoFeedPowerBlasterConditionType
        {
            BUY = 1,
            SELL = 2

        }
        /// <summary>
        /// Starts at 0, so it can index a three-element array ordered lips, teeth, jaw.
        /// </summary>
        public enum InfoFeedAlligatorType
        {
            LIPS = 0,
            TEETH = 1,
            JAW = 2

        }

        /// <summary>
        /// The ...ParamsPos enums give each setting's zero-based index in a query's parameter list.
        /// Each runs without gaps from 0, so its largest value plus one is the list length; here 12
        /// + 1 = 13 entries. Inserting or reordering a member shifts every later slot for both
        /// sender and reader.
        /// </summary>
        public enum InfoFeedQMMACDParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            LONG_TERM_PERIOD = 5,
            SHORT_TERM_PERIOD = 6,
            SIGNAL_PERIOD = 7,
            ZPERCENT = 8,
            FIELD_TYPE = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        /// <summary>
        /// Three periods and three field types, but only two average types and two X-of-period
        /// values. The list has 17 entries.
        /// </summary>
        public enum InfoFeedQMMovAvgParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            MOV_AVG_TYPE1 = 3,
            MOV_AVG_TYPE2 = 4,
            DATA_DURATION_PERIOD = 5,
            PERIOD1 = 6,
            PERIOD2 = 7,
            PERIOD3 = 8,
            X_OF_PERIOD1 = 9,
            X_OF_PERIOD2 = 10,
            FIELD_TYPE1 = 11,
            FIELD_TYPE2 = 12,
            FIELD_TYPE3 = 13,
            CONDITION_TYPE = 14,
            QUERY_INDICATOR = 15,
            NO_OF_BARS = 16
        }
        // enum InfoFeedQMRSIParamsPos: declared once, in CQueryModuleConstants.IndicatorEnumsROCToWilliams.cs (the fuller one, with FIELD_TYPE, HIGH_VALUE and LOW_VALUE); this piece repeated it
#if QM_RSI_PARAMS_REPEATED
        public enum InfoFeedQMRSIParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            MOV_AVG_TYPE1 = 3,
            MOV_AVG_TYPE2 = 4,
            DATA_DURATION_PERIOD = 5,
            PERIOD = 6,
            RSI_PERIOD = 7,
            OVER_BOUGHT_OVER_SOLD = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
#endif

        /// <summary>
        /// There is no NO_OF_BARS slot, so the list ends at QUERY_INDICATOR with 12 entries.
        /// </summary>
        public enum InfoFeedQMOIParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            MOV_AVG_TYPEX = 5,
            MOV_AVG_TYPEY = 6,
            PERIODX = 7,
            PERIODY = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11
        }

        /// <summary>
        /// Only 7 entries, with no ZPERCENT or NO_OF_BARS. The same layout as
        /// InfoFeedQMPowerBlasterParamsPos.
        /// </summary>
        public enum InfoFeedQMOPMParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            CONDITION_TYPE = 5,
            QUERY_INDICATOR = 6
        }

        public enum InfoFeedQMPVTParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            ZPERCENT = 5,
            CONDITION_TYPE = 6,
            QUERY_INDICATOR = 7,
            NO_OF_BARS = 8
        }
        public enum InfoFeedQMParabolicSARParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            MIN_ACC = 5,
            ACC_STEP = 6,
            MAX_ACC = 7,
            ZPERCENT = 8,
            FIELD_TYPE = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        /// <summary>
        /// There is no NO_OF_BARS slot. FORMULA_TYPE holds an InfoFeedPivotPointFormulaType value.
        /// </summary>
        public enum InfoFeedQMPivotPointParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            FIELD_TYPE = 5,
            FORMULA_TYPE = 6,
            ZPERCENT = 7,
            CONDITION_TYPE = 8,
            QUERY_INDICATOR = 9
        }

        public enum InfoFeedQMPowerTradeParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            ZPERCENT = 5,
            CONDITION_TYPE = 6,
            QUERY_INDICATOR = 7,
            NO_OF_BARS = 8
        }
        public enum InfoFeedQMPowerBlasterParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            CONDITION_TYPE = 5,
            QUERY_INDICATOR = 6
        }
        /// <summary>
        /// Here MOV_AVG_TYPE and MOV_AVG_PERIOD come before DATA_DURATION_PERIOD, which is at 6
        /// rather than the usual 4. BAR_CONDITION is last at 13, so the list has 14 entries.
        /// </summary>
        public enum InfoFeedQMATRParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            MOV_AVG_TYPE = 4,
            MOV_AVG_PERIOD = 5,
            DATA_DURATION_PERIOD = 6,
            ATR_PERIOD = 7,
            MOV_AVG_FIELD_TYPE = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12,
            BAR_CONDITION = 13
        }
        public enum InfoFeedQMKeltnerParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            MOV_AVG_TYPE = 5,
            PERIOD = 6,
            FACTOR = 7,
            VALUE = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        public enum InfoFeedQMMACDOscParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            LONG_TERM_PERIOD = 5,
            SHORT_TERM_PERIOD = 6,
            SIGNAL_PERIOD = 7,
            ZPERCENT = 8,
            FIELD_TYPE = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        public enum InfoFeedQMADXParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            MOV_AVG_TYPE = 5,
            PERIOD = 6,
            ADX_PERIOD = 7,
            ADX_VALUE = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        /// <summary>
        /// CONDITION_TYPE sits at 9, one earlier than in most lists. OHLC_FILED_TYPE is a separate
        /// slot from FIELD_TYPE.
        /// </summary>
        public enum InfoFeedQMBollingerParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            PERIOD = 5,
            STD_DEV_PERIOD = 6,
            FIELD_TYPE = 7,
            ZPERCENT = 8,
            CONDITION_TYPE = 9,
            QUERY_INDICATOR = 10,
            OHLC_FILED_TYPE = 11,
            NO_OF_BARS = 12
        }
        /// <summary>
        /// Two price-query layouts share the first five slots and the final two. They differ only
        /// in slots 5 to 9, so the reader must know which layout was sent.
        /// </summary>
        public enum InfoFeedQMPriceQueryParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            PERIOD = 5,
            PERIOD2 = 6,
            FIELD_TYPE = 7,
            ZPERCENT = 8,
            XPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11
        }
        public enum InfoFeedQMPriceQueryParamsPos1
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            PERIOD1 = 5,
            PERIOD2 = 6,
            FIELD_TYPE1 = 7,
            FIELD_TYPE2 = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11
        }
        /// <summary>
        /// The first slot is named REQUESTED_SEGMENT_ID, not SEGMENT_ID. QUERY_INDICATOR is last at
        /// 18, after UNIQUE_REQUESTNO and NO_OF_BARS, unlike every other list. That gives 19
        /// entries.
        /// </summary>
        public enum InfoFeedQMIchimokuParamsPos
        {
            REQUESTED_SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            ICHIMOKU_TYPE1 = 3,
            ICHIMOKU_TYPE2 = 4,
            DATA_DURATION_PERIOD = 5,
            SA_PERIOD1 = 6,
            SA_PERIOD2 = 7,
            PERIOD1 = 8,
            PERIOD2 = 9,
            X_OF_PERIOD1 = 10,
            X_OF_PERIOD2 = 11,
            FIELD_TYPE1 = 12,
            FIELD_TYPE2 = 13,
            Z_PERCENTOF_PERIOD = 14,
            CONDITION_TYPE = 15,
            UNIQUE_REQUESTNO = 16,
            NO_OF_BARS = 17,
            QUERY_INDICATOR = 18
        }
        /// <summary>
        /// DATA_DURATION_PERIOD is at 6, after the moving-average slots, as in ATR and CMF. An
        /// extra ANNUALIZATION_FACTOR pushes the later slots one further, so BAR_CONDITION is at
        /// 14.
        /// </summary>
        public enum InfoFeedQMHVParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            MOV_AVG_TYPE = 4,
            MOV_AVG_PERIOD = 5,
            DATA_DURATION_PERIOD = 6,
            HV_PERIOD = 7,
            ANNUALIZATION_FACTOR = 8,
            MOV_AVG_FIELD_TYPE = 9,
            ZPERCENT = 10,
            CONDITION_TYPE = 11,
            QUERY_INDICATOR = 12,
            NO_OF_BARS = 13,
            BAR_CONDITION = 14
        }
        /// <summary>
        /// Same order as Bollinger minus STD_DEV_PERIOD, so every slot from FIELD_TYPE on sits one
        /// lower.
        /// </summary>
        public enum InfoFeedQMDonchianParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            DATA_DURATION_PERIOD = 4,
            PERIOD = 5,
            FIELD_TYPE = 6,
            ZPERCENT = 7,
            CONDITION_TYPE = 8,
            QUERY_INDICATOR = 9,
            OHLC_FILED_TYPE = 10,
            NO_OF_BARS = 11
        }

        public enum InfoFeedQMCCIParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            MOV_AVG_TYPE1 = 3,
            MOV_AVG_TYPE2 = 4,
            DATA_DURATION_PERIOD = 5,
            PERIOD = 6,
            CCI_PERIOD = 7,
            OVER_BOUGHT_OVER_SOLD = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        /// <summary>
        /// Study_TYPE and Value use mixed-case names, and callers must match them exactly. Value
        /// comes before MOV_AVG_TYPE.
        /// </summary>
        public enum InfoFeedQMAROONParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            Study_TYPE = 3,
            Value = 4,
            MOV_AVG_TYPE = 5,
            DATA_DURATION_PERIOD = 6,
            PERIOD = 7,
            AROON_PERIOD = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12
        }
        /// <summary>
        /// There is no STUDY_TYPE or ZPERCENT slot. CONDITION_TYPE is at 12.
        /// </summary>
        public enum InfoFeedQMDEMAParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            MOV_AVG_TYPE1 = 3,
            MOV_AVG_TYPE2 = 4,
            DATA_DURATION_PERIOD = 5,
            PERIOD1 = 6,
            PERIOD2 = 7,
            X_OF_PERIOD1 = 8,
            X_OF_PERIOD2 = 9,
            FIELD_TYPE1 = 10,
            FIELD_TYPE2 = 11,
            CONDITION_TYPE = 12,
            QUERY_INDICATOR = 13,
            NO_OF_BARS = 14
        }
        /// <summary>
        /// HIGH_VALUE and LOW_VALUE precede OVER_BOUGHT_OVER_SOLD, pushing CONDITION_TYPE to 13 and
        /// NO_OF_BARS to 15.
        /// </summary>
        public enum InfoFeedQMCMOParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            MOV_AVG_TYPE1 = 3,
            MOV_AVG_TYPE2 = 4,
            DATA_DURATION_PERIOD = 5,
            PERIOD = 6,
            CMO_PERIOD = 7,
            FIELD_TYPE = 8,
            HIGH_VALUE = 9,
            LOW_VALUE = 10,
            OVER_BOUGHT_OVER_SOLD = 11,
            ZPERCENT = 12,
            CONDITION_TYPE = 13,
            QUERY_INDICATOR = 14,
            NO_OF_BARS = 15
        }
        /// <summary>
        /// Same order and length as the ATR list, with CMF_PERIOD in the ATR_PERIOD slot.
        /// </summary>
        public enum InfoFeedQMCMFParamsPos
        {
            SEGMENT_ID = 0,
            REQUESTED_INSTRUMENT_TYPE = 1,
            CONTRACT_TYPE = 2,
            STUDY_TYPE = 3,
            MOV_AVG_TYPE = 4,
            MOV_AVG_PERIOD = 5,
            DATA_DURATION_PERIOD = 6,
            CMF_PERIOD = 7,
            MOV_AVG_FIELD_TYPE = 8,
            ZPERCENT = 9,
            CONDITION_TYPE = 10,
            QUERY_INDICATOR = 11,
            NO_OF_BARS = 12,
            BAR_CONDITION = 13
        }
    }
}
