/*
 * Holds nested enums and one constant of the partial CUIConstants class. They name the integer
 * codes the UI uses for report and operation kinds, exchanges, privileges, market watch and news
 * column ids, portfolio columns and bond-key positions. Nothing here runs: each value is either
 * written out or is one more than the member before it, so the number behind a name depends on
 * declaration order. Most enums start at 1, which leaves 0, the default of any enum field, without
 * a name; the rest start at 0, 3, 10, 14, 100 or 1001. Inserting or reordering members renumbers
 * every later name, while appending at the end keeps existing numbers.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CUIConstants
    {
        /// <summary>Log flag of the UI's error log (CErrorLog.WriteLog flag 3, UIErrorLog.log).</summary>
        public const short sERROR_FLAG_3 = 3;

        #region Enums

        /// <summary>
        /// Exchanges of the corporate information, by segment id: BSE 3 and NSE 4, the numbers the
        /// preferences dialog stores in PreferredExchangeForCorpInfo.
        /// </summary>
        public enum MARKETTYPE
        {
            BSE = 3,
            NSE = 4
        }

        /// <summary>
        /// Instrument type of a segment privilege (the second number of IsUserPrivilegesAllowed) that
        /// lets the corporate-info exchange be chosen: 1, as the preferences dialog's own
        /// default (FillPreferredExchangeForCorpInfoCombo) tests it.
        /// </summary>
        public enum PRIVILAGES_TYPE
        {
            MARKET_DEPTH = 1
        }

        /// <summary>
        /// The privilege (group, item) that the ADR prices window checks before its Excel export. No file gives
        /// the numbers: the equity group as the equity segment elsewhere (1), the window as its first item (1).
        /// </summary>
        public enum USER_PREFERENCE_PRIVILEGES
        {
            /// <summary>
            /// EQUITY and ADR_PRICES share the value 1, so a cast from 1 cannot tell them apart and
            /// ToString or Enum.GetName may return either name; compare these members by number,
            /// not by name.
            /// </summary>
            EQUITY = 1,
            ADR_PRICES = 1
        }

        /// <summary>
        /// Menu capabilities, the item of a privilege check whose group is 19 (the index drivers window's export).
        /// No file gives the number: the first of the list.
        /// </summary>
        public enum MenuCapabilities
        {
            TICKER_ORIGINAL_MENU_CAPABILITIES_VIEW_EXPORT_TO_EXCEL = 1
        }

        // Market Movement Forecast Enum
        public enum MarketMovementFrequeny
        {
            /// <summary>
            /// Starts at 1001 and counts up implicitly, so weekly is 1002 and monthly 1003.
            /// default(MarketMovementFrequeny) is 0, which names no member.
            /// </summary>
            LORVADEX_DAILY_FREQUENCY = 1001,
            LORVADEX_WEEKLY_FREQUENCY,
            LORVADEX_MONTHLY_FREQUENCY,
        };

        //  Derivatives Trends enum
        public enum DerivativesTrendsPriceAndOICode
        {
            /// <summary>
            /// Values run from 1 to 22 in one sequence. The derivatives price/OI and open-gap codes
            /// take 1 to 8, with OPEN_GAP_DOWN at 8. The equity-named codes continue from 9
            /// (TODAYL_TO_WEEK_LOW_VALUE) to 22 (GAPDO_EQUAL_HIGH_VALUE), so an insertion anywhere
            /// renumbers everything after it.
            /// </summary>
            TERMINAL_DERIVATIVES_TRENDS_HIGH_PRICE_HIGH_OI = 1,
            TERMINAL_DERIVATIVES_TRENDS_LOW_PRICE_HIGH_OI,
            TERMINAL_DERIVATIVES_TRENDS_HIGH_PRICE_LOW_OI,
            TERMINAL_DERIVATIVES_TRENDS_LOW_PRICE_LOW_OI,
            TERMINAL_DERIVATIVES_TRENDS_OPEN_EQUALS_HIGH,
            TERMINAL_DERIVATIVES_TRENDS_OPEN_EQUALS_LOW,
            TERMINAL_DERIVATIVES_TRENDS_OPEN_GAP_UP,
            TERMINAL_DERIVATIVES_TRENDS_OPEN_GAP_DOWN,
            TERMINAL_EQUITY_TODAYL_TO_WEEK_LOW_VALUE,
            TERMINAL_EQUITY_TODAYH_TO_WEEK_LOW_VALUE,
            TERMINAL_EQUITY_OPLDLTP_GREATER_PCLOSE_VALUE,
            TERMINAL_EQUITY_OPHDLTP_LESS_PCLOSE_VALUE,
            TERMINAL_EQUITY_LO_GREATER_PHIGH_VALUE,
            TERMINAL_EQUITY_HO_LESS_PHIGH_VALUE,
            TERMINAL_EQUITY_NEAR_TO_PLOW_VALUE,
            TERMINAL_EQUITY_NEAR_TO_PHIGH_VALUE,
            TERMINAL_EQUITY_GAPUL_GREATER_PHIGH_VALUE,
            TERMINAL_EQUITY_GAPDH_LESS_PLOW_VALUE,
            TERMINAL_EQUITY_GAPUO_EQUAL_LOW_VALUE,
            TERMINAL_EQUITY_GAPUO_EQUAL_HIGH_VALUE,
            TERMINAL_EQUITY_GAPDO_EQUAL_LOW_VALUE,
            TERMINAL_EQUITY_GAPDO_EQUAL_HIGH_VALUE,
        }

        /// <summary>
        /// Values are 1, 2 and 3. 3 equals LTP_HIGH | LTP_LOW bitwise, but the enum has no Flags
        /// attribute, so LTP_HIGH_LOW is a member of its own and ToString of 3 gives that single
        /// name.
        /// </summary>
        public enum LTPComparer
        {
            LTP_HIGH = 1,
            LTP_LOW,
            LTP_HIGH_LOW
        }

        //  Economy FEDRATE REPORT ENUM
        public enum GlobalECOINDOperationCode
        {
            /// <summary>
            /// Codes 1 to 17 in declaration order: FEDRATE is 3, the first CA CPI code is 4 and US
            /// GDP yearly is 17. Each monthly report sits right before its yearly partner, so
            /// monthly codes are even and yearly codes odd from 4 to 15.
            /// </summary>
            TERMINAL_GLOBAL_ECOIND_CPI_REPORT = 1,
            TERMINAL_GLOBAL_ECOIND_PPI_REPORT,
            TERMINAL_GLOBAL_ECOIND_FEDRATE_REPORT,
            TERMINAL_GLOBAL_ECOIND_CA_CPI_MONTHLY_REPORT,
            TERMINAL_GLOBAL_ECOIND_CA_CPI_YEARLY_REPORT,
            TERMINAL_GLOBAL_UK_CPI_MONTHLY_REPORT,
            TERMINAL_GLOBAL_UK_CPI_YEARLY_REPORT,
            TERMINAL_GLOBAL_ITALY_CPI_MONTHLY_REPORT,
            TERMINAL_GLOBAL_ITALY_CPI_YEARLY_REPORT,
            TERMINAL_GLOBAL_FRANCE_CPI_MONTHLY_REPORT,
            TERMINAL_GLOBAL_FRANCE_CPI_YEARLY_REPORT,
            TERMINAL_GLOBAL_GERMANY_CPI_MONTHLY_REPORT,
            TERMINAL_GLOBAL_GERMANY_CPI_YEARLY_REPORT,
            TERMINAL_GLOBAL_JAPAN_CPI_MONTHLY_REPORT,
            TERMINAL_GLOBAL_JAPAN_CPI_YEARLY_REPORT,
            TERMINAL_GLOBAL_US_GDP_QUATERLY_REPORT,
            TERMINAL_GLOBAL_US_GDP_YEARLY_REPORT,
        }

        //  Domestic ECOIND Operation Code enum
        public enum DomesticECOINDOperationCode
        {
            /// <summary>
            /// Codes 1 to 18: RBI_REPORT is 5, IIP_CORE is 8 and AUTO_INDUSTRY_OUTPUT is 18. The
            /// airline-passenger member (15) and the gems and telecom members have different
            /// prefixes but still belong to this one sequence.
            /// </summary>
            TERMINAL_DOMESTIC_ECOIND_WPI_REPORT = 1,
            TERMINAL_DOMESTIC_ECOIND_IIP_REPORT,
            TERMINAL_DOMESTIC_ECOIND_GDP_REPORT,
            TERMINAL_DOMESTIC_ECOIND_GOI_REPORT,
            TERMINAL_DOMESTIC_ECOIND_RBI_REPORT,
            TERMINAL_DOMESTIC_ECOIND_INCPI_REPORT,
            TERMINAL_DOMESTIC_ECOIND_IFMT_REPORT,
            TERMINAL_DOMESTIC_ECOIND_IIP_CORE_REPORT,
            TERMINAL_DOMESTIC_ECOIND_INDIA_GSM_SUBSCRIBERS_REPORT,
            TERMINAL_DOMESTIC_ECOIND_FTA_REPORT,
            TERMINAL_DOMESTIC_ECOIND_EDIBLE_OIL_IMPORT_REPORT,
            TERMINAL_DOMESTIC_ECOIND_EDIBLE_OIL_EXPORT_REPORT,
            TERMINAL_DOMESTIC_ECOIND_FDI_MONTHLY_REPORT,
            TERMINAL_DOMESTIC_ECOIND_FDI_YEARLY_REPORT,
            TERMINAL_ECONOMY_PASSENGERS_CARRIED_BY_AIRLINES_ON_DOMESTIC_ROUTE,
            TERMINAL_DOMESTICS_ECOIND_INDIA_EXPORT_GEMS_AND_JEWELLERY,
            TERMINAL_DOMESTIC_ECOIND_TELECOM_SUBSCRIBERS,
            TERMINAL_DOMESTICS_ECOIND_AUTO_INDUSTRY_OUTPUT,
        }

        //  Domestic ECOIND RBI Currency Rate Enum
        public enum DomesticECOINDRBICurrencyRate
        {
            /// <summary>
            /// Codes 1 to 13: IFXR is 6, ECB is 11 and the 36-currency NEER/REER code is 13.
            /// Several of these names reappear in DomesticECOINDRBISubReportCode with different
            /// numbers.
            /// </summary>
            TERMINAL_ECONOMY_RBI_REPORT_BANK_RATE = 1,
            TERMINAL_ECONOMY_RBI_REPORT_REPO,
            TERMINAL_ECONOMY_RBI_REPORT_REVERSE_REPO,
            TERMINAL_ECONOMY_RBI_REPORT_CRR,
            TERMINAL_ECONOMY_RBI_REPORT_SLR,
            TERMINAL_ECONOMY_RBI_REPORT_IFXR,
            TERMINAL_ECONOMY_RBI_REPORT_IRMCS,
            TERMINAL_ECONOMY_RBI_REPORT_IBMSM3,
            TERMINAL_ECONOMY_RBI_REPORT_ISCBC,
            TERMINAL_ECONOMY_RBI_REPORT_LAFRRRAR,
            TERMINAL_ECONOMY_RBI_REPORT_ECB,
            TERMINAL_ECONOMY_RBI_REPORT_NEER_AND_REER_6_CURRENCY,
            TERMINAL_ECONOMY_RBI_REPORT_NEER_AND_REER_36_CURRENCY,
        }

        //  Domestic ECOIND RBI SubMenu Report Code Enum
        public enum DomesticECOINDRBISubReportCode
        {
            /// <summary>
            /// Codes 1 to 10. Names shared with DomesticECOINDRBICurrencyRate are five lower here:
            /// TERMINAL_ECONOMY_RBI_REPORT_IBMSM3 is 3 here but 8 there, and ECB is 6 here but 11
            /// there. A stored number must therefore be read back through the enum it came from.
            /// The NEER/REER reports split into monthly (7 and 9) and yearly (8 and 10) codes.
            /// </summary>
            TERMINAL_ECONOMY_RBI_IFXR_REPORT = 1,
            TERMINAL_ECONOMY_RBI_IRMCS_REPORT,
            TERMINAL_ECONOMY_RBI_REPORT_IBMSM3,
            TERMINAL_ECONOMY_RBI_REPORT_ISCBC,
            TERMINAL_ECONOMY_RBI_REPORT_LAFRRRAR,
            TERMINAL_ECONOMY_RBI_REPORT_ECB,
            TERMINAL_ECONOMY_RBI_REER_AND_NEER_6_CURRENCY_MONTHLY_REPORT,
            TERMINAL_ECONOMY_RBI_REER_AND_NEER_6_CURRENCY_YEARLY_REPORT,
            TERMINAL_ECONOMY_RBI_REER_AND_NEER_36_CURRENCY_MONTHLY_REPORT,
            TERMINAL_ECONOMY_RBI_REER_AND_NEER_36_CURRENCY_YEARLY_REPORT,
        }

        //  FIMMDA Report
        public enum FIMMDAReport
        {
            /// <summary>
            /// Codes 1 to 33 in one implicit run. The GILT_SPREAD sets sit at 4 to 7, the daily set
            /// at 8 to 11 and the fortnightly set at 30 to 33. CD and CP dealt levels are 12 and
            /// 13. YIELD_CURVE_AN runs daily from 14 to 17 and monthly from 18 to 21.
            /// ZC_YIELD_CURVE_AN runs monthly from 22 to 25 and fortnightly from 26 to 29.
            /// </summary>
            FIMMDA_CORPORATE_BONDS_SPREADS_INFO = 1,
            FIMMDA_AVERAGE_TRADED_CORPORATE_BONDS_SPREADS_INFO,
            FIMMDA_CORPORATE_BONDS_BENCHMARKS_INFO,
            FIMMDA_GILT_SPREAD_CORPORATE_INFO,
            FIMMDA_GILT_SPREAD_NBFC_INFO,
            FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO,
            FIMMDA_GILT_SPREAD_BKS_INFO,
            FIMMDA_GILT_SPREAD_CORPORATE_INFO_DAILY,
            FIMMDA_GILT_SPREAD_NBFC_INFO_DAILY,
            FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO_DAILY,
            FIMMDA_GILT_SPREAD_BKS_INFO_DAILY,
            FIMMDA_CD_DEALT_LEVEL,
            FIMMDA_CP_DEALT_LEVEL,
            FIMMDA_YIELD_CURVE_AN_BANKS_DAILY,
            FIMMDA_YIELD_CURVE_AN_CORP_DAILY,
            FIMMDA_YIELD_CURVE_AN_NBFC_DAILY,
            FIMMDA_YIELD_CURVE_AN_PSU_FI_DAILY,
            FIMMDA_YIELD_CURVE_AN_BANKS_MONTHLY,
            FIMMDA_YIELD_CURVE_AN_CORP_MONTHLY,
            FIMMDA_YIELD_CURVE_AN_NBFC_MONTHLY,
            FIMMDA_YIELD_CURVE_AN_PSU_FI_MONTHLY,
            FIMMDA_ZC_YIELD_CURVE_AN_BANKS_MONTHLY,
            FIMMDA_ZC_YIELD_CURVE_AN_CORP_MONTHLY,
            FIMMDA_ZC_YIELD_CURVE_AN_NBFC_MONTHLY,
            FIMMDA_ZC_YIELD_CURVE_AN_PSU_FI_MONTHLY,
            FIMMDA_ZC_YIELD_CURVE_AN_BANKS_FORTHNIGHTLY,
            FIMMDA_ZC_YIELD_CURVE_AN_CORP_FORTHNIGHTLY,
            FIMMDA_ZC_YIELD_CURVE_AN_NBFC_FORTHNIGHTLY,
            FIMMDA_ZC_YIELD_CURVE_AN_PSU_FI_FORTHNIGHTLY,
            FIMMDA_GILT_SPREAD_CORPORATE_INFO_FORTHNIGHTLY,
            FIMMDA_GILT_SPREAD_NBFC_INFO_FORTHNIGHTLY,
            FIMMDA_GILT_SPREAD_PSU_BKS_FI_INFO_FORTHNIGHTLY,
            FIMMDA_GILT_SPREAD_BKS_INFO_FORTHNIGHTLY,
        }
        // EventCalendar Code
        public enum EventCalendarCode
        {
            /// <summary>
            /// The ECON calendar is 1 and the FX calendar 2; 0 matches neither.
            /// </summary>
            TERMINAL_EVENT_ECON_CALENDAR_CODE = 1,
            TERMINAL_EVENT_FX_CALENDAR_CODE
        }

        //  Bank Deposit Rates Code Enum
        public enum BankDepositRatesCode
        {
            /// <summary>
            /// Codes 1 to 4, with FCNR at 1, NRE at 2, TERM at 3 and MCLR at 4.
            /// </summary>
            TERMINAL_BANK_DEPOSIT_RATES_FCNR_CODE = 1,
            TERMINAL_BANK_DEPOSIT_RATES_NRE_CODE,
            TERMINAL_BANK_DEPOSIT_RATES_TERM_CODE,
            TERMINAL_BANK_DEPOSIT_RATES_MCLR,
        }

        //  Arbitrage Watch Type Enum
        public enum ArbitrageWatchtype
        {
            /// <summary>
            /// EQ is 1, COMDTY 2 and FOREX 3.
            /// </summary>
            LORVADEX_ARBITRAGE_WATCH_EQ = 1,
            LORVADEX_ARBITRAGE_WATCH_COMDTY,
            LORVADEX_ARBITRAGE_WATCH_FOREX,
        }

        //  FWD Rate Calculator Qoute Format
        public enum FWDRateCalcQuoteFormat
        {
            /// <summary>
            /// STANDARD is 1 and TRUE_DECIMAL 2. An unset field holds 0, which Enum.IsDefined
            /// reports as undefined for this enum.
            /// </summary>
            TERMINAL_FWD_RATE_CALC_QUOTE_FORMAT_STANDARD = 1,
            TERMINAL_FWD_RATE_CALC_QUOTE_FORMAT_TRUE_DECIMAL,
        }

        //  EventTrackerFAOEnum
        public enum EventTrackerFAOEnum
        {
            /// <summary>
            /// Exchange codes 1 to 6 follow the same order as FaoBulkDealsExchangeEnum: NSE 1, MCX
            /// 2, NCDEX 3, MCXSE_FAO 4, MCXSE_DERV 5, NCX 6. Casting a value from one enum to the
            /// other therefore keeps the exchange, and reordering either one breaks that match.
            /// </summary>
            TERMINAL_EVENTTRACAKER_FAO_EXCHANGE_ENUM_NSE = 1,
            TERMINAL_EVENTTRACAKER_FAO_EXCHANGE_ENUM_MCX,
            TERMINAL_EVENTTRACAKER_FAO_EXCHANGE_ENUM_NCDEX,
            TERMINAL_EVENTTRACAKER_FAO_EXCHANGE_ENUM_MCXSE_FAO,
            TERMINAL_EVENTTRACAKER_FAO_EXCHANGE_ENUM_MCXSE_DERV,
            TERMINAL_EVENTTRACAKER_FAO_EXCHANGE_ENUM_NCX
        }

        //  FAO Bulk Deals ExChange Enum
        public enum FaoBulkDealsExchangeEnum
        {
            /// <summary>
            /// Holds the same exchange at each value as EventTrackerFAOEnum, from NSE at 1 to NCX
            /// at 6.
            /// </summary>
            TERMINAL_FAOBULKDEALSEXCHANGEENUM_NSE = 1,
            TERMINAL_FAOBULKDEALSEXCHANGEENUM_MCX,
            TERMINAL_FAOBULKDEALSEXCHANGEENUM_NCDEX,
            TERMINAL_FAOBULKDEALSEXCHANGEENUM_MCXSE_FAO,
            TERMINAL_FAOBULKDEALSEXCHANGEENUM_MCXSE_DERV,
            TERMINAL_FAOBULKDEALSEXCHANGEENUM_NCX,
        };

        //  NSEIndex Codes
        public enum NSEIndex
        {
            /// <summary>
            /// Every value is written out and the run has gaps (14, 458, 820 to 822, 3554 to 3556,
            /// and so on up to 5508). The members cannot be walked as a numeric range, so
            /// Enum.IsDefined or Enum.GetValues is how to test or list them.
            /// </summary>
            CNXNIFTY = 14,
            BANKNIFTY = 458,
            CNXIT = 820,
            CNXMIDCAP = 821,
            CNXNIFTYJUNIOR = 822,
            SPCNX500 = 3554,
            SPCNXDEFTY = 3555,
            SPCNXNIFTY = 3556,
            CNX100 = 4872,
            CNXFMCG = 5048,
            CNXPSE = 5049,
            CNXMNC = 5050,
            CNXServiceSector = 5051,
            CNXEnergy = 5052,
            CNXPharma = 5053,
            CNXInfrastructure = 5294,
            CNXRealty = 5438,
            CNXPSUBank = 5439,
            NIFTYMIDCAP50 = 5508
        }

        // Insurence Operation Code enum
        public enum InsurenceOperationCode
        {
            /// <summary>
            /// Starts at 0, unlike most enums here, so default(InsurenceOperationCode) and an
            /// unassigned field both mean INSURENCE_NAV_REPORT. The gainer and looser codes are 1
            /// and 2.
            /// </summary>
            INSURENCE_NAV_REPORT = 0,
            INSURENCE_TOP_GAINER = 1,
            INSURENCE_TOP_LOOSER = 2,
        }

        //  LAS Report Criteria Enum
        public enum LASReportCriteria
        {
            /// <summary>
            /// Both values are written out as 1 and 2; the default 0 matches neither criterion.
            /// </summary>
            BASED_ON_LAST_WEEK_CLOSING_PRICE = 1,
            BASED_ON_52_WEEK_HIGH_LOW_AVG_PRICE = 2,
        }

        #region Market Watch ColoumnID enum

        /// <summary>
        /// This enum is used for showing the various columns in the MarketWatch window.
        /// These columns can be user selectable
        /// List index positions must not be changed !
        /// Any changes must be notified to ALL !
        /// To add new columns use the space provided in User Columns
        /// </summary>
        public enum MarketWatch_ColoumnId
        {
            /// <summary>
            /// Values start at 100 and rise by one per member, so each id is 100 plus its position:
            /// SYMBOL is 103 and LAST_TRADED_PRICE is 111. The first five USER_COLUMN slots are 130
            /// to 134, and the five COLUMN_SEPARATOR entries are 142 to 146.
            /// </summary>
            MARKETWATCH_EXCHANGE = 100,
            MARKETWATCH_INSTRUMENT_TYPE,
            MARKETWATCH_SYMBOL_INFO,
            MARKETWATCH_SYMBOL,
            MARKETWATCH_TIME,
            MARKETWATCH_SCRIPCODE,
            MARKETWATCH_SER_GROUP,
            MARKETWATCH_BUY_QTY,
            MARKETWATCH_BUY_PRICE,
            MARKETWATCH_ASK,
            MARKETWATCH_ASK_QTY,
            MARKETWATCH_LAST_TRADED_PRICE,
            MARKETWATCH_NETCHANGE,
            MARKETWATCH_PERCENTCHANGE,
            MARKETWATCH_VOLUME_IN_THOUSAND,
            MARKETWATCH_OPEN_INTEREST,
            MARKETWATCH_OPEN,
            MARKETWATCH_HIGH,
            MARKETWATCH_LOW,
            MARKETWATCH_CLOSE,
            MARKETWATCH_EXPIRY_DATE,
            MARKETWATCH_STRIKE_PRICE,
            MARKETWATCH_OPTION_TYPE,
            MARKETWATCH_INSTRUMENT_IDENTIFIER,
            MARKETWATCH_IDENTIFIER_OF_UNDERLYING,
            MARKETWATCH_LAST_TRADED_TIME,
            MARKETWATCH_PRICE_QUOTATION_UNIT,
            MARKETWATCH_INSTRUMENT_NAME,
            MARKETWATCH_COMMODITY_STATUS,
            MARKETWATCH_MARKET_TYPE,
            MARKETWATCH_USER_COLUMN1,
            MARKETWATCH_USER_COLUMN2,
            MARKETWATCH_USER_COLUMN3,
            MARKETWATCH_USER_COLUMN4,
            MARKETWATCH_USER_COLUMN5,
            /// <summary>
            /// LAST_TRADED_YIELD follows straight on at 135, so no number is spare between
            /// USER_COLUMN5 and the next fixed column.
            /// </summary>
            MARKETWATCH_LAST_TRADED_YIELD,
            MARKETWATCH_52_WEEK_HIGH,
            MARKETWATCH_52_WEEK_LOW,
            MARKETWATCH_PREVIOUS_OPEN_INTEREST,
            MARKETWATCH_NET_CHANGE_OPEN_INTEREST,
            MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST,
            MARKETWATCH_DATE_TIME,
            MARKETWATCH_COLUMN_SEPARATOR1,
            MARKETWATCH_COLUMN_SEPARATOR2,
            MARKETWATCH_COLUMN_SEPARATOR3,
            MARKETWATCH_COLUMN_SEPARATOR4,
            MARKETWATCH_COLUMN_SEPARATOR5,
            MARKETWATCH_COUPON_RATE,
            MARKETWATCH_MATURITY_DATE,
            MARKETWATCH_SOURCE,
            MARKETWATCH_SHORT_SYMBOL,
            MARKETWATCH_SHORT_SOURCE,
            MARKETWATCH_YIELD_ASK,
            MARKETWATCH_YIELD_BUY,
            MARKETWATCH_ATP,
            MARKETWATCH_VALUE,
            MARKETWATCH_LTQ,
            MARKETWATCH_PREV_OPEN,
            MARKETWATCH_PREV_HIGH,
            MARKETWATCH_PREV_LOW,
            MARKETWATCH_PREV_VOLUME,
            MARKETWATCH_FACE_VALUE,
            MARKETWATCH_ISSUE_DATE,
            MARKETWATCH_LAST_IP_DATE,
            MARKETWATCH_NEXT_IP_DATE,
            MARKETWATCH_ISIN,
            MARKETWATCH_CREDIT_RATINGS,
            MARKETWATCH_COUPON_FREQUENCY,
            MARKETWATCH_WEIGHTED_CLOSE_PRICE,
            MARKETWATCH_TYPICAL_PRICE,
            MARKETWATCH_MEDIAN_PRICE,
            MARKETWATCH_EPSTTM,
            MARKETWATCH_NET_SALES_TTM,
            MARKETWATCH_NO_OF_SHARES,
            MARKETWATCH_BOOK_VALUE,
            MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP,
            MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP,
            MARKETWATCH_PE_RATIO,
            MARKETWATCH_PS_RATIO,
            MARKETWATCH_PRICE_BOOK,
            MARKETWATCH_MARKET_CAP,
            MARKETWATCH_NEWS_INDICATOR,
            MARKETWATCH_PERIOD,
            MARKETWATCH_MID_YIELD,
            MARKETWATCH_MID_PRICE,
            MARKETWATCH_SETTLEMENT_DATE,
            MARKETWATCH_SETTLEMENT_PRICE,
            MARKETWATCH_CONTRACT_MONTH,
            MARKETWATCH_MARKET_LOT,
            MARKETWATCH_WAP,
            MARKETWATCH_WAY,
            MARKETWATCH_SPREAD_OVER_GSEC,
            MARKETWATCH_GSEC_BASE_YIELD,
            MARKETWATCH_COUNTRY,
            MARKETWATCH_FORECAST,
            MARKETWATCH_EVENT_TIME,
            MARKETWATCH_EFFECTIVE_DATE,
            MARKETWATCH_COMPANY_NAME,
            MARKETWATCH_NO_OF_TRADES,
            MARKETWATCH_HEADLINES,
            MARKETWATCH_PREV_SETTLEMENT_PRICE,
            MARKETWATCH_PREVIOUS_ATP,
            MARKETWATCH_PREVIOUS_VALUE,
            MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI,
            MARKETWATCH_PREVIOUSNETCHANGEINOI,
            MARKETWATCH_PREVIOUSPERCENTCHANGEINOI,
            MARKETWATCH_PREVIOUSNETCHANGE,
            MARKETWATCH_PREVIOUSPERCENTCHANGE,
            MARKETWATCH_SECTOR_NAME,
            MARKETWATCH_LAST30MINSVOLUME,
            MARKETWATCH_30MINSVALUEATP,
            MARKETWATCH_LAST30MINSOI,
            MARKETWATCH_LAST1HRVOLUME,
            MARKETWATCH_1HRVALUEATP,
            MARKETWATCH_LAST1HROI,
            MARKETWATCH_PREVDELIQTY,
            MARKETWATCH_PREVBETA,
            MARKETWATCH_TBQ,
            MARKETWATCH_TAQ,
            MARKETWATCH_LIFE_TIME_HIGH,
            MARKETWATCH_LIFE_TIME_LOW,
            MARKETWATCH_LIFE_TIME_HIGH_MSGTIMESTAMP,
            MARKETWATCH_LIFE_TIME_LOW_MSGTIMESTAMP,
            MARKETWATCH_BUY_VOLUME,
            MARKETWATCH_SELL_VOLUME,
            /// <summary>
            /// PREVIOUSTOPREVIOUSDAYCLOSE is 225. The blank line after it does not break the
            /// numbering, so HISTORICAL_LTP is 226.
            /// </summary>
            MARKETWATCH_PREVIOUSTOPREVIOUSDAYCLOSE,

            MARKETWATCH_HISTORICAL_LTP,
            MARKETWATCH_HISTORICAL_OI,
            MARKETWATCH_DIVIDEND_EXP_DATE,
            MARKETWATCH_DIVIDEND_RECORD_DATE,
            MARKETWATCH_DIVIDEND_DEC_DATE,
            MARKETWATCH_DIVIDEND_ANNUAL_PER_SHARE,
            MARKETWATCH_DIVIDEND_LAST_PER_SHARE,
            MARKETWATCH_DIVIDEND_NEXT_CORP_TYPE,
            MARKETWATCH_DIVIDEND_NEXT_CORP_DATE,
            MARKETWATCH_N_PROFIT_JAN_MAR,
            MARKETWATCH_N_PROFIT_APR_JUN,
            MARKETWATCH_N_PROFIT_JUL_SEP,
            MARKETWATCH_N_PROFIT_OCT_DEC,
            MARKETWATCH_GPM_PERCENT_JAN_MAR,
            MARKETWATCH_GPM_PERCENT_APR_JUN,
            MARKETWATCH_GPM_PERCENT_JUL_SEP,
            MARKETWATCH_GPM_PERCENT_OCT_DEC,
            MARKETWATCH_NPM_PERCENT_JAN_MAR,
            MARKETWATCH_NPM_PERCENT_APR_JUN,
            MARKETWATCH_NPM_PERCENT_JUL_SEP,
            MARKETWATCH_NPM_PERCENT_OCT_DEC,
            MARKETWATCH_N_SALES_JAN_MAR,
            MARKETWATCH_N_SALES_APR_JUN,
            MARKETWATCH_N_SALES_JUL_SEP,
            MARKETWATCH_N_SALES_OCT_DEC,
            MARKETWATCH_EPS_JAN_MAR,
            MARKETWATCH_EPS_APR_JUN,
            MARKETWATCH_EPS_JUL_SEP,
            MARKETWATCH_EPS_OCT_DEC,
            MARKETWATCH_SHP_PERCENT_PROMOTER,
            MARKETWATCH_SHP_PERCENT_INSTITUTIONS,
            MARKETWATCH_SHP_PERCENT_MF,
            MARKETWATCH_SHP_PERCENT_INSURANCE,
            MARKETWATCH_SHP_PERCENT_GOI,
            MARKETWATCH_SHP_PERCENT_FII,
            MARKETWATCH_SHP_PERCENT_INDIVIDUAL,
            MARKETWATCH_SHP_PERCENT_CORPORATES,
            MARKETWATCH_SHP_PERCENT_NRI_OCB,
            MARKETWATCH_SHP_PERCENT_FDI,
            MARKETWATCH_SHP_PERCENT_CUSTODIANS,
            MARKETWATCH_SHP_PERCENT_OTHER,
            MARKETWATCH_DIV_PAY_DATE,
            MARKETWATCH_CALN_WK_OPEN_PRICE,
            MARKETWATCH_CALN_WK_HIGH_PRICE,
            MARKETWATCH_CALN_WK_LOW_PRICE,
            MARKETWATCH_CALN_WK_CLOSE_PRICE,
            MARKETWATCH_MONTH_OPEN_PRICE,
            MARKETWATCH_MONTH_HIGH_PRICE,
            MARKETWATCH_MONTH_LOW_PRICE,
            MARKETWATCH_MONTH_CLOSE_PRICE,
            MARKETWATCH_PC_RATIO,
            MARKETWATCH_PC_RATIO_CUM,
            /// <summary>
            /// The five DATED_COLUMN entries take 278 to 282, in between the fixed columns.
            /// </summary>
            MARKETWATCH_DATED_COLUMN1,
            MARKETWATCH_DATED_COLUMN2,
            MARKETWATCH_DATED_COLUMN3,
            MARKETWATCH_DATED_COLUMN4,
            MARKETWATCH_DATED_COLUMN5,
            MARKETWATCH_20DMA,
            MARKETWATCH_50DMA,
            MARKETWATCH_100DMA,
            MARKETWATCH_200DMA,
            MARKETWATCH_VARRATES,
            MARKETWATCH_HIGHEST_CE_OPEN_INTEREST,
            MARKETWATCH_HIGHEST_CE_STRIKE_PRICE,
            MARKETWATCH_SECOND_HIGHEST_CE_OPEN_INTEREST,
            MARKETWATCH_SECOND_HIGHEST_CE_STRIKE_PRICE,
            MARKETWATCH_HIGHEST_PE_OPEN_INTEREST,
            MARKETWATCH_HIGHEST_PE_STRIKE_PRICE,
            MARKETWATCH_SECOND_HIGHEST_PE_OPEN_INTEREST,
            MARKETWATCH_SECOND_HIGHEST_PE_STRIKE_PRICE,
            /// <summary>
            /// USER_COLUMN6 to USER_COLUMN10 take 296 to 300, well away from USER_COLUMN1 to 5 at
            /// 130 to 134, so the user slots are not one contiguous range.
            /// </summary>
            MARKETWATCH_USER_COLUMN6,
            MARKETWATCH_USER_COLUMN7,
            MARKETWATCH_USER_COLUMN8,
            MARKETWATCH_USER_COLUMN9,
            MARKETWATCH_USER_COLUMN10,
            MARKETWATCH_RSI14,
	    /// <summary>
	    /// PREVWEEK_HIGH_PRICE is 302. Its tab indentation has no effect on the value.
	    /// </summary>
	    MARKETWATCH_PREVWEEK_HIGH_PRICE,
            MARKETWATCH_PREVWEEK_LOW_PRICE,
            MARKETWATCH_PREVMONTH_HIGH_PRICE,
            MARKETWATCH_PREVMONTH_LOW_PRICE,
            /// <summary>
            /// The last member is 306. A new column appended after it takes 307 and leaves every
            /// existing id unchanged, while an insertion higher up shifts every later id by one;
            /// for example, HISTORICAL_LTP would move from 226 to 227.
            /// </summary>
            MARKETWATCH_5DAYS_VOLAVG,
        };
        #endregion

        // PORTFOLIO_WATCH_COLUMN_INDEX enum
        public enum PortfolioListviewColumn
        {
            /// <summary>
            /// The values are written out as 0 to 6 and read as zero-based indexes: EXCHANGE is the
            /// first column and OPTION_TYPE the seventh.
            /// </summary>
            EXCHANGE = 0,
            INSTRUMENT_TYPE = 1,
            SYMBOL = 2,
            SERIES_GROUP = 3,
            EXPIRY_DATE = 4,
            STRIKE_PRICE = 5,
            OPTION_TYPE = 6
        };

        //  Terminal News Enum
        public enum PredefinedNewsDisplayLocation
        {
            /// <summary>
            /// MAIN_MENU is 1, MAIN_WINDOW 2 and BOTH 3. Without a Flags attribute, BOTH is its own
            /// value and not a combination of the other two.
            /// </summary>
            DISPLAY_LOCATION_MAIN_MENU = 1,
            DISPLAY_LOCATION_MAIN_WINDOW,
            DISPLAY_LOCATION_BOTH
        };

        //  NewsBuzzColumnID enum
        public enum NewsBuzz_ColumnId
        {
            /// <summary>
            /// Ids are written out as 10 to 13, apart from the 100 to 306 range of
            /// MarketWatch_ColoumnId, so the two sets never share a number.
            /// </summary>
            NEWSBUZZ_DATE = 10,
            NEWSBUZZ_TIME = 11,
            NEWSBUZZ_HEADLINE = 12,
            NEWSBUZZ_SOURCE = 13,
        };

        public enum BondKeyPosition
        {
            /// <summary>
            /// Zero-based positions 0 to 28, 29 in all: ISIN is 13, OPTION_TYPE 22 and
            /// COUPONFREQ_STRING the last at 28. Reordering members moves the position of every
            /// later field.
            /// </summary>
            BOND_KEY_CUSTOMFLAG_POSITION = 0,
            BOND_KEY_BONDTYPE_POSITION,
            BOND_KEY_DAYCONV_POSITION,
            BOND_KEY_LTP_POSITION,
            BOND_KEY_REDEMVAL_POSITION,
            BOND_KEY_COUPONFREQ_POSITION,
            BOND_KEY_COUPONRATE_POSITION,
            BOND_KEY_FACEVAL_POSITION,
            BOND_KEY_ISSUEDATE_POSITION,
            BOND_KEY_SETTDATE_POSITION,
            BOND_KEY_REDEMDATE_POSITION,
            BOND_KEY_LIPDATE_POSITION,
            BOND_KEY_NIPDATE_POSITION,
            BOND_KEY_ISIN_POSITION,
            BOND_KEY_REQYLD_POSITION,
            BOND_KEY_FIRSTCOUPONDATE_POSITION,
            BOND_KEY_MATURITYDATE_POSITION,
            BOND_KEY_FIRSTSETTDATE_POSITION,
            BOND_KEY_LTPORLTY_STRING_POSITION,
            BOND_KEY_TPNTCODE_POSITION,
            BOND_KEY_STEP_DATE_POSITION,
            BOND_KEY_STEP_RATE_POSITION,
            BOND_KEY_OPTION_TYPE_POSITION,
            BOND_KEY_EXCHANGE_POSITION,
            BOND_KEY_DESCRIPTION_POSITION,
            BOND_KEY_SEC_TYPE_POSITION,
            BOND_KEY_REDEM_TYPE_POSITION,
            BOND_KEY_CPN_TYPE_POSITION,
            BOND_KEY_COUPONFREQ_STRING_POSITION
        };

        public enum BondDayConvention
        {
            /// <summary>
            /// ACT_ACT is 1, 30_360 2, ACT_360 3, ACT_365 4 and ISMA_30_360 5; 0 names none of
            /// them.
            /// </summary>
            BOND_ACT_ACT_DAY_CONVENTION = 1,
            BOND_30_360_DAY_CONVENTION,
            BOND_ACT_360_DAY_CONVENTION,
            BOND_ACT_365_DAY_CONVENTION,
            BOND_ISMA_30_360_DAY_CONVENTION
        };

        public enum ChartDataPattern
        {
            /// <summary>
            /// Continuous is 0, so a ChartDataPattern field left unassigned reads as Continuous;
            /// Contract is 1.
            /// </summary>
            Continuous = 0,
            Contract
        };

        #endregion
    }
}
