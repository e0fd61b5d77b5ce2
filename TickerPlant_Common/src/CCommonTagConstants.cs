/*
 * Declares one class of public integer constants for use by name and adds no behaviour. Most names
 * end in _TAGNO and are grouped loosely by block rather than sorted by value. Others are message
 * codes, a segment id and small instrument numbers, and some of these reuse values that tags also
 * take. Because every member is const, its value is copied into each assembly that compiles
 * against it, so changing a number means rebuilding those callers. Two constants with equal values
 * cannot both be case labels in one switch.
 */
namespace TickerPlant_Common
{
    /// <summary>
    /// The class has no fields or methods beyond these constants. Const members are static by
    /// language rule and are reached through the type name, as in
    /// CCommonTagConstants.TERMINAL_SYMBOL_TAGNO, so no instance is ever needed.
    /// </summary>
    public class CCommonTagConstants
    {
        /// <summary>
        /// These three take 10 to 12, the lowest tag values here. The value 10 is also held by
        /// TERMINAL_CCIL_CBLO_TOUCHLINE_MSG_CODE further down, which matters wherever the two kinds
        /// of number are compared in the same place.
        /// </summary>
        public const int TERMINAL_APPLETERRORFLAG_TAGNO = 10;
        public const int TERMINAL_APPLETERRORMSG_TAGNO = 11;
        public const int TERMINAL_APPLETCONNECTIONOPEN_TAGNO = 12;

        public const int TERMINAL_SEGMENTID_TAGNO = 100;
        public const int TERMINAL_MSGCATEGORY_TAGNO = 101;
        public const int TERMINAL_MSGCODE_TAGNO = 102;
        /// <summary>
        /// TERMINAL_MSGVERSION and TERMINAL_MSGLENGTH sit in the 100 to 105 run with the tags but
        /// carry no _TAGNO suffix, so a search by suffix misses them.
        /// </summary>
        public const int TERMINAL_MSGVERSION = 103;
        public const int TERMINAL_MSGLENGTH = 104;
        public const int TERMINAL_INSTRUMENTTYPE_TAGNO = 105;
    
        public const int TERMINAL_FTCODE_TAGNO = 700;

        public const int TERMINAL_ISINCODE_TAGNO = 704;
        
        public const int TERMINAL_TIMESTAMP_TAGNO = 1011;

        /// <summary>
        /// The 2500 values are not declared in numeric order and continue in later blocks. Check
        /// the whole class for a number before adding a new one, because the compiler does not
        /// reject two constants with the same value.
        /// </summary>
        public const int TERMINAL_SCRIPCODE_TAGNO = 2500;
        public const int TERMINAL_SYMBOL_TAGNO = 2501;
        public const int TERMINAL_SCRIPNAME_TAGNO = 2502;
        public const int TERMINAL_GROUPNAME_TAGNO = 2503;
        public const int TERMINAL_BUYRATE_TAGNO = 2508;
        public const int TERMINAL_BUYQTY_TAGNO = 2509;

        public const int TERMINAL_SELLRATE_TAGNO = 2510;
        public const int TERMINAL_SELLQTY_TAGNO = 2511;

        public const int TERMINAL_OPENPRICE_TAGNO = 2512;
        public const int TERMINAL_HIGHPRICE_TAGNO = 2513;
        public const int TERMINAL_LOWPRICE_TAGNO = 2514;
        public const int TERMINAL_CLOSEPRICE_TAGNO = 2515;
        public const int TERMINAL_NOOFTRADES_TAGNO = 2516;
        public const int TERMINAL_TOTALTRADEDVOLUME_TAGNO = 2517;
        public const int TERMINAL_TRADEDVALUE_TAGNO = 2518;

        public const int TERMINAL_LASTTRADEQTY_TAGNO = 2519;
        public const int TERMINAL_LASTTRADEPRICE_TAGNO = 2520;

        public const int TERMINAL_TOTALBUYQTY_TAGNO = 2521;
        public const int TERMINAL_TOTALSELLQTY_TAGNO = 2522;
        public const int TERMINAL_TOTALBUYPRICE_TAGNO = 2523;
        public const int TERMINAL_TOTALSELLPRICE_TAGNO = 2524;
        public const int TERMINAL_TRADEDVALUEFLAG_TAGNO = 2525;
        public const int TERMINAL_TREND_TAGNO = 2526;
        public const int TERMINAL_UPPERCIRCUITLIMIT_TAGNO = 2527;
        public const int TERMINAL_LOWERCIRCUITLIMIT_TAGNO = 2528;
        public const int TERMINAL_WEIGHTEDAVG_TAGNO = 2529;
        public const int TERMINAL_SCRIPID_TAGNO = 2547;  
        public const int TERMINAL_PREVIOUSCLOSE_TAGNO = 2565;
        /// <summary>
        /// These three use the suffix _TANGO, not _TAGNO. Their values 2568, 2569 and 2570 are also
        /// held by TERMINAL_CONTRIBUTOR_CODE, TERMINAL_REGION_CODE and TERMINAL_CITY_CODE further
        /// down, so either name yields the same number.
        /// </summary>
        public const int TERMINAL_CONTRIBUTOR_TANGO = 2568;
        public const int TERMINAL_REGION_TANGO = 2569;
        public const int TERMINAL_CITY_TANGO = 2570;
        /// <summary>
        /// 2602 is also the value of TERMINAL_LASTTRADETIMESTAMP_TAGNO below. The two names are
        /// interchangeable in any comparison, and a switch cannot list both.
        /// </summary>
        public const int TERMINAL_LAST_TRADED_TIMESTAMP = 2602;
        public const int TERMINAL_DEALINDICATOR_TAGNO = 2604;
        /// <summary>
        /// TERMINAL_SOURCE_TAGNO (2571) and TERMINAL_TURNOVER_TAGNO (2533) break the rising order
        /// of this block by following 2604.
        /// </summary>
        public const int TERMINAL_SOURCE_TAGNO = 2571;
        public const int TERMINAL_TURNOVER_TAGNO = 2533;
   
        public const int TERMINAL_CONTRACTSEQUENCENO_TAGNO = 2595;
        public const int TERMINAL_INSTRUMENTIDENTITY_TAGNO = 2596;
        public const int TERMINAL_INSTRUMENTINDICATOR_TAGNO = 2605;
        public const int TERMINAL_SETTLEMENTDATE_TAGNO = 2597;
        public const int TERMINAL_MATURITYDATE_TAGNO = 2598;
        public const int TERMINAL_BORROWLENDINDICATOR_TAGNO = 2606;

        public const int TERMINAL_RATESERIALNO_TAGNO = 2611;
        public const int TERMINAL_BESTLENDQTY_TAGNO = 2607;
        public const int TERMINAL_BESTLENDRATE_TAGNO = 2608;
        public const int TERMINAL_BESTBORROWQTY_TAGNO = 2609;
        public const int TERMINAL_BESTBORROWRATE_TAGNO = 2610;

        public const int TERMINAL_TOTALLENDQTY_TAGNO = 2599;
        public const int TERMINAL_TOTALBORROWQTY_TAGNO = 2600;
        public const int TERMINAL_TOTALTRADECOUNT_TAGNO = 2601;
        public const int TERMINAL_DEALSEQUENCENO_TAGNO = 2603;

        public const int TERMINAL_BUYSELLINDICATOR_TAGNO = 2589;
        public const int TERMINAL_MBPTYPE_TAGNO = 2590;
        public const int TERMINAL_PRICESEQNO_TAGNO = 2591;
        public const int TERMINAL_WEIGHTEDAVGTRADEYEILDRATE_TAGNO = 2584;
        public const int TERMINAL_TOTALBUYCOUNT_TAGNO = 2592;
        public const int TERMINAL_TOTALSELLCOUNT_TAGNO = 2593;
        public const int TERMINAL_SETTLEMENTINDICATOR_TAGNO = 2582;
        public const int TERMINAL_BUYCOUNT_TAGNO = 2578;
        public const int TERMINAL_BUYYIELDRATE_TAGNO = 2579;
        public const int TERMINAL_SELLCOUNT_TAGNO = 2580;
        public const int TERMINAL_SELLYIELDRATE_TAGNO = 2581;
        public const int TERMINAL_LASTTRADE_YIELD_RATE_TAGNO = 2583;
        public const int TERMINAL_BOOKINDICATOR_TAGNO = 2585;
        public const int TERMINAL_MARKETWATCHTYPE_TAGNO = 2586;
        public const int TERMINAL_INSTRUMENTISSUEFLAG_TAGNO = 2587;
        public const int TERMINAL_TRADESEQNO_TAGNO = 2588;
        public const int TERMINAL_PRIVIOUSCLOSEYIELDRATE_TAGNO = 2594;

        public const int TERMINAL_SYMBOL_CODE_TAGNO = 2575;
        
        /// <summary>
        /// Together with the blocks above, every value from 2578 through 2624 is taken, so a new
        /// constant in that range would duplicate an existing one.
        /// </summary>
        public const int TERMINAL_CBLOID_TAGNO = 2616;
        public const int TERMINAL_LENDBORROWINDICATOR_TAGNO = 2620;
        public const int TERMINAL_BESTLENDCOUNT_TAGNO = 2621;
        public const int TERMINAL_BESTLENDYIELDRATE_TAGNO = 2622;
        public const int TERMINAL_BESTBORROWCOUNT_TAGNO = 2623;
        public const int TERMINAL_BESTBORROWYIELDRATE_TAGNO = 2624; 
        public const int TERMINAL_TOTALLENDCOUNT_TAGNO = 2619;
        public const int TERMINAL_TOTALBORROWCOUNT_TAGNO = 2618;
        public const int TERMINAL_TOTALTRADEVALUE_TAGNO = 2617;
        public const int TERMINAL_LASTTRADETIMESTAMP_TAGNO = 2602;

        public const int TERMINAL_PREVIOUS_WEIGHTEDAVGTRADEYEILDRATE_TAGNO = 2612;
        public const int TERMINAL_LANDING_IMPACT_COST_TAGNO = 2613;
        public const int TERMINAL_BORROWING_IMPACT_COST_TAGNO = 2614;
        public const int TERMINAL_PEVIOUS_DAY_VOLUME_TAGNO = 2615;
        /// <summary>
        /// The lifetime high and low tags, 1313 and 1314, extend the 1300 to 1312 run declared with
        /// the index and yearly constants further down, not the 2600 values around them.
        /// </summary>
        public const int TERMINAL_LIFETIMEHIGH_TAGNO = 1313;
        public const int TERMINAL_LIFETIMELOW_TAGNO = 1314;
        
        public const int TERMINAL_MULTIPLE_FACTOR_TAGNO = 2574;
        
        /// <summary>
        /// The INFOFEED_ prefix appears from here on alongside TERMINAL_, but it does not mark a
        /// separate number space. Both prefixes draw from the same 2600 and 4000 ranges.
        /// </summary>
        public const int INFOFEED_REPO_INDICATOR_TAGNO = 2735;
        public const int INFOFEED_MARKET_INDICATOR_TAGNO = 2736;
        public const int INFOFEED_TENOR_IDENTIFIER_TAGNO = 2737;


        public const int TERMINAL_NO_OF_SCRIPS_TAGNO = 2560;
        
        //from indices
        public const int TERMINAL_INDEXCODE_TAGNO = 1302;
        /// <summary>
        /// Index values occupy 1300 to 1308 and 1311 to 1314 across several blocks. No constant in
        /// the class takes 1309 or 1310.
        /// </summary>
        public const int TERMINAL_OPENINDEXVALUE_TAGNO = 1303;
        public const int TERMINAL_WEEKLYHIGH_TAGNO = 1307;
        public const int TERMINAL_WEEKLYLOW_TAGNO = 1308;
        public const int TERMINAL_HIGHINDEXVALUE_TAGNO = 1304;
        public const int TERMINAL_LOWINDEXVALUE_TAGNO = 1305;
        public const int TERMINAL_INDEXNAME_TAGNO = 2550;        
        public const int TERMINAL_INDEXVALUE_TAGNO = 1301;
        
        //from future
        public const int TERMINAL_INSTRUMENTIDENTIFIER_TAGNO = 2545;
        /// <summary>
        /// TERMINAL_INSTRUMENTIDENTIFIER_TAGNO (2545) and TERMINAL_INSTRUMENTIDENTITY_TAGNO (2596)
        /// have close names but different values, so they are not interchangeable.
        /// </summary>
        public const int TERMINAL_PREVIOUS_CLOSE_INDEX_VALUE_TAGNO = 2557;
        public const int TERMINAL_IDENTIFIEROFTHEUNDERLYING_TAGNO = 2548;
        /// <summary>
        /// The expiry date (1014), last update time (1004) and spot price timestamp (1015) sit in
        /// the 1000 run with TERMINAL_TIMESTAMP_TAGNO (1011), not beside the 2500 values of this
        /// block.
        /// </summary>
        public const int TERMINAL_EXPIRYDATE_TAGNO = 1014;
        public const int TERMINAL_STRIKEPRICE_TAGNO = 2541;
        public const int TERMINAL_OPTIONTYPE_TAGNO = 2542;
        public const int TERMINAL_RATEUNIT_TAGNO = 2549;  
        public const int TERMINAL_LASTUPDATETIME_TAGNO = 1004;
        public const int TERMINAL_AVGTRADEPRICE_TAGNO = 2534;
        public const int TERMINAL_OPENINTEREST_TAGNO = 2535;
        public const int TERMINAL_QUATATIONSIZE_TAGNO = 2537;
        /// <summary>
        /// Two more names here use the _TANGO suffix, 2572 and 2573. INFOFEED_NO_OF_ORDER_TANGO at
        /// 6023 is the last one further down.
        /// </summary>
        public const int TERMINAL_TRADING_UNIT_TANGO = 2572;
        public const int TERMINAL_PREVIOUS_DAY_OPEN_INTEREST_TANGO = 2573;
        public const int TERMINAL_INSTRUMENTNAME_TAGNO = 2552;
        public const int TERMINAL_MARKETTYPE_TAGNO = 2540;
        public const int TERMINAL_COMMODITYSTATUS_TAGNO = 2566;
        public const int TERMINAL_SPOTPRICEUPDATETIMESTAMP_TAGNO = 1015;
        public const int TERMINAL_EXCHANGESYMBOL_TAGNO = 2561;
        public const int TERMINAL_PRICEMULTIPLIER_TAGNO = 2562;
        public const int TERMINAL_STRIKEPRICEMULTIPLIER_TAGNO = 2563;
        public const int TERMINAL_PERCENTCHANGE_TAGNO = 2539;
        public const int TERMINAL_NETCHANGE_TAGNO = 2564;
        public const int TERMINAL_SESSIONINDICATOR_TAGNO = 2567; 

        /// <summary>
        /// These six are message code values, not tags, and follow no common spacing. Nothing but
        /// the name separates them from tag constants, so compare them only against a message code
        /// value.
        /// </summary>
        public const int TERMINAL_MSG_CODE_BSE =  5000;
        public const int TERMINAL_MSG_CODE_MCX = 209;
        public const int TERMINAL_MSG_CODE_NCDEX_FAO = 303;
        public const int TERMINAL_MSG_CODE_NCDEX_SPOT = 306;
        public const int TERMINAL_MSG_CODE_COMEX_FAO =  2000;
        public const int TERMINAL_MSG_CODE_NYMEX_FAO =  801;

        public const int TERMINAL_SECURITYSTATUS_TAGNO = 2546;
        public const int TERMINAL_ONINDEX_TAGNO = 1300;
        public const int TERMINAL_CLOSEINDEXVALUE_TAGNO = 1306;
        public const int TERMINAL_YEARLYHIGH_TAGNO = 1311;
        public const int TERMINAL_YEARLYLOW_TAGNO = 1312;
        
        //New Added for CCIL
        public const int TERMINAL_CONTRIBUTOR_CODE = 2568;
        public const int TERMINAL_REGION_CODE = 2569;
        public const int TERMINAL_CITY_CODE = 2570;

        /// <summary>
        /// The CCIL touchline message codes are small numbers from 2 to 20 and share values with
        /// other small constants. 2 matches TERMINAL_CCIL_RBI_NDS_CALL_MONEY_INST and 10 matches
        /// TERMINAL_APPLETERRORFLAG_TAGNO, so the kind of number must be known from context.
        /// </summary>
        public const int TERMINAL_CCIL_RBINDSOM_TOUCHLINE_MSG_CODE = 2;
        public const int TERMINAL_CCIL_RBINDSCALLMONEY_TOUCHLINE_MSG_CODE = 6;
        public const int TERMINAL_CCIL_CBLO_TOUCHLINE_MSG_CODE = 10;
        public const int TERMINAL_CCIL_REPO_TOUCHLINE_MSG_CODE = 13;
        public const int TERMINAL_CCIL_CALL_TOUCHLINE_MSG_CODE = 15;
        public const int TERMINAL_CCIL_FOREX_TOUCHLINE_MSG_CODE = 20;

        public const int TERMINAL_CCIL_SEGMENT_ID = 24;

        /// <summary>
        /// The instrument numbers run 1 to 5 and then 7, and the last one carries the INFOFEED_
        /// prefix. No constant in the class is assigned 6.
        /// </summary>
        public const int TERMINAL_CCIL_RBI_NDS_OM_INST = 1;
        public const int TERMINAL_CCIL_RBI_NDS_CALL_MONEY_INST = 2;
        public const int TERMINAL_CCIL_CBLO_INST = 3;
        public const int TERMINAL_CCIL_REPO_INST = 4;
        public const int TERMINAL_CCIL_CALL_INST = 5;
        public const int INFOFEED_CCIL_FOREX_SPOT_INST = 7;

        public const int INFOFEED_TENOR_TAGNO = 2683;
        public const int INFOFEED_COUPON_RATE_TAGNO = 2684;
        public const int TERMINAL_TRADE_TYPE_TAGNO = 2661;
        public const int TERMINAL_REPO_TERM_TAGNO = 2692;
        /// <summary>
        /// 4016 is repeated by INFOFEED_PREVIOUS_OPEN_INTEREST_TAGNO below, so the TERMINAL_ and
        /// INFOFEED_ names give the same value.
        /// </summary>
        public const int TERMINAL_PREVIOUS_OPEN_INTEREST_TAGNO = 4016;

        public const int INFOFEED_MID_YIELDRATE_TAGNO = 2688;
        public const int INFOFEED_MSG_SEQ_NO_TAGNO = 2631;
        public const int INFOFEED_PRODUCT_ID_TAGNO = 2628;
        public const int INFOFEED_SERIES_ID_TAGNO = 2769;

        /// <summary>
        /// 4034 lies just past the 4000 to 4031 run declared below. 6009 starts a run that
        /// continues without gaps to 6025 at the end of the class.
        /// </summary>
        public const int TERMINAL_UNIQUE_IDENTIFIER_TAGNO = 4034;
        public const int TERMINAL_MCXSE_EQ_UNIQUE_IDENTIFIER_TAGNO = 6009;
        public const int INFOFEED_INDICATIVE_FLAG_TAGNO = 6010;
        public const int INFOFEED_RESERVED1_TAGNO = 6011;
        public const int INFOFEED_RESERVED2_TAGNO = 6012;
        public const int INFOFEED_RESERVED3_TAGNO = 6013;
        public const int INFOFEED_RESERVED4_TAGNO = 6014;
        public const int INFOFEED_RESERVED5_TAGNO = 6015;
        public const int INFOFEED_RESERVED6_TAGNO = 6016;
        public const int INFOFEED_DECIMALLOCATOR_TAGNO = 6017;
        public const int INFOFEED_LTT_TAGNO = 6018;
        public const int INFOFEED_VALUE_TAGNO = 6019;
        public const int INFOFEED_PQU_TAGNO = 6020;
        public const int INFOFEED_QL_TAGNO = 6021;
        /// <summary>
        /// The 4000 block is consecutive from 4000 to 4031. 4016 is its one value shared with a
        /// TERMINAL_ constant.
        /// </summary>
        public const int INFOFEED_PREVIOUS_LTP_TAGNO = 4000;
        public const int INFOFEED_PREVIOUS_OPEN_PRICE_TAGNO = 4001;
        public const int INFOFEED_PREVIOUS_HIGH_PRICE_TAGNO = 4002;
        public const int INFOFEED_PREVIOUS_LOW_PRICE_TAGNO = 4003;
        public const int INFOFEED_PREVIOUS_ATP_TAGNO = 4004;
        public const int INFOFEED_PREVIOUS_WAP_TAGNO = 4005;
        public const int INFOFEED_PREVIOUS_NO_OF_TRADES_TAGNO = 4006;
        public const int INFOFEED_PREVIOUS_TOTAL_TRADED_VALUE_TAGNO = 4007;
        public const int INFOFEED_WEEK_TOTAL_TRADED_QTY_TAGNO = 4008;
        public const int INFOFEED_WEEK_TOTAL_TRADED_VALUE_TAGNO = 4009 ;
        public const int INFOFEED_WEEK_CLOSE_PRICE_TAGNO = 4010;
        public const int INFOFEED_WEEK_HIGH_PRICE_TAGNO = 4011;
        public const int INFOFEED_WEEK_LOW_PRICE_TAGNO = 4012;
        public const int INFOFEED_MONTH_HIGH_PRICE_TAGNO = 4013;
        public const int INFOFEED_MONTH_LOW_PRICE_TAGNO = 4014;
        public const int INFOFEED_PREVIOUS_SETTLEMENT_PRICE_TAGNO = 4015;
        public const int INFOFEED_PREVIOUS_OPEN_INTEREST_TAGNO = 4016;
        public const int INFOFEED_WEEK_52_HIGH_MSG_TIME_STAMP_TAGNO = 4017;
        public const int INFOFEED_WEEK_52_LOW_MSG_TIME_STAMP_TAGNO = 4018;
        public const int INFOFEED_PERCENT_CHANGE_IN_OI_TAGNO = 4019;
        public const int INFOFEED_EPS_TTM_TAGNO = 4020;
        public const int INFOFEED_NO_OF_SHARES_TAGNO = 4021;
        public const int INFOFEED_BOOK_VALUE_TAGNO = 4022;
        public const int INFOFEED_NETSALES_TTM_TAGNO = 4023;
        public const int INFOFEED_PE_RATIO_TAGNO = 4024;
        public const int INFOFEED_MARKET_CAPITAL_TAGNO = 4025;
        public const int INFOFEED_PRICE_TO_BOOK_TAGNO = 4026;
        public const int INFOFEED_PRICE_TO_SALES_TAGNO = 4027;
        public const int INFOFEED_WEEK_HIGH_MSG_TIME_STAMP_TAGNO = 4028;
        public const int INFOFEED_WEEK_LOW_MSG_TIME_STAMP_TAGNO = 4029;
        public const int INFOFEED_LIFETIME_HIGH_MSG_TIME_STAMP_TAGNO = 4030;
        public const int INFOFEED_LIFETIME_LOW_MSG_TIME_STAMP_TAGNO = 4031;
        /// <summary>
        /// These three INFOFEED_ tags return to the 2700 range used by the repo, market and tenor
        /// indicators above.
        /// </summary>
        public const int INFOFEED_PRODUCT_MONTH_TAGNO = 2777;
        public const int INFOFEED_ISSPREADTOKEN_TAGNO = 2718;
        public const int INFOFEED_SERIES_TAGNO = 2719;
        public const int TERMINAL_ORDER_BOOK_ID_TAGNO = 6022;
        public const int INFOFEED_NO_OF_ORDER_TANGO = 6023;
        public const int INFOFEED_PREVIOUS_TO_PREVIOUS_OI_TAGNO = 6024;
        public const int INFOFEED_PREVIOUS_TO_PREVIOUS_CLOSE_TAGNO = 6025;
    }
}
