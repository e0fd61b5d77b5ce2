/*
 * Defines the numeric codes the query module shares. The parameter-position enums give zero-based
 * places for the ROC, RSI, stochastic, SuperTrend, swing, TEMA, TRIX, volume and Williams studies.
 * The condition and study enums carry explicit one-based codes, so 0 has no name in them. Integer
 * constants cover the exchange segments and transaction types. Several study codes have two names
 * for one number, and some constants are taken from those codes, so renumbering a member moves
 * every alias and constant tied to it.
 */
namespace TickerPlant_QueryModule
{
    public partial class CQueryModuleConstants
    {

        /// <summary>
        /// Members have no explicit values, so each equals its zero-based place: SEGMENT_ID is 0,
        /// ROC_VALUE 9 and NO_OF_BARS 13. Inserting or reordering a member shifts every later
        /// position. The TRIX layout has the same 14 places, with TRIX_ names at 7 to 9.
        /// </summary>
        public enum InfoFeedQMROCParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            MOV_AVG_TYPE1,
            MOV_AVG_TYPE2,
            DATA_DURATION_PERIOD,
            PERIOD,
            ROC_PERIOD,
            ROC_FIELD_TYPE,
            ROC_VALUE,
            ZPERCENT,
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        /// <summary>
        /// There are sixteen positions, 0 to 15. HIGH_VALUE and LOW_VALUE at 9 and 10 push ZPERCENT
        /// to 12, two places past its ROC position of 10, so a position from one study's layout
        /// can't be used for another.
        /// </summary>
        public enum InfoFeedQMRSIParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            MOV_AVG_TYPE1,
            MOV_AVG_TYPE2,
            DATA_DURATION_PERIOD,
            PERIOD,
            RSI_PERIOD,
            FIELD_TYPE,
            HIGH_VALUE,
            LOW_VALUE,
            OVER_BOUGHT_OVER_SOLD,
            ZPERCENT,
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        /// <summary>
        /// STUDY_TYPE takes position 3 and a single MOV_AVG_TYPE sits at 4. K_PERIOD is 7,
        /// SMOOTH_PERIOD 8 and NO_OF_BARS 13.
        /// </summary>
        public enum InfoFeedQMStochasticParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            STUDY_TYPE,
            MOV_AVG_TYPE,
            DATA_DURATION_PERIOD,
            PERIOD,
            K_PERIOD,
            SMOOTH_PERIOD,
            OVER_BOUGHT_OVER_SOLD,
            ZPERCENT,
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        /// <summary>
        /// There are twelve positions, 0 to 11. FIELD_TYPE comes after ZPERCENT here (8 after 7),
        /// while in the swing layout it comes before it (5, then ZPERCENT at 7).
        /// </summary>
        public enum InfoFeedQMSuperTrendParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            STUDY_TYPE,
            DATA_DURATION_PERIOD,
            PERIOD,
            MULTIPLIER,
            ZPERCENT,
            FIELD_TYPE,            
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        /// <summary>
        /// This layout has no PERIOD member. SWING_PERCENT sits at 6 and NO_OF_BARS at 10.
        /// </summary>
        public enum InfoFeedQMSwingParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            STUDY_TYPE,
            DATA_DURATION_PERIOD,
            FIELD_TYPE,
            SWING_PERCENT,
            ZPERCENT,
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        /// <summary>
        /// The numbered pairs take consecutive places: PERIOD1 and PERIOD2 are 6 and 7,
        /// X_OF_PERIOD1 and X_OF_PERIOD2 are 8 and 9, and FIELD_TYPE1 and FIELD_TYPE2 are 10 and
        /// 11. There is no ZPERCENT, so CONDITION_TYPE is 12.
        /// </summary>
        public enum InfoFeedQMTEMAParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            MOV_AVG_TYPE1,
            MOV_AVG_TYPE2,
            DATA_DURATION_PERIOD,
            PERIOD1,
            PERIOD2,
            X_OF_PERIOD1,
            X_OF_PERIOD2,
            FIELD_TYPE1,
            FIELD_TYPE2,
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        public enum InfoFeedQMTRIXParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            MOV_AVG_TYPE1,
            MOV_AVG_TYPE2,
            DATA_DURATION_PERIOD,
            PERIOD,
            TRIX_PERIOD,
            TRIX_FIELD_TYPE,
            TRIX_VALUE,
            ZPERCENT,
            CONDITION_TYPE,
            QUERY_INDICATOR,
            NO_OF_BARS
        }

        /// <summary>
        /// These are fifteen codes, 1 to 15. No member has the value 0, so
        /// default(InfoFeedQMVolumeConditionType) or a cast of 0 gives an unnamed value that
        /// Enum.IsDefined reports as undefined.
        /// </summary>
        public enum InfoFeedQMVolumeConditionType
        {
            MOV_AVG_X_ABOVE_MOV_AVG_Y = 1,
            MOV_AVG_X_BELOW_MOV_AVG_Y = 2,
            MOV_AVG_X_CROSSOVER_MOV_AVG_Y = 3,
            MOV_AVG_X_CROSSUNDER_MOV_AVG_Y = 4,
            X_GREATER_PREV_X = 5,
            RISING_FOR_N_BARS = 6,
            FALLING_FOR_N_BARS = 7,
            CROSSOVER_MOV_AVG_VOL = 8,
            CROSSUNDER_MOV_AVG_VOL = 9,
            X_GREATER_VALUE = 10,
            X_GREATER_TOTAL_MINUS_X = 11,
            CROSSING_HIGHEST_VOL = 12,
            CROSSING_LOWEST_VOL = 13,
            CROSSOVER_HIGHEST_VOL = 14,
            CROSSUNDER_LOWEST_VOL = 15
        }

        /// <summary>
        /// There are twelve positions, 0 to 11, ending at QUERY_INDICATOR. Unlike every other
        /// parameter layout here, this one has no NO_OF_BARS member.
        /// </summary>
        public enum InfoFeedQMVolumeParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            STUDY_TYPE,
            DATA_DURATION_PERIOD,
            MOV_AVG_TYPEX,
            MOV_AVG_TYPEY,
            PERIODX,
            PERIODY,
            ZPERCENT,
            CONDITION_TYPE,            
            QUERY_INDICATOR
        }

        /// <summary>
        /// QUERY_INDICATOR is 11 and NO_OF_BARS is 12; the blank line between them adds no
        /// position.
        /// </summary>
        public enum InfoFeedQMWilliamsParamsPos
        {
            SEGMENT_ID,
            REQUESTED_INSTRUMENT_TYPE,
            CONTRACT_TYPE,
            STUDY_TYPE,
            DATA_DURATION_PERIOD,
            MOV_AVG_TYPE,
            PERIOD,
            WILLIAMS_PERIOD,
            OVER_BOUGHT_OVER_SOLD,
            ZPERCENT,
            CONDITION_TYPE,
            QUERY_INDICATOR,

            NO_OF_BARS
        }

        /// <summary>
        /// There are two codes, 1 and 2, and the trailing comma adds no member.
        /// </summary>
        public enum InfoFeedQueryIndicator
        {
            OPEN_IN_BAR = 1,
            REAL_TIME = 2,
        }

        /// <summary>
        /// Codes 1 to 10 are crossings and 11 to 18 are states. For codes 1 to 6 the matching state
        /// is 10 higher, for example CROSSOVER_MOV_AVG 1 and ABOVE_MOV_AVG 11. The zero-line
        /// crossings 7 and 8 have no state, and the value crossings 9 and 10 pair with 17 and 18.
        /// </summary>
        public enum InfoFeedROCConditionType
        {
            CROSSOVER_MOV_AVG = 1,
            CROSSUNDER_MOV_AVG = 2,
            CROSSOVER_MOV_AVG_ABOVE_ZERO_LINE = 3,
            CROSSUNDER_MOV_AVG_ABOVE_ZERO_LINE = 4,
            CROSSOVER_MOV_AVG_BELOW_ZERO_LINE = 5,
            CROSSUNDER_MOV_AVG_BELOW_ZERO_LINE = 6,
            CROSSOVER_ZERO_LINE = 7,
            CROSSUNDER_ZERO_LINE = 8,
            CROSSOVER_VALUE = 9,
            CROSSUNDER_VALUE = 10,
            ABOVE_MOV_AVG = 11,
            BELOW_MOV_AVG = 12,
            ABOVE_MOV_AVG_ABOVE_ZERO_LINE = 13,
            BELOW_MOV_AVG_ABOVE_ZERO_LINE = 14,
            ABOVE_MOV_AVG_BELOW_ZERO_LINE = 15,
            BELOW_MOV_AVG_BELOW_ZERO_LINE = 16,
            ABOVE_VALUE = 17,
            BELOW_VALUE = 18
        }

        /// <summary>
        /// There are twenty-four codes. Codes 1 to 18 use the zone and moving-average names, and 19
        /// to 24 compare against the last N candles. The trailing comma after 24 adds no member.
        /// </summary>
        public enum InfoFeedRSIConditionType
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
            BELOW_VALUE = 18,
            RSI_RISING_FOR_LAST_N_CANDLES_BY_X_PERCENT = 19,
            RSI_FALLING_FOR_LAST_N_CANDLES_BY_X_PERCENT = 20,
            RSI_CROSSING_HIGHEST_HIGH_IN_LAST_N_CANDLES = 21,
            RSI_CROSSING_LOWEST_LOW_IN_LAST_N_CANDLES = 22,
            RSI_CROSSOVER_HIGHEST_HIGH_IN_LAST_N_CANDLES = 23,
            RSI_CROSSUNDER_LOWEST_LOW_IN_LAST_N_CANDLES = 24,
        }

        /// <summary>
        /// Codes are numbered per enum, not shared. ENTERING_OVER_SOLD_ZONE is 4 here but 5 in
        /// InfoFeedWilliamsConditionType, so a condition code can only be read together with its
        /// study type.
        /// </summary>
        public enum InfoFeedStochasticConditionType
        {
            CROSSOVER_MOV_AVG = 1,
            CROSSUNDER_MOV_AVG = 2,
            ENTERING_OVER_BOUGHT_ZONE = 3,
            ENTERING_OVER_SOLD_ZONE = 4,
            EXITING_OVER_BOUGHT_ZONE = 5,
            EXITING_OVER_SOLD_ZONE = 6,
            CROSSOVER_MOV_AVG_OVER_BOUGHT_ZONE = 7,
            CROSSOVER_MOV_AVG_OVER_SOLD_ZONE = 8,
            CROSSUNDER_MOV_AVG_OVER_BOUGHT_ZONE = 9,
            CROSSUNDER_MOV_AVG_OVER_SOLD_ZONE = 10
        }

        /// <summary>
        /// There are sixteen codes, 1 to 16, and 0 has no member.
        /// </summary>
        public enum InfoFeedStockScreenerConditionType
        {
            LTP = 1,
            PERCENT_CHANGE = 2,
            MARKET_CAP_MLN = 3,
            NET_SALES_TTM = 4,
            EPS = 5,
            PE_RATIO = 6,
            PB_RATIO = 7,
            PS_RATIO = 8,
            FACE_VALUE = 9,
            BOOK_VALUE = 10,
            DE_RATIO = 11,
            OP_MARGIN = 12,
            NPM = 13,
            RONW = 14,
            NET_SALES_YOY = 15,
            NPAT_YOY = 16
        }

        /// <summary>
        /// Codes 1 to 47 have primary names, the members after them reuse those numbers as second
        /// names, and 48 to 50 are new. Because two names share a value, a switch can't hold case
        /// labels for both (a compile error), and Enum.ToString on such a value may return either
        /// name. Enum.Parse accepts either name and gives the same number.
        /// </summary>
        public enum InfoFeedStudyType
        {
            SIMPLE_MOVING_AVG = 1,
            WEIGHTED_MOVING_AVG = 2,
            EXP_MOVING_AVG = 3,
            BOLLINGER = 4,
            MACD = 5,
            MACD_HISTOGRAM = 6,
            VOLUME = 7,
            OI = 8,
            RSI = 9,
            SUPER_TREND = 10,
            PARABOLIC_SAR = 11,
            STOCHASTIC = 12,
            ROC = 13,
            CCI = 14,
            TRIX = 15,
            KELTNER = 16,
            ADX = 17,
            PRICE_QUERY = 18,
            WILLIAMS = 19,
            PIVOT_POINT = 20,
            SWING = 21,
            PRICE_PERFORMANCE = 22,
            VOLUME_PERFORMANCE = 23,
            OPM = 24,
            POWER_BLASTER = 25,
            PVT = 26,
            STOCK_SCREENER = 27,
            TENKAN_SEN = 28,
            KIJUN_SEN = 29,
            CHIKOU_SPAN = 30,
            SENKOU_SPAN_A = 31,
            SENKOU_SPAN_B = 32,
            DEMA = 33,
            TEMA = 34,
            ATR = 35,
            ALLIGATOR_SMA = 36,
            ALLIGATOR_WMA = 37,
            ALLIGATOR_EMA = 38,
            AROON = 39,
            NEW_CHIKOU_SPAN_CLOSE = 40,
            NEW_CHIKOU_SPAN_SENKOU_SPAN_A = 41,
            NEW_CHIKOU_SPAN_SENKOU_SPAN_B = 42,
            DONCHIAN = 43,
            CHAIKIN_MONEY_FLOW = 44,
            CHANDE_MOMENTUM_OSCILLATOR = 45,
            HISTORICAL_VOLATILITY = 46,
            POWER_TRADE = 47,

            // The optimizer (FrmStrategyOptimizer.UpdateConstantList.cs) names the same study codes otherwise; each reads the columns
            // that the builder saves for that study (the alligator's ALLIGATORX/Y under SUPERTREND_LONG..SHORT, the
            // Bollinger's STDDEVPERIOD under STANDARD_DEVIATION ...).
            SIMPLE = SIMPLE_MOVING_AVG,
            /// <summary>
            /// WILDERS has the value 2, the same as WEIGHTED_MOVING_AVG, so the two can't be told
            /// apart once stored as a number.
            /// </summary>
            WILDERS = WEIGHTED_MOVING_AVG,
            EXPONENT = EXP_MOVING_AVG,
            STANDARD_DEVIATION = BOLLINGER,
            MOVING_AVERAGE_CONVERGENCE_DIVERGENCE = MACD,
            OPEN_INTEREST = OI,
            RELATIVE_STRENGTH_INDEX = RSI,
            SUPERTREND = SUPER_TREND,
            RATE_OF_CHANGE = ROC,
            COMMODITY_CHANNEL_INDEX = CCI,
            TR_TRIX = TRIX,
            KELTNER_CHANNEL = KELTNER,
            AVERAGE_DIRECTIONAL_INDEX = ADX,
            PRICE = PRICE_QUERY,
            WILLIAMS_SR = WILLIAMS,
            POWERBLASTER = POWER_BLASTER,
            /// <summary>
            /// SUPERTREND_LONG is 36, SUPERTREND_LONG_FLIP 37 and SUPERTREND_SHORT 38, the three
            /// alligator codes.
            /// </summary>
            SUPERTREND_LONG = ALLIGATOR_SMA,
            SUPERTREND_LONG_FLIP = ALLIGATOR_WMA,
            SUPERTREND_SHORT = ALLIGATOR_EMA,

            // The strategy tracker (CFrmQueryModuleOutput.BCastRequests.cs) routes a key's study type by these names: the
            // exponential average is EXP_MOVING_AVG, the Ichimoku cloud (kumo) and its colour are spans A and B (the
            // builder's ICHIMOKU_SENKOUSPAN_A/B); the three other moving averages it lists have no code of their own
            // elsewhere and take the next free numbers.
            EXPONENTIAL_MOVING_AVG = EXP_MOVING_AVG,
            KUMO = SENKOU_SPAN_A,
            KUMO_COLOR = SENKOU_SPAN_B,
            /// <summary>
            /// These follow POWER_TRADE (47). A further study code needs 51 or above, because
            /// reusing 48 to 50 would merge it with these averages.
            /// </summary>
            VARIABLY_MOVING_AVG = 48,
            TIME_SERIES_MOVING_AVG = 49,
            SHIFTED_MOVING_AVG = 50
        }

        // The Ichimoku parts' study codes as the tracker reads them from a condition's STUDYTYPEX ("28:29").
        public const int QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_TENKAN_SEN = (int)InfoFeedStudyType.TENKAN_SEN;
        /// <summary>
        /// A const is copied into each compiled caller, so if TENKAN_SEN (28) or KIJUN_SEN (29) is
        /// renumbered, other assemblies keep the old value until they are rebuilt.
        /// </summary>
        public const int QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_KIJUN_SEN = (int)InfoFeedStudyType.KIJUN_SEN;
        /// <summary>
        /// SENKOU_SPAN_A and SENKOU_SPAN_B are 31 and 32, the same numbers that KUMO and KUMO_COLOR
        /// alias.
        /// </summary>
        public const int QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_SENKOU_SPAN_A = (int)InfoFeedStudyType.SENKOU_SPAN_A;
        public const int QUERY_MODULE_ICHIMOKO_INDICATOR_CODE_SENKOU_SPAN_B = (int)InfoFeedStudyType.SENKOU_SPAN_B;

        // The segment ids and instrument types of a touchline key ("segment|instrument|...") as the tracker's chart
        // request reads them; the "NCX" code is the forex spot segment (17), which the tracker titles FOREX (35, the
        // NSE currency segment, has a case of its own).
        public const int QUERY_MODULE_EXCHANGE_CODE_MCX = 2;
        public const int QUERY_MODULE_EXCHANGE_CODE_BSE = 3;
        public const int QUERY_MODULE_EXCHANGE_CODE_NSE = 4;
        public const int QUERY_MODULE_EXCHANGE_CODE_NCDEX = 9;
        public const int QUERY_MODULE_EXCHANGE_CODE_NCX = 17;
        public const int QUERY_MODULE_EXCHANGE_CODE_MCXSX = 34;
        /// <summary>
        /// Transaction types are numbered per exchange: 1 is equities with NSE (4) but currencies
        /// with MCXSX (34), so a transaction type is read together with its segment id.
        /// </summary>
        public const int QUERY_MODULE_NSE_EXCHANGE_TRANSACTION_TYPE_EQUITIES = 1;
        public const int QUERY_MODULE_NSE_EXCHANGE_TRANSACTION_TYPE_COMMODITIES = 2;
        public const int QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_CURRENCIES = 1;
        public const int QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_METALS = 3;
        public const int QUERY_MODULE_MCXSX_EXCHANGE_TRANSACTION_TYPE_ENERGY = 4;

        /// <summary>
        /// The optimizer's names of the SuperTrend conditions (InfoFeedSuperTrendConditionType): a flip is the
        /// price crossing the trend line (over 1, under 2), long and short the price staying above (3) or below (4).
        /// </summary>
        public enum InfoFeedSupertrendType
        {
            /// <summary>
            /// The numbers line up one for one with InfoFeedSuperTrendConditionType, so an explicit
            /// cast of LONG (3) gives OHLC_ABOVE_SUPER_TREND. The cast holds only while both enums
            /// keep 1 to 4 in this order.
            /// </summary>
            LONG_FLIP = 1,
            SHORT_FLIP = 2,
            LONG = 3,
            SHORT = 4
        }

        /// <summary>
        /// Tags of the optimized-values request's "|tag=value|" filter (FrmStrategyOptimizer). No file gives the
        /// numbers: 1 to 8 in the order the request lists them.
        /// </summary>
        public enum QueryModuleTags
        {
            /// <summary>
            /// The tags run from Segment at 1 to ToDate at 8, and 0 has no tag.
            /// </summary>
            Segment = 1,
            InstrumentType = 2,
            RequestType = 3,
            KeyInfoValue = 4,
            TimeZoneOffset = 5,
            DelayValue = 6,
            FromDate = 7,
            ToDate = 8
        }

        /// <summary>
        /// The Bollinger condition a band's period belongs to (the optimizer): the crossover and crossunder
        /// (breakout) of each band, as InfoFeedBollingerConditionType numbers them (1 to 6).
        /// </summary>
        public enum InfofeedBands
        {
            /// <summary>
            /// Each band takes an odd number for the plain condition and the next even number for
            /// its breakout: 1 and 2 for lower, 3 and 4 for middle, 5 and 6 for upper.
            /// </summary>
            BollingerLower = 1,
            BollingerLowerBreakout = 2,
            BollingerMiddle = 3,
            BollingerMiddleBreakout = 4,
            BollingerUpper = 5,
            BollingerUpperBreakout = 6
        }

        /// <summary>
        /// The band a Bollinger condition's X side is (the optimizer), first word of each name: the band crossed
        /// over, crossed under (breakout), or stayed above/below, in InfoFeedBollingerConditionType's order (lower,
        /// middle, upper, crossover 1-6 then above/below 7-12).
        /// </summary>
        public enum InfolfeedBollingerBandX
        {
            /// <summary>
            /// The first word cycles Lower, Middle, Upper, and each is followed by its breakout.
            /// The second word is Lower for 1 to 6 and Middle for 7 to 12, so for example
            /// LowerMiddle is 7 and UpperMiddleBreakOut is 12.
            /// </summary>
            LowerLower = 1,
            LowerLowerBreakout = 2,
            MiddleLower = 3,
            MiddleLowerBreakOut = 4,
            UpperLower = 5,
            UpperLowerBreakOut = 6,
            LowerMiddle = 7,
            LowerMiddleBreakOut = 8,
            MiddleMiddle = 9,
            MiddleMiddleBreakOut = 10,
            UpperMiddle = 11,
            UpperMiddleBreakOut = 12
        }

        public enum InfoFeedSuperTrendConditionType
        {
            OHLC_CROSSOVER_SUPER_TREND = 1,
            OHLC_CROSSUNDER_SUPER_TREND = 2,
            OHLC_ABOVE_SUPER_TREND = 3,
            OHLC_BELOW_SUPER_TREND = 4
        }

        public enum InfoFeedSwingConditionType
        {
            /// <summary>
            /// Codes 1 and 2 compare a price against the swing line, while 3 and 4 describe the
            /// swing's own direction.
            /// </summary>
            OHLC_CROSSOVER_SWING = 1,
            OHLC_CROSSUNDER_SWING = 2,
            SWING_MOVING_UPWARD = 3,
            SWING_MOVING_DOWNWARD = 4
        }

        /// <summary>
        /// There are eight codes: crossings at 1 to 4, then their states 4 higher. For example
        /// CROSSOVER_MOV_AVG is 1 and ABOVE_MOV_AVG is 5, and CROSSOVER_VALUE is 3 and ABOVE_VALUE
        /// is 7.
        /// </summary>
        public enum InfoFeedTRIXConditionType
        {
            CROSSOVER_MOV_AVG = 1,
            CROSSUNDER_MOV_AVG = 2,
            CROSSOVER_VALUE = 3,
            CROSSUNDER_VALUE = 4,
            ABOVE_MOV_AVG = 5,
            BELOW_MOV_AVG = 6,
            ABOVE_VALUE = 7,
            BELOW_VALUE = 8,
        }


        /// <summary>
        /// The zone codes enter and then exit each zone in turn: 3 and 4 are overbought, 5 and 6
        /// oversold. The stochastic order instead enters both zones first.
        /// </summary>
        public enum InfoFeedWilliamsConditionType
        {
            CROSSOVER_MOV_AVG = 1,
            CROSSUNDER_MOV_AVG = 2,
            ENTERING_OVER_BOUGHT_ZONE = 3,
            EXITING_OVER_BOUGHT_ZONE = 4,
            ENTERING_OVER_SOLD_ZONE = 5,
            EXITING_OVER_SOLD_ZONE = 6,
            ABOVE_MOV_AVG = 7,
            BELOW_MOV_AVG = 8,
            ABOVE_VALUE = 9,
            BELOW_VALUE = 10
        }

        /// <summary>
        /// Members have no explicit values, so Lower is 0, Middle 1 and Upper 2, and
        /// default(InfofeedBollingerBandType) is Lower. InfofeedBands starts at 1 and steps by two
        /// per band, so a number from one enum does not name the same band in the other.
        /// </summary>
        public enum InfofeedBollingerBandType
        {
            Lower,
            Middle,
            Upper
        }

        /// <summary>
        /// PivotPoint is 0, R1 to R4 are 1 to 4 and S1 to S4 are 5 to 8. Each support is therefore
        /// its resistance plus 4, and 1 to 8 covers every level except the pivot itself.
        /// </summary>
        public enum InfofeedPivotPointIndicatorType
        {
            PivotPoint,
            R1,
            R2,
            R3,
            R4,
            S1,
            S2,
            S3,
            S4
        }
    }
}
